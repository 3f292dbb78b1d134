/*
 * Connects MatenView to the shared language, state and kast managers. On register it prepares the
 * view's translation table, registers four label entries with the language manager and keeps only
 * those the manager accepts. It then listens for MATEN_UPDATED and APP_STATE_CHANGE until OnRemove
 * unsubscribes. A measurement update pushes the kast manager's totals into the CentreerKastInView
 * component, divided by ten, and into the view's target fields undivided, leaving the view to
 * animate toward them; a state change turns the view's selection mode on only in the stap2 state.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace kastconfigurator
{
	public class MatenMediator : EventMediator
	{
		[Inject]
		public MatenView view { get; set; }

		[Inject]
		public ILanguageManager languageManager { get; set; }

		[Inject]
		public IStateManager stateManager { get; set; }

		[Inject]
		public IKastManager kastManager { get; set; }

		public override void OnRegister()
		{
			// Must come before the registrations below, since init creates the
			// fixedTranslatableItems dictionary they are added to.
			view.init();

			string itemName;

			itemName = "maten_hoogte";
			TranslatableItemVO itm1vo = new TranslatableItemVO() { name = itemName, label = "hoogte" };
			// When registration returns false the entry is left out of the view's table;
			// MatenView.Update reads all four keys every frame and throws KeyNotFoundException on
			// a missing one.
			bool canregister = languageManager.registerTranslatableItem(itm1vo);
			if (canregister)
			{
				view.fixedTranslatableItems.Add(itemName, itm1vo);
			}

			itemName = "maten_breedte";
			TranslatableItemVO itm2vo = new TranslatableItemVO() { name = itemName, label = "breedte" };
			canregister = languageManager.registerTranslatableItem(itm2vo);
			if (canregister)
			{
				view.fixedTranslatableItems.Add(itemName, itm2vo);
			}

			itemName = "maten_diepteL";
			TranslatableItemVO itm3vo = new TranslatableItemVO() { name = itemName, label = "diepteL" };
			canregister = languageManager.registerTranslatableItem(itm3vo);
			if (canregister)
			{
				view.fixedTranslatableItems.Add(itemName, itm3vo);
			}

			itemName = "maten_diepteR";
			TranslatableItemVO itm4vo = new TranslatableItemVO() { name = itemName, label = "diepteR" };
			canregister = languageManager.registerTranslatableItem(itm4vo);
			if (canregister)
			{
				view.fixedTranslatableItems.Add(itemName, itm4vo);
			}

			dispatcher.AddListener("MATEN_UPDATED", showMeasurements);
			dispatcher.AddListener("APP_STATE_CHANGE", editMODE);
		}

		public override void OnRemove()
		{
			// Removes exactly the two listeners added in OnRegister so a removed view receives no
			// further updates.
			dispatcher.RemoveListener("MATEN_UPDATED", showMeasurements);
			dispatcher.RemoveListener("APP_STATE_CHANGE", editMODE);
		}

		private void showMeasurements()
		{

			TotaalVO totaal = kastManager.totaalConfig;
			// The component is looked up by scene path on every update. Totals are divided by ten,
			// e.g. a width of 1200 becomes TkastWidth 120, and TkastDepth takes the deeper side,
			// e.g. depths 600 and 450 give 60.
			CentreerKastInView centreer = GameObject.Find("ViewGO/Kast3DView").GetComponent<CentreerKastInView>();
			centreer.TkastWidth = totaal.width / 10f;
			centreer.TkastHeight = totaal.height / 10f;
			centreer.TkastDepthLinks = totaal.depthLeft / 10f;
			centreer.TkastDepthRechts = totaal.depthRight / 10f;
			centreer.TkastDepth = Mathf.Max(centreer.TkastDepthLinks, centreer.TkastDepthRechts);
			centreer.offsetX = totaal._3d.localPosition.x;
			centreer.offsetZ = totaal._3d.localPosition.z;

			// The view gets the raw totals and does its own division by ten; z is 0 because depth
			// travels separately as left and right in kastMatenDiepteLR_from.
			view.kastMaten_from = new Vector3(totaal.width, totaal.height, 0);
			view.kastMatenDiepteLR_from = new Vector2(totaal.depthLeft, totaal.depthRight);
		}

		private void editMODE()
		{
			if (stateManager.currentAppState == "APPLICATION_STAP2_STATE")
			{				
				view.selection = true;
			}
			else
			{
				view.selection = false;
			}
		}
	}
}
