/*
 * Removes the part at slot yPosition on the left (L) or right (R) side of one kastdeel, clears
 * parts tied to it, then dispatches KAST_MODEL_UPDATED. Removing a left ladenblok also clears
 * ladenblokken at later slots, stepping by its ySlots, on both sides. Removing a left legplank
 * also clears a verlichting in the slot just before it. On the right, only right-side ladenblokken
 * are cleared.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.dispatcher.api;

namespace kastconfigurator
{
    public class RemovePartCommand : EventCommand
    {
        [Inject]
        public IKastManager kastManager { get; set; }
        
        [Inject]
        public IPartsManager partsManager { get; set; }

        override public void Execute()
        {
            EditVO e = evt.data as EditVO;
            KastDeelVO selectedKastdeel = kastManager.totaalConfig.Kasten[e.kastIndex].kastdelen[e.kastdeelIndex] as KastDeelVO;
            KastOnderdeelVO onderdeel;

            int yPosition = e.yPosition;
      
            // The slot is emptied before the null check, so a missing part only logs an error.
            if (e.positioning == "L")
            {
                onderdeel = selectedKastdeel.onderdelen[yPosition];
                selectedKastdeel.onderdelen[yPosition] = null;
                if (onderdeel != null)
                {
                    if (onderdeel.type == "ladenblok")
                    {
                        // Steps by the drawer block's height. With yPosition 2, ySlots 3 and 12
                        // slots, the limit is 9, so slots 5 and 8 are visited. The loop does not
                        // stop at a gap, so any ladenblok at those offsets is cleared.
                        for (int i = yPosition + onderdeel.ySlots; i <= selectedKastdeel.onderdelen.Length - onderdeel.ySlots; i = i + onderdeel.ySlots)
                        {
                            if (selectedKastdeel.onderdelen[i] != null && selectedKastdeel.onderdelen[i].type == "ladenblok")
                            {
                                selectedKastdeel.onderdelen[i] = null;
                            }
                            if (selectedKastdeel.onderdelenrechts[i] != null && selectedKastdeel.onderdelenrechts[i].type == "ladenblok")
                            {
                                selectedKastdeel.onderdelenrechts[i] = null;
                            }
                        } // end for
                    } // end if

                    // A verlichting in slot yPosition-1 is removed together with the legplank at
                    // yPosition; yPosition > 0 keeps that index in range.
                    if (onderdeel.type == "legplank" && yPosition > 0 && selectedKastdeel.onderdelen[yPosition-1] != null && selectedKastdeel.onderdelen[yPosition-1].type == "verlichting")
                    {
                        selectedKastdeel.onderdelen[yPosition-1] = null;
                    }
                }
                else
                { 
                    Debug.LogError("part niet gevonden");
                }
            }
            else if (e.positioning == "R")
            {
                onderdeel = selectedKastdeel.onderdelenrechts[yPosition];
                selectedKastdeel.onderdelenrechts[yPosition] = null;
                if (onderdeel != null)
                {
                    if (onderdeel.type == "ladenblok")
                    {
                        for (int i = yPosition + onderdeel.ySlots; i <= selectedKastdeel.onderdelenrechts.Length - onderdeel.ySlots; i = i + onderdeel.ySlots)
                        {
                            if (selectedKastdeel.onderdelenrechts[i] != null && selectedKastdeel.onderdelenrechts[i].type == "ladenblok")
                            {
                                selectedKastdeel.onderdelenrechts[i] = null;
                            }
                        }
                    }
                }
                else
                {
                    Debug.LogError("part niet gevonden");
                }
            }

            // Dispatched for every positioning value, including ones other than L and R that
            // change nothing.
            dispatcher.Dispatch("KAST_MODEL_UPDATED");
            
        }
    }
}
