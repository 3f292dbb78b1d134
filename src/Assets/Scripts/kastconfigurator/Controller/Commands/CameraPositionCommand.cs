/*
 * Sets the camera's angle preset from whether the config has a left corner, a right corner or
 * both, then dispatches CAMERA_ROTATION to apply it.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
    public class CameraPositionCommand : EventCommand
    {
        [Inject]
        public IKastManager kastManager { get; set; }

        [Inject]
        public IStateManager stateManager { get; set; }

        public override void Execute()
        {
            CameraManager cm = GameObject.Find("CameraManager").GetComponent<CameraManager>();
            bool hoekLinks = kastManager.totaalConfig.hoekLinks;
            bool hoekRechts = kastManager.totaalConfig.hoekRechts;

            // Both corners, or no corner while in APPLICATION_STAP2_STATE, give 4. Only a left
            // corner gives 6 and only a right corner gives 2. No corner in any other state gives
            // 3.
            if (hoekLinks && hoekRechts)
            {
                cm.setangle.value = 4;
            }
            else if (hoekLinks && !hoekRechts)
            {
                cm.setangle.value = 6;
            }
            else if (hoekRechts && !hoekLinks)
            {
                cm.setangle.value = 2;
            }
            else
            {
                if (stateManager.currentAppState != "APPLICATION_STAP2_STATE")
                {
                    cm.setangle.value = 3;
                }
                else
                {
                    cm.setangle.value = 4;
                }
            }
            dispatcher.Dispatch("CAMERA_ROTATION");
        }
    }
}
