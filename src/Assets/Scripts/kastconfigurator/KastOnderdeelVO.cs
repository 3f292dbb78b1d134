/*
 * Holds the catalogue data for one part that fills slots in a kastdeel or serves as a door's greep
 * or sluiting, plus its own xSlots and ySlots counts. Clone copies every field one to one, cloning
 * _3d through its own Clone; the other fields are strings or values.
 */
using UnityEngine;

namespace kastconfigurator
{	
    public class KastOnderdeelVO : IPartVO, ISelectableVO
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
        public string naamSelectorView{ get; set; }
        public string naamBestelLijst { get; set; }
        public string toelichting { get; set; }
        public float prijs { get; set; }
        /// <summary>
        /// Separate from KastDeelVO.ySlots; these per-part counts are carried over by Clone.
        /// </summary>
        public int xSlots;
        public int ySlots;
        public _3D _3d { get; set; }

        #region CONSTRUCTORS
        public KastOnderdeelVO()
        {
            _3d = new _3D();
        }
       #endregion CONSTRUCTORS

        /// <summary>
        /// Returns a new object with equal field values; strings are immutable, so changing the
        /// copy leaves the original untouched.
        /// </summary>
        public IPartVO Clone()
        {
            KastOnderdeelVO k = new KastOnderdeelVO();
            k.key 			= key;
            k.id 			= id;
            k.vo 			= vo;
            k.type			= type;
            k.parentCat		= parentCat;
            k.uitvoering 	= uitvoering;
            k.logic 		= logic;
            k.famWidth 		= famWidth;
            k.famHeight		= famHeight;
            k.artikelnummer	= artikelnummer;
            k.aantalInSet	= aantalInSet;
            k.naamListView 	= naamListView;
            k.naamSelectorView	= naamSelectorView;
            k.naamBestelLijst	= naamBestelLijst;
            k.toelichting 	= toelichting;
            k.prijs 		= prijs;
            k.hoogte		= hoogte;
            k.breedte		= breedte;
            k.diepte		= diepte;
            k._3d 			= _3d.Clone();
            k.xSlots 		= xSlots;
            k.ySlots		= ySlots;
            return k;
        }
        
    }
}
