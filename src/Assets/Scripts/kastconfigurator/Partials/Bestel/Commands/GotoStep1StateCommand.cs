/*
 * Enters step 1: sets currentAppState, turns on the arrow buttons' animations, then dispatches
 * APP_STATE_CHANGE and SET_CAMERA_POSITION.
 */
using UnityEngine;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class GotoStep1StateCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager{ get; set;}

        private GameObject HudFps;
        private GameObject mainCam;

		public override void Execute ()
		{
			stateManager.currentAppState = "APPLICATION_STAP1_STATE";

            // Both buttons are found by name, so they must be active in the scene and carry an
            // Animator, or the lines below throw.
            GameObject LeftArrow = GameObject.Find("LeftArrowButton");
            GameObject RightArrow = GameObject.Find("RightArrowButton");

            LeftArrow.GetComponent<Animator>().enabled = true;
            RightArrow.GetComponent<Animator>().enabled = true;

            dispatcher.Dispatch("APP_STATE_CHANGE");
            dispatcher.Dispatch("SET_CAMERA_POSITION");                
		}
	}
}
