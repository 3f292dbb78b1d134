/*
 * Clears handle choices: each cabinet's greepType is set to null, and every non-null door stored
 * in each kastdeel loses its greep. A model update is dispatched afterwards.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

namespace kastconfigurator
{
    public class ResetDeurGreepCommand : EventCommand
    {
        [Inject]
        public IKastManager kastManager { get; set; }

        override public void Execute()
        {
            for (int i = 0; i < kastManager.totaalConfig.Kasten.Count; i++)
            {
                KastVO kast = kastManager.totaalConfig.Kasten[i];
                kast.greepType = null;

                for (int j = 0; j < kast.kastdelen.Count; j++)
                {
                    KastDeelVO kastdeel = kast.kastdelen[j] as KastDeelVO;

                    // Only doors held per kastdeel are visited here; the cabinet's own deuren
                    // array is not touched.
                    foreach (KastDeurVO deur in kastdeel.deuren)
                    {
                        if(deur != null)
                        {
                            deur.greep = null;
                        }
                    }
                }
            }

            dispatcher.Dispatch("KAST_MODEL_UPDATED");
        }
    }
}
