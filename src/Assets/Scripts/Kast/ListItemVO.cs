/*
 * Plain data for one list row: the mediator fills in names, price, set counting and grouping, and
 * the view only reads these fields to draw the row.
 */
namespace kastconfigurator
{
	public class ListItemVO
	{
		public string id;
		public TranslatableItemVO naamListViewText;
		public TranslatableItemVO toelichtingText;
		public TranslatableItemVO prijsText;
		public decimal prijs;
		public bool showPrijs;
		public bool indent;
		public EditVO editVO;
		public int aantalInSet;
		public int nrInSet;
		public bool showAantal;
		public bool highlight;
		public int nrGroupItems;
		public bool special;
		public int aantalSets;
		public decimal subPrijs;
		
		public ListItemVO()
		{
		}
	}
}
