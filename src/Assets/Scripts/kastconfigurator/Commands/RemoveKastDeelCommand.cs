/*
 * Removes one kastdeel, chosen by cabinet and kastdeel index from the event's EditVO, and
 * restructures the cabinet list around it. A sliding-door cabinet is handled as a whole: the only
 * cabinet is emptied, and any other is deleted. For hinged or doorless cabinets only the kastdeel
 * goes. An aanbouw that ends up first is passed through switchOmbouwAanbouw. An emptied cabinet is
 * deleted, and a following ombouw may be merged into its predecessor. Rotations are adjusted in
 * the kastLinks layout. Finally the active indices are clamped, and the command either returns to
 * step 1 when nothing is left or requests a model rebuild.
 */
using strange.extensions.command.impl;
using System;
using UnityEngine;
using strange.extensions.dispatcher.api;

namespace kastconfigurator
{
    public class RemoveKastDeelCommand : EventCommand
    {    
        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public IStateManager stateManager { get; set; }

        override public void Execute()
        {
            EditVO e = evt.data as EditVO;
            int kastIndex = e.kastIndex;
            int kastdeelIndex = e.kastdeelIndex;

            KastVO selectedKast = kastManager.totaalConfig.Kasten[kastIndex];
            KastDeelVO selectedKastdeel;
            bool resetCamera = false;
            // Any other deurType removes nothing; only the index clamping and dispatch below run.
            switch (selectedKast.deurType)
            {
                case "zweefdeur":
                    // Sliding-door cabinets lose all their parts at once rather than one kastdeel.
                    if (kastManager.totaalConfig.Kasten.Count == 1)
                    {
                        // dit is de enige kast; delete all kastdelen
                        while(kastManager.totaalConfig.Kasten[0].kastdelen.Count > 0)
                        {
                            kastManager.totaalConfig.Kasten[0].kastdelen.RemoveAt(0);   
                        }
                    }
                    else
                    {
                        kastManager.totaalConfig.Kasten.RemoveAt(kastIndex);

                        // If the removed cabinet was the last one, activeKast moves to the new
                        // last index; removing index 2 of 3 leaves 2 cabinets and activeKast 1.
                        if (kastIndex == kastManager.totaalConfig.Kasten.Count)
                        {
                            kastManager.totaalConfig.activeKast = kastManager.totaalConfig.Kasten.Count - 1;
                        }
                    }
                break;
                case "draaideur":
                case "GEENDEUREN_TYPE":
                    // Rotation fixes apply only in the kastLinks layout; the first branch fires
                    // when the first cabinet is about to lose its last kastdeel while other
                    // cabinets exist.
                    if (kastManager.totaalConfig.kastLinks)
                    {
                        if (kastIndex == 0 && selectedKast.kastdelen.Count <= 1 && kastManager.totaalConfig.Kasten.Count > 1)
                        {
                            // dit was de eerste kast; kopieer rotatie naar de dan huidige tweede kast (die nu de eerste wordt)
                            kastManager.totaalConfig.Kasten[1]._3d.rotation = selectedKast._3d.rotation;
                        }
                        else if (kastIndex == 1)
                        {
                            // dit is de tweede kast; zonder eerste kast is de tweede altijd 0 graden
                            kastManager.totaalConfig.Kasten[0]._3d.rotation = Vector3.zero;
                        }
                    }

                    // The type is read before RemoveAt because the kastdeel is gone afterwards;
                    // removing a hoek part later triggers SET_CAMERA_POSITION.
                    if(((KastDeelVO)selectedKast.kastdelen[kastdeelIndex]).type == "hoek")
                    {
                        resetCamera = true;   
                    }

                    selectedKast.kastdelen.RemoveAt(kastdeelIndex);

                    if (selectedKast.kastdelen.Count > 0)
                    {
                        // als het aanbouw is, dan wordt het ombouw gemaakt
                        selectedKastdeel = (KastDeelVO)selectedKast.kastdelen[0];
                        if (selectedKastdeel.type == "aanbouw")
                        {
                            selectedKast.kastdelen[0] = kastManager.switchOmbouwAanbouw(selectedKastdeel);
                        }

                        // Keeps activeKastdeel inside the shortened list; with 3 parts and active
                        // 2, removing one leaves active 1.
                        if (kastManager.totaalConfig.activeKastdeel >= selectedKast.kastdelen.Count)
                        {
                            kastManager.totaalConfig.activeKastdeel = selectedKast.kastdelen.Count-1;
                        }
                    }
                    else
                    {
                        if (kastManager.totaalConfig.Kasten.Count == 1)
                        {
                            // dit is het enigste kastdeel; reset rotatie, zoals bij een nieuwe kast
                            kastManager.totaalConfig.Kasten[0]._3d.rotation = Vector3.zero;
                            kastManager.totaalConfig.Kasten[0]._3d.localPosition = Vector3.zero;
                            kastManager.totaalConfig.Kasten[0]._3d.localRotation = Quaternion.identity;
                        }
                        else
                        {
                            // The emptied cabinet is deleted; the cabinet that now sits at
                            // kastIndex, if any, may be merged into the one before it.
                            kastManager.totaalConfig.Kasten.RemoveAt(kastIndex);

                            if (kastIndex <= kastManager.totaalConfig.Kasten.Count - 1)
                            {
                                // selectedKast still refers to the removed cabinet here, so this
                                // tests the removed cabinet's door type.
                                if (selectedKast.deurType != "zweefdeur")
                                {
                                    selectedKast = kastManager.totaalConfig.Kasten[kastIndex];

                                    selectedKastdeel = (KastDeelVO)selectedKast.kastdelen[0];
                                    // kastIndex > 0 guarantees a predecessor; the merge happens
                                    // only when the next cabinet starts with an ombouw and the
                                    // predecessor does not start with a hoek.
                                    if (kastIndex > 0 && selectedKastdeel.type == "ombouw" && ((KastDeelVO)kastManager.totaalConfig.Kasten[kastIndex - 1].kastdelen[0]).type != "hoek")
                                    {
                                        // een ombouw na een verwijderde kast samenvoegen met de voorgaande kast (mits niet een hoekdeel)
                                        kastManager.totaalConfig.Kasten[kastIndex].kastdelen[0] = kastManager.switchOmbouwAanbouw(selectedKastdeel);
                                        // selectedKast is the same object as Kasten[kastIndex], so
                                        // the appended range already includes the converted first
                                        // part; the redundant cabinet is then removed, joining the
                                        // two neighbours of the deleted cabinet into one.
                                        kastManager.totaalConfig.Kasten[kastIndex - 1].kastdelen.AddRange(selectedKast.kastdelen);
                                        kastManager.totaalConfig.Kasten.RemoveAt(kastIndex);
                                    }
                                }
                            }
                        }
                    }
                break;   
            }

            // Final clamping covers every branch: activeKast is capped at the last index, and
            // activeKastdeel is capped at the last part of the active cabinet, or set to -1 when
            // activeKast is negative.
            if (kastManager.totaalConfig.activeKast > kastManager.totaalConfig.Kasten.Count - 1)
            {
                kastManager.totaalConfig.activeKast = kastManager.totaalConfig.Kasten.Count - 1;
            }

            if (kastManager.totaalConfig.activeKast < 0)
            {
                kastManager.totaalConfig.activeKastdeel = -1;
            }
            else if (kastManager.totaalConfig.activeKastdeel > kastManager.totaalConfig.Kasten[kastManager.totaalConfig.activeKast].kastdelen.Count-1)
            {
                kastManager.totaalConfig.activeKastdeel = kastManager.totaalConfig.Kasten[kastManager.totaalConfig.activeKast].kastdelen.Count - 1;
            }

            // A single empty cabinet means nothing is configured, so the flow returns to step 1
            // instead of rebuilding the model.
            if(kastManager.totaalConfig.Kasten.Count == 1 && kastManager.totaalConfig.Kasten[0].kastdelen.Count == 0)
            {
                dispatcher.Dispatch("GOTO_STAP1_STATE");
            }
            else
            {
                dispatcher.Dispatch("UPDATE_KAST_MODEL");
                if (resetCamera)
                {
                    dispatcher.Dispatch("SET_CAMERA_POSITION");
                }   
            }
            
        }
    }
}
