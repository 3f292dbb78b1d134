/*
 * Draws the cabinet parts list and the price totals with Unity's immediate-mode GUI. The mediator
 * hands over the rows, total price and fixed labels through UpdateKastList. OnGUI then lays the
 * rows out inside a scroll view whose screen area is taken each frame from scene Transforms
 * projected through Cam. Update rescales the fonts against the xRes by yRes reference, and a row's
 * edit button sends that row's EditVO back to the mediator as EDIT_CLICKED. Flags set by the
 * mediator decide which parts get drawn.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
	public class KastListView : View
	{
		[Inject] public IEventDispatcher dispatcher { get; set; }
		
		/*====================================================================*/
		// EVENTS (For mediator)
		/*====================================================================*/
		public const string EDIT_CLICKED = "EDIT_CLICKED";
		
		public float speed = 0.1f;
		
		public Vector2 touchDeltaPosition;
		
		public Vector2 scrollPos = Vector2.zero;
		
		//reference to camera
		public Camera Cam;
		
		//dimenstions object
		public Transform topR;
		public Transform topL;
		public Transform botR;
		public Transform botL;
		public Transform prijs;
		public Transform totaal;
		
		public Rect dimensions;
		
		/// <summary>
		/// isEnabled gates all drawing, isActive the list, editEnabled the edit buttons and
		/// priceEnabled the totals block.
		/// </summary>
		public bool isActive;
		public bool isEnabled;
		public bool editEnabled;
		public bool priceEnabled;
		
		public Texture2D shades;
		
		// styling
		public GUISkin skin;
		public GUIStyle buttonStyle;
		public GUIStyle frameStyle;
		public GUIStyle tekstStyle;
		public GUIStyle prijsStyle;
		public GUIStyle totaalPrijs;
		public GUIStyle headerStyle;
		public GUIStyle hiLiteStyle;
		public GUIStyle empty_hiLiteStyle;
		
		/// <summary>
		/// References to the mediator's own collections, so they change whenever the mediator
		/// rebuilds.
		/// </summary>
		private List<ListItemVO> _listItemsToDraw;
		private decimal _totalPriceToDraw;
		private Dictionary<string, ITranslatable> _fixedItemsToDraw;
		
		// fixed size table properties:
		private float INNER_SCROLLBOX_WIDTH = 300;
		/// <summary>
		/// Content height of the scroll view, recomputed in UpdateKastList from the row count.
		/// </summary>
		private float INNER_SCROLLBOX_HEIGHT = 384;
		private float ITEM_WIDTH = 319;
		private float ITEM_HEIGHT = 48;
		private float INDENT = 20;
		private float SCROLLBAR_WIDTH = 19;
		private float TAXTEXT_WIDTH = 319;
		private float TAXTEXT_HEIGHT = 40;
		private float TOTALPRICE_WIDTH = 140;
		private float TOTALPRICE_HEIGHT = 40;
		
		/// <summary>
		/// Left at 0, so the scroll content starts at its origin.
		/// </summary>
		private float INNER_SCROLLBOX_X;
		private float INNER_SCROLLBOX_Y;
		
		// Variable font resizing properties:
		public float xRes = 960;
		public float yRes = 540;
		public Vector2 temptouchpos;

		#region Font-Size Variables
		/// <summary>
		/// Reference resolution divided by screen size, set in Update; GUI sizes are divided by
		/// these to grow on larger screens.
		/// </summary>
		private float xScale;
		private float yScale;

		private int TEKSTSTYLE_FONTSIZE = 11;
		private int PRIJSSTYLE_FONTSIZE = 12;
		private int TOTALSTYLE_FONTSIZE = 32;
		private int HEADERSTYLE_FONTSIZE = 12;
		#endregion
	
		public void init ()
		{
		}
		
		/// <summary>
		/// Stores the data to draw and sizes the scroll content. Rows overlap by one pixel, so 5
		/// rows need 5 x 47 + 1 = 236 units.
		/// </summary>
		public void UpdateKastList(List<ListItemVO> listItems, decimal totalPrice, Dictionary<string, ITranslatable> fixedItems)
		{
			_listItemsToDraw = listItems;
			_totalPriceToDraw = totalPrice;
			_fixedItemsToDraw = fixedItems;
			
			INNER_SCROLLBOX_HEIGHT = _listItemsToDraw.Count * (ITEM_HEIGHT-1) + 1;
		}
		
		public void OnGUI()
		{

			if (!isEnabled)
			{
				return;
			}
			GUI.skin = skin;



			Vector3 dr = Cam.WorldToScreenPoint(topR.position);
			Vector3 dl = Cam.WorldToScreenPoint(topL.position);
			Vector3 bl = Cam.WorldToScreenPoint(botL.position);
			Vector3 pr = Cam.WorldToScreenPoint(prijs.position);
			Vector3 tot = Cam.WorldToScreenPoint(totaal.position);

			// The list area runs from topR across to topL horizontally and from topL to botL
			// vertically, in screen coordinates.
			dimensions = new Rect(dr.x, dr.y, dl.x - dr.x, bl.y - dl.y);

			string lineText;
			if (isActive)
			{

				// A touch drag scrolls only when the touch is right of the list area's x origin;
				// with speed 0.1, a 40-pixel drag moves scrollPos.y by 2.
				if (Input.touchCount > 0)
				{
					Touch touch = Input.GetTouch(0);    
					
					if (touch.phase == TouchPhase.Moved)
					{
						touchDeltaPosition = Input.GetTouch(0).deltaPosition;
						temptouchpos = Input.GetTouch(0).position;
						
						if (temptouchpos.x > dr.x)
						{
							scrollPos.y += touchDeltaPosition.y * (speed / 2);
						}
					}
				}
				
				scrollPos = GUI.BeginScrollView(
					new Rect(dimensions),
					scrollPos,
					new Rect(INNER_SCROLLBOX_X/xScale, INNER_SCROLLBOX_Y/yScale, INNER_SCROLLBOX_WIDTH/xScale - 10, INNER_SCROLLBOX_HEIGHT/yScale)
				);
				
				float yPos = 0;
				
				// DRAW LINES:
				ListItemVO listItemVO;
				float xPos;
				GUIStyle useTextStyle;
				for(int i = 0; i < _listItemsToDraw.Count; i++)
				{
					listItemVO = _listItemsToDraw[i];
					
					xPos = INDENT;
					// Row i starts at (ITEM_HEIGHT-1) x i, the same one-pixel overlap used for the
					// content height.
					yPos = (ITEM_HEIGHT-1)*i;

					
					// Group leaders draw a box covering themselves and their indented rows,
					// highlighted when the mediator marked them active.
					if ( ! listItemVO.indent )
					{
						// get group height:
						float groupHeight = (listItemVO.nrGroupItems * (ITEM_HEIGHT-1));
						GUIStyle useBoxStyle = ( listItemVO.highlight ) ? hiLiteStyle : empty_hiLiteStyle;
						GUI.Box(
							new Rect(0/xScale, yPos/yScale, ITEM_WIDTH/xScale - SCROLLBAR_WIDTH, groupHeight/yScale),
							string.Empty,
							useBoxStyle
						);
					}
					if ( listItemVO.editVO != null && editEnabled )
					{
						if ( GUI.Button(new Rect( 256/xScale, yPos/yScale, 48/xScale, ITEM_HEIGHT/yScale), string.Empty, buttonStyle) )
						{
							onListEditButtonClicked(listItemVO.editVO);
						}
					}
					GUI.Box(
						new Rect(0/xScale, yPos/yScale, ITEM_WIDTH/xScale - SCROLLBAR_WIDTH, ITEM_HEIGHT/yScale),
						string.Empty,
						frameStyle
					);

					// Item Name:
					lineText = listItemVO.naamListViewText.label.ToUpper();
					
					useTextStyle = ( listItemVO.indent ) ? tekstStyle : headerStyle;
					
					GUI.Label(
						new Rect(xPos/xScale, yPos/yScale+1, ITEM_WIDTH/xScale - SCROLLBAR_WIDTH - 68, (ITEM_HEIGHT/3 - 2)/yScale),
						lineText,
						useTextStyle
					);
					
					// Item Toelichting:
					lineText = listItemVO.toelichtingText.label;
					// Regular rows sold in sets append their place in the set, such as (1/2);
					// special rows instead lead with their set count, such as 2 x.
					if ( listItemVO.showAantal && listItemVO.aantalInSet > 1 ) // standard (e.g. draaideur) item has aantal 1.
					{
						lineText += " (" + listItemVO.nrInSet + "/" + listItemVO.aantalInSet + ")";
					}
					else if ( listItemVO.special )
					{
						lineText = lineText.Insert( 0, listItemVO.aantalSets.ToString() + " x " );
					}
					
					GUI.Label(
						new Rect(xPos/xScale, (yPos+14)/yScale, ITEM_WIDTH/xScale - SCROLLBAR_WIDTH - 68, ITEM_HEIGHT/yScale),
						lineText,
						tekstStyle
					);
					
					// Only the first row of each set shows a price; special rows show sets times
					// unit price, with the subtotal at the right.
					if ( listItemVO.showPrijs )
					{
						// Item Prijs:
						lineText = _fixedItemsToDraw[ "prijs" ].label.ToUpper() + ": ";
						if ( listItemVO.special )
						{
							lineText += listItemVO.aantalSets.ToString() + " x €" + listItemVO.prijs.ToString() + " = ";
						}
						
						GUI.Label(
							new Rect(xPos/xScale, (yPos+28)/yScale, ITEM_WIDTH/xScale - SCROLLBAR_WIDTH, ITEM_HEIGHT/yScale),
							lineText,
							prijsStyle
						);
						
						// Item totaal price for reoccuring item (e.g. greep):
						if ( listItemVO.special )
						{
							lineText = "€" + listItemVO.subPrijs;
						}
						else // regular items
						{
							lineText = "€" + listItemVO.prijs;	
						}
						
						GUI.Label(
							new Rect(186/xScale, (yPos+28)/yScale, ITEM_WIDTH/xScale - SCROLLBAR_WIDTH, ITEM_HEIGHT/yScale),
							lineText,
							prijsStyle
						);
					}
				}
				
				
				GUI.EndScrollView();
				
			}

			
			// The totals block is drawn even when the list itself is inactive.
			if ( priceEnabled )
			{
				// TAX TEXT:
				lineText = _fixedItemsToDraw[ "prijsTotaal" ].label.ToUpper() + "\n" + _fixedItemsToDraw[ "prijsBTW" ].label;
				
				GUI.Box(
					new Rect(tot.x, tot.y, TAXTEXT_WIDTH/xScale, TAXTEXT_HEIGHT/yScale),
					lineText,
					tekstStyle
				);
				
				// TOTAL PRICE:
				lineText = "€" + _totalPriceToDraw;
				
				GUI.Box(
					new Rect(pr.x, pr.y, TOTALPRICE_WIDTH/xScale, TOTALPRICE_HEIGHT/yScale),
					lineText,
					totaalPrijs
				);
			}
		} // end OnGUI
		
		private void onListEditButtonClicked( EditVO editVO )
		{
			dispatcher.Dispatch( EDIT_CLICKED , editVO);
		}

		/// <summary>
		/// Font sizes scale by the average of the two ratios: on a 1920 x 1080 screen both ratios
		/// are 0.5, so the 11-point text style becomes 22.
		/// </summary>
		void Update()
		{
			xScale = xRes / Screen.width;
			yScale = yRes / Screen.height;
			float newsize;

			newsize = TEKSTSTYLE_FONTSIZE / ((xScale + yScale) / 2.0f);
			tekstStyle.fontSize = (int)newsize;

			newsize = PRIJSSTYLE_FONTSIZE / ((xScale + yScale) / 2.0f);
			prijsStyle.fontSize = (int)newsize;

			newsize = TOTALSTYLE_FONTSIZE / ((xScale + yScale) / 2.0f);
			totaalPrijs.fontSize = (int)newsize;

			newsize = HEADERSTYLE_FONTSIZE / ((xScale + yScale) / 2.0f);
			headerStyle.fontSize = (int)newsize;
		}
	}
}
