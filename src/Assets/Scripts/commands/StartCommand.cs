/*
 * Starts the configurator as a strange EventCommand. Execute sets the frame rate and the text of
 * the on-screen Version label, stores the region state, and dispatches SET_PRICE_COMMAND. It then
 * fills kastManager.basisConfigs with 45 preset layouts keyed by id: 15 draaideur presets, 7
 * zweefdeur presets and 23 GEENDEUREN_TYPE presets. Each preset is a TotaalVO whose Kasten list
 * holds KastVO cabinets, built from KastDeelVO sections, doors and shelves that partsManager looks
 * up by id. After the last preset is registered, Execute calls languageManager.Load and dispatches
 * LANGUAGE_UPDATE only when that call returns true.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using strange.extensions.command.impl;

using strange.extensions.context.api;



namespace kastconfigurator
{
	/// <summary>
	/// Keeps no state of its own apart from the injected managers. All the work happens in Execute,
	/// which relies on the injector having filled every property below before it runs. Each preset
	/// is built into local variables, and the only lasting effects are the assignments to
	/// Application, the Version label and stateManager, the two dispatches, and the Add calls on
	/// kastManager.basisConfigs.
	/// </summary>
	public class StartCommand : EventCommand
	{
		/// <summary>
		/// Receives the GameObject bound under ContextKeys.CONTEXT_VIEW. Execute does not use this
		/// object to reach the version label; it finds the label by name through GameObject.Find
		/// instead.
		/// </summary>
		[Inject(ContextKeys.CONTEXT_VIEW)]
		public GameObject contextView { get; set; }	

		/// <summary>
		/// Supplies every part used in Execute. allParts is indexed by key for the closure and
		/// sliding-hardware entries, and getPartById returns the sections, doors and shelves. Every
		/// id string below must resolve to a part of the expected type, or the casts give null and
		/// the following member access throws.
		/// </summary>
		[Inject]
		public IPartsManager partsManager { get; set; }

		/// <summary>
		/// Used only once, at the very end of Execute, after every preset has been registered in
		/// kastManager.
		/// </summary>
		[Inject]
		public ILanguageManager languageManager { get; set; }

		/// <summary>
		/// Written once in Execute, before the price command is dispatched, so that its region
		/// state is already set when that dispatch happens.
		/// </summary>
		[Inject]
		public IStateManager stateManager { get; set; }

		/// <summary>
		/// Its basisConfigs collection receives every preset built here, each through a
		/// two-argument Add keyed by the TotaalVO id.
		/// </summary>
		[Inject]
		public IKastManager kastManager { get; set; }

		public StartCommand() : base()
		{
		}
			
		/// <summary>
		/// Runs its steps strictly in order: display settings, region state, price dispatch, preset
		/// construction, then language loading. Nothing is caught, so an exception from a missing
		/// object or a wrong part id stops everything after it, including the presets that follow
		/// and the language load at the end.
		/// </summary>
		public override void Execute()
		{
			//set framerate
			Application.targetFrameRate = 50;

			//version
			GameObject version_go = GameObject.Find("Version");
			// GameObject.Find returns null when no active object named Version exists, and
			// GetComponent returns null when that object lacks a TextMesh; either case makes this
			// line throw before any preset is built. The text joins a literal v, the version, a
			// dot and taal, so a version of 3 with taal NL would read v3.NL.
			version_go.GetComponent<TextMesh>().text = "v" + KastConfiguratorConfig.version + "." + KastConfiguratorConfig.taal;
			// The font size also comes from KastConfiguratorConfig, so the label's text and size
			// are both set from that class and not from values in the scene.
			version_go.GetComponent<TextMesh>().fontSize = KastConfiguratorConfig.version_fontsize;

			// The same taal value that ends the version label becomes the region state. It is
			// assigned before the dispatch below, so any SET_PRICE_COMMAND handler that reads
			// currentRegionState sees this value.
			stateManager.currentRegionState = KastConfiguratorConfig.taal;

			// The event is named by a plain string, so a misspelled name gives no compile error.
			// It is dispatched before a single preset exists in basisConfigs, so the command it
			// triggers cannot rely on them.
			dispatcher.Dispatch("SET_PRICE_COMMAND");

			//basiskasten draai
			TotaalVO tmp_config = new TotaalVO();

			//50
			tmp_config = new TotaalVO();
			// Every preset follows the same recipe: a new TotaalVO, an id, a fresh Kasten list,
			// one or more filled KastVO, then registration under the id. The id is the key the
			// preset is stored under, so ids must stay distinct; a collection that rejects
			// duplicate keys in Add, as Dictionary does, would throw on a repeat.
			tmp_config.id = "basiskast_draai_50_basis";
			// Kasten is given a new list for every preset, so cabinets added to one preset cannot
			// appear in another preset's list.
			tmp_config.Kasten = new List<KastVO>();

			// kastdelen is appended to and deuren is indexed without either being created in this
			// method, so the KastVO and KastDeelVO constructors or the parts themselves must
			// already provide them, or the first Add or index throws.
			KastVO tmp_kast_50 = new KastVO();
			// draaideur cabinets get their doors on each section's own deuren array, not on the
			// KastVO. Every draaideur cabinet in this method uses greepType Greep_1 and the
			// geen_draaideur_sluiting closure.
			tmp_kast_50.deurType = "draaideur";
			tmp_kast_50.greepType = "Greep_1";
			// allParts is indexed directly with a key, so the entry must be present. Unlike the
			// getPartById results, the value is stored without any cast.
			tmp_kast_50.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			// getPartById is followed by an as cast, which yields null when the returned part is
			// not a KastDeelVO. A wrong id therefore shows up as a NullReferenceException on the
			// next line rather than at the cast.
			KastDeelVO tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			// A section built from an ombouw_50 or aanbouw_50 part gets one door in slot 0. Every
			// draaideur section whose id ends in 100 gets two doors, in slots 0 and 1.
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			// positioning is set right after the door is placed, so it applies to the object now
			// held in slot 0. A lone ombouw_50 door is positioned R in every draaideur preset.
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";


			// The order of the Add calls sets the order of the sections inside the cabinet's
			// kastdelen list; later presets rely on this to put the ombouw part first.
			tmp_kast_50.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_config.Kasten.Add(tmp_kast_50);
			// The first registered preset is one cabinet holding one ombouw_50 section with a
			// single door.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//100
			tmp_config = new TotaalVO();
			// This preset is one ombouw_100 section with its slot 0 door positioned R and its slot
			// 1 door L. Every two-door draaideur section in this method uses that same R then L
			// order.
			tmp_config.id = "basiskast_draai_100_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_100 = new KastVO();
			tmp_kast_100.deurType = "draaideur";
			tmp_kast_100.greepType = "Greep_1";
			tmp_kast_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			// The variable named for a 50 section is reused to hold the ombouw_100 part; only the
			// id passed to getPartById decides which part is fetched.
			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;

			// Both slots are filled from the same stock_draaideur_basis_wit_50 id that single-door
			// sections use, each through its own getPartById call.
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_50.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[1].positioning = "L";
	
			tmp_kast_100.kastdelen.Add(tmp_kastdeel_ombouw_50);
			 

			tmp_config.Kasten.Add(tmp_kast_100);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// This preset is built from three separate cabinets, added to Kasten in this order: an
			// ombouw_100 cabinet, a HoekKast_230 cabinet and an ombouw_50 cabinet. The TotaalVO is
			// registered only after all three have been added.
			tmp_config.id = "basiskast_draai_100_hoekr_50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_100_100 = new KastVO();
			tmp_kast_100_100.deurType = "draaideur";
			tmp_kast_100_100.greepType = "Greep_1";
			tmp_kast_100_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_50.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[1].positioning = "L";

			tmp_kast_100_100.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_config.Kasten.Add(tmp_kast_100_100);


			KastVO tmp_kast_hoek_r_100 = new KastVO();
			tmp_kast_hoek_r_100.deurType = "draaideur";
			tmp_kast_hoek_r_100.greepType = "Greep_1";
			tmp_kast_hoek_r_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			// HoekKast_230 is fetched as a KastDeelVO like the straight sections. It takes a
			// single door in slot 0 positioned R, which is the same in every draaideur preset that
			// uses it.
			KastDeelVO tmp_kastdeel_hoek_100 = partsManager.getPartById("HoekKast_230") as KastDeelVO;
			tmp_kastdeel_hoek_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_hoek_100.deuren[0].positioning = "R";

			tmp_kast_hoek_r_100.kastdelen.Add(tmp_kastdeel_hoek_100);

			tmp_config.Kasten.Add(tmp_kast_hoek_r_100);


			KastVO tmp_kast_100_50 = new KastVO();
			tmp_kast_100_50.deurType = "draaideur";
			tmp_kast_100_50.greepType = "Greep_1";
			tmp_kast_100_50.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			// Despite its name, this variable holds an ombouw_50 part here, so the third cabinet
			// is built like the single cabinet of the first preset.
			KastDeelVO tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";

			tmp_kast_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_100_50);
			// Registered only after the three Kasten.Add calls above, so the stored preset already
			// holds all three cabinets.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			// The largest draaideur preset holds five KastVO in order: a rotated ombouw_100
			// cabinet, a HoekKast_230 cabinet, a cabinet with ombouw_50 plus aanbouw_100, a second
			// HoekKast_230 cabinet and a second ombouw_100 cabinet.
			tmp_config.id = "basiskast_draai_100_hl_50_100_hr_100_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_100_1 = new KastVO();
			// No other cabinet in this method changes its stored rotation. The line subtracts 90
			// from the Y component of _3d.rotation, so a Y of 0 becomes -90 while X and Z stay as
			// they were. _3d must already be set by the KastVO constructor.
			tmp_kast_100_1._3d.rotation -= new Vector3(0f, 90f, 0f);
			tmp_kast_100_1.deurType = "draaideur";
			tmp_kast_100_1.greepType = "Greep_1";
			tmp_kast_100_1.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_100_1.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_100_1);


			// tmp_kast_hoek_100 is declared here and assigned a new KastVO again at the second
			// corner further down, so the two corner cabinets in this preset are separate objects.
			KastVO tmp_kast_hoek_100 = new KastVO();
			tmp_kast_hoek_100.deurType = "draaideur";
			tmp_kast_hoek_100.greepType = "Greep_1";
			tmp_kast_hoek_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_hoek_100 = partsManager.getPartById("HoekKast_230") as KastDeelVO;
			tmp_kastdeel_hoek_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_hoek_100.deuren[0].positioning = "R";

			tmp_kast_hoek_100.kastdelen.Add(tmp_kastdeel_hoek_100);

			tmp_config.Kasten.Add(tmp_kast_hoek_100);




			// Within this preset, this is the only cabinet that holds two sections: ombouw_50 with
			// one door, then aanbouw_100 with two doors.
			KastVO tmp_kast_150 = new KastVO();
			tmp_kast_150.deurType = "draaideur";
			tmp_kast_150.greepType = "Greep_1";
			tmp_kast_150.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];


			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";


			tmp_kast_150.kastdelen.Add(tmp_kastdeel_ombouw_50);


			tmp_kast_150.deurType = "draaideur";
			tmp_kast_150.greepType = "Greep_1";
			tmp_kast_150.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			// The aanbouw_100 section follows the ombouw_50 section in the same kastdelen list.
			// Across the whole method, every cabinet with more than one section starts with an
			// ombouw part and continues with aanbouw parts.
			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_150.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_150);


			// A new KastVO is created before the variable is reused. Adding the earlier
			// tmp_kast_hoek_100 again would have put the same object into Kasten twice.
			tmp_kast_hoek_100 = new KastVO();
			tmp_kast_hoek_100.deurType = "draaideur";
			tmp_kast_hoek_100.greepType = "Greep_1";
			tmp_kast_hoek_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_hoek_100 = partsManager.getPartById("HoekKast_230") as KastDeelVO;
			tmp_kastdeel_hoek_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_hoek_100.deuren[0].positioning = "R";

			tmp_kast_hoek_100.kastdelen.Add(tmp_kastdeel_hoek_100);

			tmp_config.Kasten.Add(tmp_kast_hoek_100);


			// tmp_kast_100_1 also gets a new KastVO. Unlike the first cabinet of this preset, its
			// rotation is left untouched.
			tmp_kast_100_1 = new KastVO();
			tmp_kast_100_1.deurType = "draaideur";
			tmp_kast_100_1.greepType = "Greep_1";
			tmp_kast_100_1.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_100_1.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_100_1);
			// Registered with five entries in Kasten, the most of any draaideur preset.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// A single cabinet with two sections: ombouw_100 with doors positioned R and L, then
			// aanbouw_50 with one door positioned L.
			tmp_config.id = "basiskast_draai_100x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_75_1 = new KastVO();
			tmp_kast_zweef_75_1.deurType = "draaideur";
			tmp_kast_zweef_75_1.greepType = "Greep_1";
			tmp_kast_zweef_75_1.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_50.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[1].positioning = "L";

			tmp_kast_zweef_75_1.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			// The door of an aanbouw_50 section is positioned L here, the opposite of the R used
			// on the door of a lone ombouw_50 section.
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_75_1.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_75_1);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//2x50
			tmp_config = new TotaalVO();
			// Two 50 sections in one cabinet: ombouw_50 with its door positioned R, then
			// aanbouw_50 with its door positioned L, giving one door of each positioning.
			tmp_config.id = "basiskast_draai_50x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_75_2 = new KastVO();
			tmp_kast_zweef_75_2.deurType = "draaideur";
			tmp_kast_zweef_75_2.greepType = "Greep_1";
			tmp_kast_zweef_75_2.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";

			tmp_kast_zweef_75_2.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_75_2.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_75_2);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			//3x50
			tmp_config = new TotaalVO();
			// Three 50 sections in one cabinet. The ombouw door is positioned R, and both
			// aanbouw_50 doors are positioned L.
			tmp_config.id = "basiskast_draai_50x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_zweef_75_3 = new KastVO();
			tmp_kast_zweef_75_3.deurType = "draaideur";
			tmp_kast_zweef_75_3.greepType = "Greep_1";
			tmp_kast_zweef_75_3.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_50.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_50.deuren[0].positioning = "R";

			tmp_kast_zweef_75_3.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_75_3.kastdelen.Add(tmp_kastdeel_ombouw_100);


			// A fresh getPartById call fetches the second aanbouw_50 instead of adding the
			// previous reference again. The method does the same wherever the same id appears
			// twice in one cabinet.
			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_75_3.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_config.Kasten.Add(tmp_kast_zweef_75_3);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// Two 100 sections, each carrying two doors positioned R then L, for four doors in the
			// cabinet.
			tmp_config.id = "basiskast_draai_100x100_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_100_1 = new KastVO();
			tmp_kast_zweef_100_1.deurType = "draaideur";
			tmp_kast_zweef_100_1.greepType = "Greep_1";
			tmp_kast_zweef_100_1.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";
	
			tmp_kast_zweef_100_1.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_1.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_100_1);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// Three sections in one cabinet: the ombouw_50 door is positioned R, the aanbouw_100
			// doors R and L, and the closing aanbouw_50 door L, four doors in all.
			tmp_config.id = "basiskast_draai_50x100x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_50_100_50 = new KastVO();
			tmp_kast_zweef_50_100_50.deurType = "draaideur";
			tmp_kast_zweef_50_100_50.greepType = "Greep_1";
			tmp_kast_zweef_50_100_50.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";

			tmp_kast_zweef_50_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_50_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_50_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_50_100_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//4x50
			tmp_config = new TotaalVO();
			// Four 50 sections whose single doors go R, L, R, L in list order. In the
			// three-section preset above, both aanbouw doors were L instead.
			tmp_config.id = "basiskast_draai_50x50x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_zweef_50_50_50_50 = new KastVO();
			tmp_kast_zweef_50_50_50_50.deurType = "draaideur";
			tmp_kast_zweef_50_50_50_50.greepType = "Greep_1";
			tmp_kast_zweef_50_50_50_50.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
	
			tmp_kast_zweef_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			// This third section, the second aanbouw_50, is the one whose door is set to R instead
			// of L.
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";

			tmp_kast_zweef_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_50_50_50_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			// Three cabinets: one holding ombouw_50 plus aanbouw_50, then a HoekKast_230 cabinet,
			// then an ombouw_100 cabinet with two doors.
			tmp_config.id = "basiskast_draai_100_hoekr_50_50__basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_150 = new KastVO();
			tmp_kast_zweef_150.deurType = "draaideur";
			tmp_kast_zweef_150.greepType = "Greep_1";
			tmp_kast_zweef_150.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";

			tmp_kast_zweef_150.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kast_zweef_150.deurType = "draaideur";
			tmp_kast_zweef_150.greepType = "Greep_1";
			tmp_kast_zweef_150.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			// Like the third section of the four-50 preset, this aanbouw_50 door is positioned R.
			// All other aanbouw_50 doors in the draaideur presets are positioned L.
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";

			tmp_kast_zweef_150.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_150);






			KastVO tmp_kast_hoek_r_150 = new KastVO();
			tmp_kast_hoek_r_150.deurType = "draaideur";
			tmp_kast_hoek_r_150.greepType = "Greep_1";
			tmp_kast_hoek_r_150.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_hoek_100 = partsManager.getPartById("HoekKast_230") as KastDeelVO;
			tmp_kastdeel_hoek_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_hoek_100.deuren[0].positioning = "R";

			tmp_kast_hoek_r_150.kastdelen.Add(tmp_kastdeel_hoek_100);

			tmp_config.Kasten.Add(tmp_kast_hoek_r_150);


			KastVO tmp_kast_hoek_100_100 = new KastVO();
			tmp_kast_hoek_100_100.deurType = "draaideur";
			tmp_kast_hoek_100_100.greepType = "Greep_1";
			tmp_kast_hoek_100_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_hoek_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_hoek_100_100);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// The ombouw_100 and aanbouw_100 sections carry two doors each and the closing
			// aanbouw_50 carries one door positioned L, so 2 + 2 + 1 gives five doors.
			tmp_config.id = "basiskast_draai_100x100x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_zweef_100_100_50 = new KastVO();
			tmp_kast_zweef_100_100_50.deurType = "draaideur";
			tmp_kast_zweef_100_100_50.greepType = "Greep_1";
			tmp_kast_zweef_100_100_50.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			
			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_100_100_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//3x100
			tmp_config = new TotaalVO();
			// Three 100 sections with two doors each, so the cabinet has six doors, each section
			// repeating the R then L order.
			tmp_config.id = "basiskast_draai_100x100x100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_zweef_100_100_100 = new KastVO();
			tmp_kast_zweef_100_100_100.deurType = "draaideur";
			tmp_kast_zweef_100_100_100.greepType = "Greep_1";
			tmp_kast_zweef_100_100_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];
			
			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_100_100_100);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// Three 100 sections plus a closing aanbouw_50, so 2 + 2 + 2 + 1 gives seven doors.
			tmp_config.id = "basiskast_draai_100x100x100x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_100_100_100_50 = new KastVO();
			tmp_kast_zweef_100_100_100_50.deurType = "draaideur";
			tmp_kast_zweef_100_100_100_50.greepType = "Greep_1";
			tmp_kast_zweef_100_100_100_50.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";
	
			tmp_kast_zweef_100_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "L";

			tmp_kast_zweef_100_100_100_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_100_100_100_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//4x100
			tmp_config = new TotaalVO();
			// Four 100 sections with two doors each, eight doors, the most of any cabinet in the
			// draaideur presets.
			tmp_config.id = "basiskast_draai_100x100x100x100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_zweef_100_100_100_100 = new KastVO();
			tmp_kast_zweef_100_100_100_100.deurType = "draaideur";
			tmp_kast_zweef_100_100_100_100.greepType = "Greep_1";
			tmp_kast_zweef_100_100_100_100.sluitingType = partsManager.allParts["geen_draaideur_sluiting"];
			
			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
	
			tmp_kastdeel_ombouw_100.deuren[0] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[0].positioning = "R";
			tmp_kastdeel_ombouw_100.deuren[1] = partsManager.getPartById("stock_draaideur_basis_wit_50") as KastDeurVO;
			tmp_kastdeel_ombouw_100.deuren[1].positioning = "L";

			tmp_kast_zweef_100_100_100_100.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_100_100_100_100);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			//basiskasten zweef

			tmp_config = new TotaalVO();
			// From here the zweefdeur presets set deurType zweefdeur, the geen_zweefdeur_sluiting
			// closure and a deurBeslag from allParts. greepType is never assigned in them, and the
			// doors go into the cabinet's own deuren array rather than a section's.
			tmp_config.id = "basiskast_zweef_150_basis_leeg";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_150_100 = new KastVO();
			tmp_kast_zweef_150_100.deurType = "zweefdeur";
			tmp_kast_zweef_150_100.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			// deurBeslag uses an as cast, so an entry that is not a KastOnderdeelVO would be
			// stored as null without any error here. Throughout this block, beslag_150 goes with
			// the 75 doors and beslag_200 with the 100 doors.
			tmp_kast_zweef_150_100.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_150"] as KastOnderdeelVO;

			// Sliding doors take L in slot 0 and R in slot 1, the reverse of the R then L order
			// used on two-door draaideur sections.
			tmp_kast_zweef_150_100.deuren[0] = partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_150_100.deuren[0].positioning = "L";
			tmp_kast_zweef_150_100.deuren[1] = partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_150_100.deuren[1].positioning = "R";

			// Sections in zweefdeur cabinets get no doors of their own; the only doors are the
			// pair assigned to the KastVO above.
			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;
	

			tmp_kast_zweef_150_100.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;

			tmp_kast_zweef_150_100.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_150_100);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			// Uses the same 75 door pair and beslag_150 as the previous preset, but over an
			// ombouw_100 and an aanbouw_50 instead of two 75 sections.
			tmp_config.id = "basiskast_zweef_100x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_150_50_50 = new KastVO();
			tmp_kast_zweef_150_50_50.deurType = "zweefdeur";
			tmp_kast_zweef_150_50_50.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_150_50_50.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_150"] as KastOnderdeelVO;

			tmp_kast_zweef_150_50_50.deuren[0] = partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_150_50_50.deuren[0].positioning = "L";
			tmp_kast_zweef_150_50_50.deuren[1] = partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_150_50_50.deuren[1].positioning = "R";

			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;

			tmp_kast_zweef_150_50_50.kastdelen.Add(tmp_kastdeel_ombouw_50);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_kast_zweef_150_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_150_50_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//basiskasten zweef
			//2x100

			tmp_config = new TotaalVO();
			// The 100 door pair with beslag_200, over an ombouw_100 and an aanbouw_100.
			tmp_config.id = "basiskast_zweef_200_basis_leeg";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_200 = new KastVO();
			tmp_kast_zweef_200.deurType = "zweefdeur";
			tmp_kast_zweef_200.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_200.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_200"] as KastOnderdeelVO;

			tmp_kast_zweef_200.deuren[0] = partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_200.deuren[0].positioning = "L";
			tmp_kast_zweef_200.deuren[1] = partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_200.deuren[1].positioning = "R";

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
	

			tmp_kast_zweef_200.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;

			tmp_kast_zweef_200.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_200);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			// Uses the same door pair and beslag_200 as the previous preset, with sections in the
			// order 100, 50, 50.
			tmp_config.id = "basiskast_zweef_100x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_200_50_50_50 = new KastVO();
			tmp_kast_zweef_200_50_50_50.deurType = "zweefdeur";
			tmp_kast_zweef_200_50_50_50.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_200_50_50_50.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_200"] as KastOnderdeelVO;

			tmp_kast_zweef_200_50_50_50.deuren[0] = partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_200_50_50_50.deuren[0].positioning = "L";
			tmp_kast_zweef_200_50_50_50.deuren[1] = partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_200_50_50_50.deuren[1].positioning = "R";

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
			tmp_config.Kasten.Add(tmp_kast_zweef_200_50_50_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			// Four 50 sections in one cabinet under a single pair of 100 doors with beslag_200.
			tmp_config.id = "basiskast_zweef_50x50x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_zweef_200_50_50_50_50 = new KastVO();
			tmp_kast_zweef_200_50_50_50_50.deurType = "zweefdeur";
			tmp_kast_zweef_200_50_50_50_50.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_200_50_50_50_50.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_200"] as KastOnderdeelVO;

			tmp_kast_zweef_200_50_50_50_50.deuren[0] = partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_200_50_50_50_50.deuren[0].positioning = "L";
			tmp_kast_zweef_200_50_50_50_50.deuren[1] = partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_200_50_50_50_50.deuren[1].positioning = "R";

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_kast_zweef_200_50_50_50_50.kastdelen.Add(tmp_kastdeel_ombouw_100);


			tmp_config.Kasten.Add(tmp_kast_zweef_200_50_50_50_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			//basiskasten zweef
			tmp_config = new TotaalVO();
			// Two identical sliding cabinets, each ombouw_75 plus aanbouw_75 with a 75 door pair
			// and beslag_150. The variable is assigned a new KastVO between them, so Kasten holds
			// two distinct objects.
			tmp_config.id = "basiskast_zweef_150x150_basis_leeg";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_zweef_225 = new KastVO();
			tmp_kast_zweef_225.deurType = "zweefdeur";
			tmp_kast_zweef_225.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_225.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_150"] as KastOnderdeelVO;

			tmp_kast_zweef_225.deuren[0] =  partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_225.deuren[0].positioning = "L";
			tmp_kast_zweef_225.deuren[1] =  partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_225.deuren[1].positioning = "R";
		
			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;

			tmp_kast_zweef_225.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;

			tmp_kast_zweef_225.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
	
			tmp_config.Kasten.Add(tmp_kast_zweef_225);

			// Reassigning tmp_kast_zweef_225 leaves the first cabinet in Kasten untouched, because
			// Kasten still holds the object added before this line.
			tmp_kast_zweef_225 = new KastVO();
			tmp_kast_zweef_225.deurType = "zweefdeur";
			tmp_kast_zweef_225.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_225.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_150"] as KastOnderdeelVO;

			tmp_kast_zweef_225.deuren[0] = partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_225.deuren[0].positioning = "L";
			tmp_kast_zweef_225.deuren[1] = partsManager.getPartById("stock_zweefdeur_basis_wit_75") as KastDeurVO;
			tmp_kast_zweef_225.deuren[1].positioning = "R";
		
			tmp_kastdeel_ombouw_50 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;

			tmp_kast_zweef_225.kastdelen.Add(tmp_kastdeel_ombouw_50);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;

			tmp_kast_zweef_225.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_225);

			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			//basiskasten zweef
			//4x100
			tmp_config = new TotaalVO();
			// Follows the pattern of the previous preset, but with 100 doors, beslag_200 and 100
			// sections in each of the two cabinets.
			tmp_config.id = "basiskast_zweef_200x200_basis_leeg";
			tmp_config.Kasten = new List<KastVO>();


			KastVO tmp_kast_zweef_300 = new KastVO();
			tmp_kast_zweef_300.deurType = "zweefdeur";
			tmp_kast_zweef_300.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_300.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_200"] as KastOnderdeelVO;

			tmp_kast_zweef_300.deuren[0] =  partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_300.deuren[0].positioning = "L";
			tmp_kast_zweef_300.deuren[1] =  partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_300.deuren[1].positioning = "R";

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;

			tmp_kast_zweef_300.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;

			tmp_kast_zweef_300.kastdelen.Add(tmp_kastdeel_ombouw_100);
		
	
			tmp_config.Kasten.Add(tmp_kast_zweef_300);

			tmp_kast_zweef_300 = new KastVO();
			tmp_kast_zweef_300.deurType = "zweefdeur";
			tmp_kast_zweef_300.sluitingType = partsManager.allParts["geen_zweefdeur_sluiting"];
			tmp_kast_zweef_300.deurBeslag = partsManager.allParts["zweefdeur_230_beslag_200"] as KastOnderdeelVO;

			tmp_kast_zweef_300.deuren[0] =  partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_300.deuren[0].positioning = "L";
			tmp_kast_zweef_300.deuren[1] =  partsManager.getPartById("stock_zweefdeur_basis_wit_100") as KastDeurVO;
			tmp_kast_zweef_300.deuren[1].positioning = "R";

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;

			tmp_kast_zweef_300.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_kastdeel_ombouw_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;

			tmp_kast_zweef_300.kastdelen.Add(tmp_kastdeel_ombouw_100);

			tmp_config.Kasten.Add(tmp_kast_zweef_300);

			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			//open kasten
			//basis 50
			tmp_config = new TotaalVO();
			// In the open presets only deurType GEENDEUREN_TYPE is set: no sluitingType,
			// greepType, deurBeslag or doors are assigned, so each cabinet holds sections only.
			tmp_config.id = "basiskast_open_50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_50 = new KastVO();
			tmp_kast_open_50.deurType = "GEENDEUREN_TYPE";

			KastDeelVO tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_open_50.kastdelen.Add(tmp_kastdeel_50);
		
			tmp_config.Kasten.Add(tmp_kast_open_50);
			// A single ombouw_50 section with nothing else attached.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			//basis 75
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_75_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_75 = new KastVO();
			tmp_kast_open_75.deurType = "GEENDEUREN_TYPE";

			KastDeelVO tmp_kastdeel_75 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;
			
			tmp_kast_open_75.kastdelen.Add(tmp_kastdeel_75);
		
			tmp_config.Kasten.Add(tmp_kast_open_75);
			// A single ombouw_75 section; 75 parts appear only in the zweefdeur and open presets,
			// never in the draaideur presets.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			//2x50
			tmp_config = new TotaalVO();
			// A shelved preset: the ombouw_50 and aanbouw_50 sections each get four shelves, so 2
			// × 4 gives eight shelves in total.
			tmp_config.id = "basiskast_open_50x50_8leg";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_50_50 = new KastVO();
			tmp_kast_open_50_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			// stock_legplank_50 is looked up once per section and then cloned for each slot. Each
			// of the four slots receives the result of a separate Clone call rather than the
			// looked-up object itself.
			KastOnderdeelVO tmp_x_leg_50 = partsManager.getPartById("stock_legplank_50") as KastOnderdeelVO;
			// Shelves go into onderdelen slots 11, 23, 35 and 47, twelve apart. The onderdelen
			// collection must already reach index 47, or these assignments throw. The same four
			// slots are used wherever this method adds shelves.
			tmp_kastdeel_50.onderdelen[11] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[23] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[35] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[47] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_50_50.kastdelen.Add(tmp_kastdeel_50);

			// The aanbouw_50 section receives the same four shelf slots as the ombouw section
			// before it.
			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_x_leg_50 = partsManager.getPartById("stock_legplank_50") as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[11] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[23] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[35] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[47] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_50_50.kastdelen.Add(tmp_kastdeel_50);
		
			tmp_config.Kasten.Add(tmp_kast_open_50_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			// The open counterpart of the draaideur corner preset: three single-section cabinets,
			// ombouw_100, HoekKast_230 and ombouw_50, with no doors.
			tmp_config.id = "basiskast_open_100_hoekr_50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100_100 = new KastVO();
			tmp_kast_open_100_100.deurType = "GEENDEUREN_TYPE";

			
			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100_100.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_100_100);

			KastVO tmp_kast_open_hoek_r_100 = new KastVO();
			tmp_kast_open_hoek_r_100.deurType = "GEENDEUREN_TYPE";

		
		
			// The corner part gets no door here, unlike in the draaideur presets where slot 0 is
			// always filled.
			tmp_kastdeel_50 = partsManager.getPartById("HoekKast_230") as KastDeelVO;
			
			tmp_kast_open_hoek_r_100.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_hoek_r_100);

			KastVO tmp_kast_open_100_50 = new KastVO();
			tmp_kast_open_100_50.deurType = "GEENDEUREN_TYPE";

			
			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_open_100_50.kastdelen.Add(tmp_kastdeel_50);
		
			tmp_config.Kasten.Add(tmp_kast_open_100_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			//basis 100
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100 = new KastVO();
			tmp_kast_open_100.deurType = "GEENDEUREN_TYPE";

			KastDeelVO tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100.kastdelen.Add(tmp_kastdeel_100);
		
			tmp_config.Kasten.Add(tmp_kast_open_100);
			// A single ombouw_100 section, open and without shelves.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			//2x50
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_50x50 = new KastVO();
			tmp_kast_open_50x50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_open_50x50.kastdelen.Add(tmp_kastdeel_50);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_50x50.kastdelen.Add(tmp_kastdeel_50);
		
			tmp_config.Kasten.Add(tmp_kast_open_50x50);
			// ombouw_50 followed by aanbouw_50, the same sections as the 8leg preset but with no
			// shelf slots set.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x50 = new KastVO();
			tmp_kast_open_100x50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_100x50.kastdelen.Add(tmp_kastdeel_50);
		
			tmp_config.Kasten.Add(tmp_kast_open_100x50);
			// ombouw_100 followed by aanbouw_50, with no shelves.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			//basis 
			tmp_config = new TotaalVO();
			// The same two sections as basiskast_zweef_150_basis_leeg, ombouw_75 plus aanbouw_75,
			// without doors or hardware.
			tmp_config.id = "basiskast_open_75x75_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_75x75 = new KastVO();
			tmp_kast_open_75x75.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;
			
			tmp_kast_open_75x75.kastdelen.Add(tmp_kastdeel_75);

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_open_75x75.kastdelen.Add(tmp_kastdeel_75);
		
			tmp_config.Kasten.Add(tmp_kast_open_75x75);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			tmp_config = new TotaalVO();
			// Shelved variant: the ombouw_100 section takes stock_legplank_100 clones and the
			// aanbouw_50 takes stock_legplank_50 clones, so each shelf id ends in the same number
			// as its section id. Two sections with four shelves each give eight shelves.
			tmp_config.id = "basiskast_open_100x50_8leg";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100_50_8leg = new KastVO();
			tmp_kast_open_100_50_8leg.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			// A separate shelf part is fetched for the 100 section; reusing tmp_x_leg_50 here
			// would put stock_legplank_50 clones into it.
			KastOnderdeelVO tmp_x_leg_100 = partsManager.getPartById("stock_legplank_100") as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[11] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[23] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[35] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[47] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_100_50_8leg.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_x_leg_50 = partsManager.getPartById("stock_legplank_50") as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[11] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[23] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[35] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[47] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_100_50_8leg.kastdelen.Add(tmp_kastdeel_50);
		
			tmp_config.Kasten.Add(tmp_kast_open_100_50_8leg);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//3x50
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_50x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_50_50_50 = new KastVO();
			tmp_kast_open_50_50_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_open_50_50_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_50_50_50.kastdelen.Add(tmp_kastdeel_50);


			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_50_50_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_50_50_50);
			// Three 50 sections, open and without shelves.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//2x100
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x100 = new KastVO();
			tmp_kast_open_100x100.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100.kastdelen.Add(tmp_kastdeel_100);
		
			tmp_config.Kasten.Add(tmp_kast_open_100x100);
			// ombouw_100 followed by aanbouw_100.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);



			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_50x100x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_50_100_50 = new KastVO();
			tmp_kast_open_50_100_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_open_50_100_50.kastdelen.Add(tmp_kastdeel_50);


			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_50_100_50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_50_100_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_50_100_50);
			// Sections in the order 50, 100, 50, matching the draaideur preset with the same
			// widths but without doors.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x50_50_50 = new KastVO();
			tmp_kast_open_100x50_50_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x50_50_50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_100x50_50_50.kastdelen.Add(tmp_kastdeel_50);


			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_100x50_50_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_100x50_50_50);
			// Sections in the order 100, 50, 50, matching the zweefdeur
			// basiskast_zweef_100x50x50_basis sections without doors or hardware.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_50x50x50x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_50_50_50_50_50 = new KastVO();
			tmp_kast_50_50_50_50_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_50_50_50_50_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_50_50_50_50_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_50_50_50_50_50.kastdelen.Add(tmp_kastdeel_50);


			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_50_50_50_50_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_50_50_50_50_50);
			// Four 50 sections in one cabinet.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//basis 
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_75x75x75_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_75x75_75 = new KastVO();
			tmp_kast_open_75x75_75.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;
			
			tmp_kast_open_75x75_75.kastdelen.Add(tmp_kastdeel_75);

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_open_75x75_75.kastdelen.Add(tmp_kastdeel_75);

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_open_75x75_75.kastdelen.Add(tmp_kastdeel_75);


			tmp_config.Kasten.Add(tmp_kast_open_75x75_75);
			// Three 75 sections: one ombouw_75 and two aanbouw_75.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x100x50_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x100_50 = new KastVO();
			tmp_kast_open_100x100_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100_50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100_50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_100x100_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_100x100_50);
			// Sections in the order 100, 100, 50.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//basis 
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_75x100x75_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_75x100x75 = new KastVO();
			tmp_kast_open_75x100x75.deurType = "GEENDEUREN_TYPE";
			
			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_ombouw_75") as KastDeelVO;
			
			tmp_kast_open_75x100x75.kastdelen.Add(tmp_kastdeel_75);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_75x100x75.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_open_75x100x75.kastdelen.Add(tmp_kastdeel_75);

			tmp_config.Kasten.Add(tmp_kast_open_75x100x75);
			// An ombouw_75 section, an aanbouw_100, then an aanbouw_75.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x75x100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x75x100 = new KastVO();
			tmp_kast_open_100x75x100.deurType = "GEENDEUREN_TYPE";
	

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x75x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_open_100x75x100.kastdelen.Add(tmp_kastdeel_75);


			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x75x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_config.Kasten.Add(tmp_kast_open_100x75x100);
			// An ombouw_100 section, an aanbouw_75, then an aanbouw_100, the widths of the
			// previous preset swapped.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);


			tmp_config = new TotaalVO();
			// Four sections with four shelves each, sixteen shelves in total. The 50 sections get
			// legplank_50 clones and the 100 sections legplank_100 clones, all in slots 11, 23, 35
			// and 47.
			tmp_config.id = "basiskast_open_50x100x100x50_16leg";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_50_100_100_50_8leg = new KastVO();
			tmp_kast_open_50_100_100_50_8leg.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_x_leg_50 = partsManager.getPartById("stock_legplank_50") as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[11] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[23] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[35] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[47] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_50_100_100_50_8leg.kastdelen.Add(tmp_kastdeel_50);


			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;

			// The shelf part is looked up again for each section, and every slot still gets its
			// own Clone result.
			tmp_x_leg_100 = partsManager.getPartById("stock_legplank_100") as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[11] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[23] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[35] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[47] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_50_100_100_50_8leg.kastdelen.Add(tmp_kastdeel_100);


			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;

			tmp_x_leg_100 = partsManager.getPartById("stock_legplank_100") as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[11] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[23] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[35] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			tmp_kastdeel_100.onderdelen[47] = tmp_x_leg_100.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_50_100_100_50_8leg.kastdelen.Add(tmp_kastdeel_100);


			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;

			tmp_x_leg_50 = partsManager.getPartById("stock_legplank_50") as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[11] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[23] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[35] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			tmp_kastdeel_50.onderdelen[47] = tmp_x_leg_50.Clone() as KastOnderdeelVO;
			
			tmp_kast_open_50_100_100_50_8leg.kastdelen.Add(tmp_kastdeel_50);
			
			tmp_config.Kasten.Add(tmp_kast_open_50_100_100_50_8leg);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//3x100
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x100x100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x100x100 = new KastVO();
			tmp_kast_open_100x100x100.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_config.Kasten.Add(tmp_kast_open_100x100x100);
			// Three 100 sections, open.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x100x100x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_open_100x100x100x50 = new KastVO();
			tmp_kast_open_100x100x100x50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x50.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_open_100x100x100x50.kastdelen.Add(tmp_kastdeel_50);

			tmp_config.Kasten.Add(tmp_kast_open_100x100x100x50);
			// Three 100 sections followed by an aanbouw_50.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			//4x100
			tmp_config = new TotaalVO();
			tmp_config.id = "basiskast_open_100x100x100x100_basis";
			tmp_config.Kasten = new List<KastVO>();
			
			KastVO tmp_kast_open_100x100x100x100 = new KastVO();
			tmp_kast_open_100x100x100x100.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_ombouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x100.kastdelen.Add(tmp_kastdeel_100);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_open_100x100x100x100.kastdelen.Add(tmp_kastdeel_100);


			
			tmp_config.Kasten.Add(tmp_kast_open_100x100x100x100);
			// Four 100 sections in one open cabinet.
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);




			tmp_config = new TotaalVO();
			// The only five-section cabinet in the method, with widths 50, 75, 100, 75, 50 in list
			// order.
			tmp_config.id = "basiskast_open_50x75x100x75x50_basis";
			tmp_config.Kasten = new List<KastVO>();

			KastVO tmp_kast_50_75_100_75_50 = new KastVO();
			tmp_kast_50_75_100_75_50.deurType = "GEENDEUREN_TYPE";

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_ombouw_50") as KastDeelVO;
			
			tmp_kast_50_75_100_75_50.kastdelen.Add(tmp_kastdeel_50);

			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_50_75_100_75_50.kastdelen.Add(tmp_kastdeel_75);

			tmp_kastdeel_100 = partsManager.getPartById("stock_kast_aanbouw_100") as KastDeelVO;
			
			tmp_kast_50_75_100_75_50.kastdelen.Add(tmp_kastdeel_100);


			tmp_kastdeel_75 = partsManager.getPartById("stock_kast_aanbouw_75") as KastDeelVO;
			
			tmp_kast_50_75_100_75_50.kastdelen.Add(tmp_kastdeel_75);

			tmp_kastdeel_50 = partsManager.getPartById("stock_kast_aanbouw_50") as KastDeelVO;
			
			tmp_kast_50_75_100_75_50.kastdelen.Add(tmp_kastdeel_50);
			

			tmp_config.Kasten.Add(tmp_kast_50_75_100_75_50);
			kastManager.basisConfigs.Add(tmp_config.id,tmp_config);





			// Runs only after all 45 presets are registered. LANGUAGE_UPDATE is dispatched only
			// when Load returns true; on false no event is sent and Execute simply returns.
			if (languageManager.Load())
			{
				dispatcher.Dispatch("LANGUAGE_UPDATE");
			}

		}

	}
}
