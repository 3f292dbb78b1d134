/*
 * Models one kastdeel: catalogue data, two door slots, and two sets of per-slot part arrays, each
 * ySlots long. Clone builds a copy with its own doors and arrays but shares the parts placed in
 * slots. SwitchKastdeel moves this kastdeel's contents onto another KastDeelVO in a fixed order:
 * slots first, then doors through SetDeuren, then the sluiting through SetSluiting. That order
 * matters because SetSluiting acts on the doors that SetDeuren has just placed.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class KastDeelVO : IPartVO, ISelectableVO
    {

        public string key { get; set; }
        public string id { get; set; }
        public string vo { get; set; }
        public string type { get; set; }
        public string parentCat { get; set; }
        public string uitvoering { get; set; }
        public string logic { get; set; }
        public float hoogte;
        public float breedte;
        public float diepte;
        public int famHeight { get; set; }
        public int famWidth { get; set; }
        public string artikelnummer { get; set; }
        public int aantalInSet { get; set; }
        public string naamListView { get; set; }
        public string naamSelectorView { get; set; }
        public string naamBestelLijst { get; set; }
        public string toelichting { get; set; }
        public float prijs { get; set; }

        /// <summary>
        /// Parallel arrays indexed by slot from 0 to ySlots-1; onderdelen and slotsLinks form one
        /// side, onderdelenrechts and slotsRechts the other.
        /// </summary>
        public KastOnderdeelVO[] onderdelen;
        public KastOnderdeelVO[] onderdelenrechts;
        public int[] slotsLinks;
        public int[] slotsRechts;

		/// <summary>
		/// Two door positions; SetDeuren clears index 1 when the receiving kastdeel has a famWidth
		/// below 100.
		/// </summary>
		public KastDeurVO[] deuren;
		public int ySlots;

        public _3D _3d { get; set; }

        public KastDeelVO()
        {
			// Every array below is sized from ySlots, so ySlots is set first. Changing it later
			// leaves the existing arrays at their old length until ClearParts or Clone rebuilds
			// them.
			ySlots = 69;
			deuren = new KastDeurVO[2];
			onderdelen = new KastOnderdeelVO[ySlots];
			onderdelenrechts = new KastOnderdeelVO[ySlots];
			slotsLinks = new int[ySlots];
			slotsRechts = new int[ySlots];
			_3d = new _3D();
		}


        /// <summary>
        /// Copies the scalar fields and clones _3d and each non-null door. Each door's positioning,
        /// greep and sluiting are assigned again after cloning, so the copy points at the same
        /// greep and sluiting objects as the original.
        /// </summary>
        public IPartVO Clone()
        {
            KastDeelVO k = new KastDeelVO();

            k.key 				= key;
            k.id 				= id;
            k.vo 				= vo;
            k.type				= type;
            k.parentCat			= parentCat;
            k.uitvoering 		= uitvoering;
            k.logic 			= logic;
            k.famHeight			= famHeight;
            k.famWidth 			= famWidth;
            k.artikelnummer		= artikelnummer;
            k.aantalInSet		= aantalInSet;
            k.naamListView 		= naamListView;
            k.naamSelectorView	= naamSelectorView;
            k.naamBestelLijst		= naamBestelLijst;
            k.toelichting 		= toelichting;
            k.prijs 			= prijs;
			k.ySlots			= ySlots;
			k.hoogte			= hoogte;
			k.breedte			= breedte;
			k.diepte			= diepte;
            k._3d 				= _3d.Clone();

			for(int i = 0; i < deuren.Length; i++ )
			{
				if(deuren[i] != null)
				{
					k.deuren[i] 			= deuren[i].Clone() as KastDeurVO;
					k.deuren[i].positioning = deuren[i].positioning;
					k.deuren[i].greep 		= deuren[i].greep;
					k.deuren[i].sluiting 	= deuren[i].sluiting;
				}
			}

			for(int i = 0; i < onderdelen.Length; i++)
			{
				if(onderdelen[i] != null)
				{
					k.onderdelen[i] = onderdelen[i];
				}
				if(onderdelenrechts[i] != null)
				{
					k.onderdelenrechts[i] = onderdelenrechts[i];
				}
			}

			// Rebuilds the slot arrays at ySlots length and fills them with Array.Copy. Because
			// k.ySlots was just set to ySlots, n equals ySlots, for example 69 entries each.
			// Array.Copy copies references, so the parts in slots stay shared between the original
			// and the copy.
			k.onderdelen 		= new KastOnderdeelVO[ySlots];
			k.onderdelenrechts 	= new KastOnderdeelVO[ySlots];
			k.slotsLinks 		= new int[ySlots];
			k.slotsRechts 		= new int[ySlots];

			int n = Mathf.Min(ySlots,  k.ySlots);
			System.Array.Copy(onderdelen, 0, k.onderdelen, 0, n);
			System.Array.Copy(onderdelenrechts, 0, k.onderdelenrechts, 0, n);
			System.Array.Copy(slotsLinks, 0, k.slotsLinks, 0, n);
			System.Array.Copy(slotsRechts, 0, k.slotsRechts, 0, n);

            return k;
        }
        
        /// <summary>
        /// Changes the given output in place and returns it. Slot arrays are copied up to the
        /// shorter length: copying 69 slots into an output of 40 copies entries 0 to 39 and drops
        /// 40 to 68.
        /// </summary>
        public KastDeelVO SwitchKastdeel(KastDeelVO _outputKastdeel, IPartVO sluiting)
        {  
			int n = Mathf.Min(ySlots,  _outputKastdeel.ySlots);
			System.Array.Copy(onderdelen, 0, _outputKastdeel.onderdelen, 0, n);
			System.Array.Copy(onderdelenrechts, 0, _outputKastdeel.onderdelenrechts, 0, n);
			System.Array.Copy(slotsLinks, 0, _outputKastdeel.slotsLinks, 0, n);
			System.Array.Copy(slotsRechts, 0, _outputKastdeel.slotsRechts, 0, n);

			// The last slot is carried over on its own so it still reaches the output's last slot
			// when the lengths differ; with 69 slots into 40, entry 68 goes to index 39.
			if(onderdelen[onderdelen.Length-1] != null)
			{
				_outputKastdeel.onderdelen[_outputKastdeel.onderdelen.Length-1] = onderdelen[onderdelen.Length-1];
			}

			_outputKastdeel = SetDeuren(this ,_outputKastdeel);
			_outputKastdeel = SetSluiting(_outputKastdeel, sluiting);

            return _outputKastdeel;
        }

        /// <summary>
        /// A kastdeel of type hoek gets no sluiting on any door. Any other type gets the given part
        /// on every existing door, all sharing one instance. A part that is not a KastOnderdeelVO
        /// becomes null through the as cast.
        /// </summary>
        private KastDeelVO SetSluiting(KastDeelVO kastdeel, IPartVO sluiting)
        {
            if (kastdeel.type == "hoek")
            {
                foreach ( KastDeurVO d in kastdeel.deuren )
                {
                    if (d != null && d.sluiting != null)
                        d.sluiting = null;
                }
            }
            else
            {
                foreach (KastDeurVO d in kastdeel.deuren)
                {
                    if (d != null)
                        d.sluiting = sluiting as KastOnderdeelVO;
                }
            }
            return kastdeel;
        }

        /// <summary>
        /// Replaces the four slot arrays with empty ones of the current ySlots length and returns
        /// this for chaining; the doors are kept.
        /// </summary>
        public KastDeelVO ClearParts()
        {
        	onderdelen 		= new KastOnderdeelVO[ySlots];
			onderdelenrechts 	= new KastOnderdeelVO[ySlots];
			slotsLinks 		= new int[ySlots];
			slotsRechts 	= new int[ySlots];
			return this;
        }

        /// <summary>
        /// Each non-null input door replaces the output's door at the same index, and output doors
        /// where the input has none are kept.
        /// </summary>
        private KastDeelVO SetDeuren(KastDeelVO inputKastdeel, KastDeelVO outputKastdeel)
        {
            for (int i = 0; i < inputKastdeel.deuren.Length; i++)
            {
                if (inputKastdeel.deuren[i] != null)
                {
					outputKastdeel.deuren[i] 			= inputKastdeel.deuren[i].Clone() as KastDeurVO;
					outputKastdeel.deuren[i].positioning = inputKastdeel.deuren[i].positioning;
					outputKastdeel.deuren[i].greep 		= inputKastdeel.deuren[i].greep;
					outputKastdeel.deuren[i].sluiting 	= inputKastdeel.deuren[i].sluiting;
                }
            }
            // A narrow output, such as famWidth 50, keeps only door 0. Going from a narrow input
            // to a wide output, such as 50 to 100, door 0 becomes R and a clone of it set to L
            // fills index 1. When both are 100 or more, the doors stay as copied.
            if (outputKastdeel.famWidth < 100)
            {
                outputKastdeel.deuren[1] = null;
            }
            else if (inputKastdeel.famWidth < 100)
            {
                if(outputKastdeel.deuren[0] != null)
                {
                	outputKastdeel.deuren[0].positioning = "R";
                }
                
				if(outputKastdeel.deuren[0] != null)
				{
					outputKastdeel.deuren[1] = outputKastdeel.deuren[0].Clone () as KastDeurVO;
					outputKastdeel.deuren[1].positioning = "L";
				}
            }
			return outputKastdeel;
        }
	}
}
