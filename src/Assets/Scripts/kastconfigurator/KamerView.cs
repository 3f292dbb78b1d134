using UnityEngine;

namespace kastconfigurator
{
	public class KamerView : MonoBehaviour
	{
		public CentreerKastInView kastdiepte;
		public Transform Kamer;
		public Transform muur_achter;
		public Transform muur_rechts;
		public Transform muur_links;
		public bool mlinks;
		public bool mrechts;
		
		float diepte;
		float offSet_l;
		float offSet_r;
		public Vector2 angle = new Vector2(0,0);
		float wallanimoffset = -100;
		float muur_ypos = -19.9f;

		// Use this for initialization
		void Start ()
		{
		}
		
		// Update is called once per frame
		void Update ()
		{
			diepte = kastdiepte.TkastDepth; // let op aanpassen in shader in SlidingDoorRight & Left
			float rechts,links;
			float kastwidth = kastdiepte.TkastWidth + 20;
			float XPOS = Kamer.localPosition.x;
			
			
			// kastwidth already includes 20, so this branch covers TkastWidth up to 373.
			if (kastwidth <= 393) // als kast kleiner is dan muur;
			{
				links  	= -XPOS * 10 + 20; 		// aansluiten hoek (10=1m, -HALF-20 = deur aansluiten)
				rechts  = -XPOS * 10 - 20; 		// aansluiten hoek (10=1m, +HALF+20 = deur aansluiten)
			}
			else															// grotere kasten, gaten opvullen.
			{
				// Example: TkastWidth 500 gives kastwidth 520, so with XPOS 0 the walls sit at +26
				// and -26.
				links  	= -XPOS * 10 + ((kastwidth/2)/10); 	// aansluiten hoek leek bij liggende kasten
				rechts  = -XPOS * 10 - ((kastwidth/2)/10);
			}
			
			angle = new Vector2(0, 0); // gecorrigeerde verschuiving hoek
			muur_rechts.localPosition	 	= new Vector3(-angle.x+rechts+offSet_r,muur_ypos);
			muur_links.localPosition		= new Vector3(angle.x+links-offSet_l,muur_ypos);
			// The back wall is centred on half the cabinet width, 26 units behind its depth, all
			// divided by 10 into scene units.
			muur_achter.localPosition		= new Vector3(-kastdiepte.TkastWidth/2/10,muur_ypos,(-diepte-26)/10);
			
			// Offsets are eased after positioning, so their change shows one frame later.
			walls();
		}
		
		void walls()
		{
			if(mlinks ==true)
			{
				// Frame-rate-dependent easing toward -100; Lerp clamps t, so deltaTime above 1/6 s
				// snaps straight there.
				offSet_l = Mathf.Lerp(offSet_l,wallanimoffset,Time.deltaTime*6);
			}
			else
			{
				offSet_l = Mathf.Lerp(offSet_l,0,Time.deltaTime*6);
			}
			if(mrechts ==true)
			{
				offSet_r = Mathf.Lerp(offSet_r,wallanimoffset,Time.deltaTime*6);
			}
			else
			{
				offSet_r = Mathf.Lerp(offSet_r,0,Time.deltaTime*6);
			}
		}
	}
}
