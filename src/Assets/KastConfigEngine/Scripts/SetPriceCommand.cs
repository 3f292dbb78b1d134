/*
 * Sets each loaded part's price from a fixed table, picking the price for the current region. The
 * constructor fills the table once. Execute runs after stateManager and partsManager have been
 * injected. It walks partsManager.allParts and writes the current region's price into each part
 * that has an article number, a positive prijs and a table entry. Other parts are left unchanged:
 * those missing from the table, those with a prijs of zero or less, and most parts without an
 * article number are only reported through Debug.LogError.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.signal.impl;
namespace kastconfigurator
{
	public class SetPriceCommand : strange.extensions.command.impl.EventCommand
	{
		[Inject]
		public IStateManager stateManager{ get; set;}
		[Inject]
		public IPartsManager partsManager{ get; set;}
		/// <summary>
		/// Price table. The outer key is the article number, the inner key is a region code, and
		/// the value is the price. Every entry below supplies exactly the codes "nl" and "be".
		/// </summary>
		public Dictionary<string,Dictionary<string,float>> prijzen;
		/// <summary>
		/// Holds the part currently being handled by Execute. After the loop it still refers to the
		/// last part visited.
		/// </summary>
		private IPartVO part;
		public SetPriceCommand ()
		{
			// The injected properties are not used here; only Execute reads them. Dictionary.Add
			// throws ArgumentException on a repeated key, so each article number may appear only
			// once in the list below, or construction fails.
			prijzen = new Dictionary<string, Dictionary<string, float>>();
			//stangenset onderkast
			prijzen.Add("12406000",new Dictionary<string, float>{{"nl",59f},{"be",64f}});
			prijzen.Add("12406005",new Dictionary<string, float>{{"nl",64f},{"be",69f}});
			prijzen.Add("12406010",new Dictionary<string, float>{{"nl",69f},{"be",74f}});
			prijzen.Add("12405010",new Dictionary<string, float>{{"nl",56f},{"be",61f}});
			prijzen.Add("12405015",new Dictionary<string, float>{{"nl",60f},{"be",65f}});
			prijzen.Add("12405020",new Dictionary<string, float>{{"nl",66f},{"be",71f}});
			prijzen.Add("12406001",new Dictionary<string, float>{{"nl",54f},{"be",59f}});
			prijzen.Add("12406006",new Dictionary<string, float>{{"nl",59f},{"be",64f}});
			prijzen.Add("12406011",new Dictionary<string, float>{{"nl",64f},{"be",69f}});
			prijzen.Add("12405011",new Dictionary<string, float>{{"nl",49f},{"be",54f}});
			prijzen.Add("12405016",new Dictionary<string, float>{{"nl",56f},{"be",61f}});
			prijzen.Add("12405021",new Dictionary<string, float>{{"nl",60f},{"be",65f}});
			prijzen.Add("12405025",new Dictionary<string, float>{{"nl",140f},{"be",150f}});
			prijzen.Add("12406015",new Dictionary<string, float>{{"nl",150f},{"be",160f}});
			//design bladen
			prijzen.Add("12406050",new Dictionary<string, float>{{"nl",29f},{"be",32f}});
			prijzen.Add("12406054",new Dictionary<string, float>{{"nl",59f},{"be",63f}});
			prijzen.Add("12406052",new Dictionary<string, float>{{"nl",59f},{"be",63f}});
			prijzen.Add("12406070",new Dictionary<string, float>{{"nl",59f},{"be",64f}});
			prijzen.Add("12406056",new Dictionary<string, float>{{"nl",89f},{"be",96f}});
			prijzen.Add("12406060",new Dictionary<string, float>{{"nl",69f},{"be",76f}});
			prijzen.Add("12406065",new Dictionary<string, float>{{"nl",49f},{"be",54f}});
			prijzen.Add("12405040",new Dictionary<string, float>{{"nl",27f},{"be",30f}});
			prijzen.Add("12405044",new Dictionary<string, float>{{"nl",54f},{"be",58f}});
			prijzen.Add("12405042",new Dictionary<string, float>{{"nl",54f},{"be",58f}});
			prijzen.Add("12405060",new Dictionary<string, float>{{"nl",54f},{"be",58f}});
			prijzen.Add("12405046",new Dictionary<string, float>{{"nl",79f},{"be",86f}});
			prijzen.Add("12405050",new Dictionary<string, float>{{"nl",64f},{"be",71f}});
			prijzen.Add("12405055",new Dictionary<string, float>{{"nl",47f},{"be",52f}});
			//Fixscrews
			prijzen.Add("12406083",new Dictionary<string, float>{{"nl",7.99f},{"be",8.99f}});
			prijzen.Add("12406084",new Dictionary<string, float>{{"nl",8.99f},{"be",9.99f}});
			prijzen.Add("12406085",new Dictionary<string, float>{{"nl",9.99f},{"be",10.99f}});
			prijzen.Add("12406090",new Dictionary<string, float>{{"nl",44f},{"be",47f}});
			prijzen.Add("12406100",new Dictionary<string, float>{{"nl",54f},{"be",57f}});
			prijzen.Add("12406095",new Dictionary<string, float>{{"nl",54f},{"be",57f}});
			prijzen.Add("12406110",new Dictionary<string, float>{{"nl",84f},{"be",92f}});
			prijzen.Add("12406105",new Dictionary<string, float>{{"nl",104f},{"be",112f}});
			prijzen.Add("12405070",new Dictionary<string, float>{{"nl",39f},{"be",42f}});
			prijzen.Add("12405080",new Dictionary<string, float>{{"nl",49f},{"be",52f}});
			prijzen.Add("12405075",new Dictionary<string, float>{{"nl",49f},{"be",52f}});
			prijzen.Add("12405090",new Dictionary<string, float>{{"nl",79f},{"be",87f}});
			prijzen.Add("12405085",new Dictionary<string, float>{{"nl",84f},{"be",92f}});
			prijzen.Add("12406091",new Dictionary<string, float>{{"nl",59f},{"be",63f}});
			prijzen.Add("12406101",new Dictionary<string, float>{{"nl",69f},{"be",73f}});
			prijzen.Add("12406096",new Dictionary<string, float>{{"nl",69f},{"be",73f}});
			prijzen.Add("12406111",new Dictionary<string, float>{{"nl",89f},{"be",99f}});
			prijzen.Add("12406106",new Dictionary<string, float>{{"nl",119f},{"be",129f}});
			prijzen.Add("12405071",new Dictionary<string, float>{{"nl",54f},{"be",58f}});
			prijzen.Add("12405081",new Dictionary<string, float>{{"nl",64f},{"be",68f}});
			prijzen.Add("12405076",new Dictionary<string, float>{{"nl",64f},{"be",68f}});
			prijzen.Add("12405091",new Dictionary<string, float>{{"nl",84f},{"be",94f}});
			prijzen.Add("12405086",new Dictionary<string, float>{{"nl",99f},{"be",109f}});
			prijzen.Add("12406115",new Dictionary<string, float>{{"nl",89f},{"be",99f}});
			prijzen.Add("12406116",new Dictionary<string, float>{{"nl",99f},{"be",109f}});
			prijzen.Add("12405095",new Dictionary<string, float>{{"nl",89f},{"be",99f}});
			prijzen.Add("12405096",new Dictionary<string, float>{{"nl",99f},{"be",109f}});
			//hangsets
			prijzen.Add("12406146",new Dictionary<string, float>{{"nl",39.99f},{"be",44.99f}});
			prijzen.Add("12406145",new Dictionary<string, float>{{"nl",11.99f},{"be",12.99f}});
			prijzen.Add("12406135",new Dictionary<string, float>{{"nl",12.99f},{"be",14.99f}});
			prijzen.Add("12406136",new Dictionary<string, float>{{"nl",16.99f},{"be",18.99f}});
			prijzen.Add("12406137",new Dictionary<string, float>{{"nl",19.99f},{"be",21.99f}});
			prijzen.Add("12406140",new Dictionary<string, float>{{"nl",49.99f},{"be",54.99f}});
			prijzen.Add("12406142",new Dictionary<string, float>{{"nl",54.99f},{"be",59.99f}});
			prijzen.Add("12406141",new Dictionary<string, float>{{"nl",59.99f},{"be",64.99f}});
			prijzen.Add("12406130",new Dictionary<string, float>{{"nl",11.99f},{"be",12.99f}});
			prijzen.Add("12406131",new Dictionary<string, float>{{"nl",14.99f},{"be",16.99f}});
			prijzen.Add("12406132",new Dictionary<string, float>{{"nl",27.99f},{"be",30.99f}});
			prijzen.Add("12406133",new Dictionary<string, float>{{"nl",19.99f},{"be",24.99f}});
			prijzen.Add("12406150",new Dictionary<string, float>{{"nl",79.99f},{"be",89.99f}});
			prijzen.Add("12406155",new Dictionary<string, float>{{"nl",49.99f},{"be",54.99f}});
			prijzen.Add("12406156",new Dictionary<string, float>{{"nl",59.99f},{"be",64.99f}});
			prijzen.Add("12406157",new Dictionary<string, float>{{"nl",69.99f},{"be",74.99f}});


		}
		public override void Execute ()
		{
			// The loop only reads allParts. Its effect is the assignment to each part's prijs.
			foreach (KeyValuePair<string,IPartVO> kvp in partsManager.allParts) {
				part = kvp.Value;

				// A part without an article number cannot be looked up, so it goes straight to the
				// else branch.
				if(part.artikelnummer != null)
				{
					//zet prijs
					if(part.prijs > 0 && prijzen.ContainsKey(part.artikelnummer))
					{
						// currentRegionState must be a key of the inner dictionary. Any value
						// other than "nl" or "be" throws KeyNotFoundException and stops the loop,
						// leaving later parts with their old prices.
						part.prijs = prijzen[part.artikelnummer][stateManager.currentRegionState];
					}else
					{
						// The part is identified by id rather than article number, and it keeps
						// its existing prijs.
						Debug.LogError ("prijs ontbreekt in SetPriceCommand van: "+part.id);
					}
				}else
				{
					// Parts whose logic is "doNotList" or "virtual" may lack an article number
					// without an error. Every other such part is logged.
					if(part.logic != "doNotList" && part.logic != "virtual")
					{
						Debug.LogError ("artikelnummer ontbreekt van: "+part.id);
					}
				}
			}
		}
	}
}
