/*
 * Flips the light flag and passes the matching targets to the LightBehaviour on LightCAM_Controls:
 * ambient 0.9 with shadow 0.4 when on, and ambient 0.2 with shadow 0 when off.
 */
using UnityEngine;
using strange.extensions.dispatcher.api;
using strange.extensions.command.impl;

namespace kastconfigurator
{
	public class ToggleLightCommand : EventCommand
	{
		[Inject]
		public IStateManager stateManager { get; set; }
		
		public ToggleLightCommand():base(){}
		
		public override void Execute ()
		{
			stateManager.lightEnabled = !stateManager.lightEnabled;
			
			float AmbientLightValueOn = 0.9f;
			float AmbientLightValueOff = 0.2f;
			float ShadowStrengthValueOn = 0.4f;
			float ShadowStrengthValueOff = 0.0f;
			
			LightBehaviour lightBehaviour = GameObject.Find ("LightCAM_Controls").GetComponent<LightBehaviour>();
			lightBehaviour.targetvalue = stateManager.lightEnabled ? AmbientLightValueOn : AmbientLightValueOff;
			lightBehaviour.shadowvalue = stateManager.lightEnabled ? ShadowStrengthValueOn : ShadowStrengthValueOff;
		}
	}
}
