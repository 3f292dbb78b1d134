/*
 * Holds the data for one door, including its greep and sluiting parts and a positioning string.
 * Clone gives a copy with its own _3d and its own clones of greep and sluiting. SwitchKastdeur
 * fills a target door from this door's positioning and from the parent KastVO's chosen greep and
 * sluiting. It then removes the parts that the target's uitvoering does not take and returns a
 * clone.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class KastDeurVO : IPartVO, ISelectableVO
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
        public KastOnderdeelVO greep { get; set; }
        public KastOnderdeelVO sluiting { get; set; }
        /// <summary>
        /// Set to L or R by KastDeelVO.SetDeuren when one door is split into two.
        /// </summary>
        public string positioning { get; set; }
        public _3D _3d { get; set; }

        public KastDeurVO()
        {
			_3d = new _3D();
        }

        public IPartVO Clone()
        {
            KastDeurVO kastdeur = new KastDeurVO();

            kastdeur.key 			= key;
            kastdeur.id				= id;
            kastdeur.vo 			= vo;
            kastdeur.type			= type;
            kastdeur.parentCat		= parentCat;
            kastdeur.uitvoering		= uitvoering;
            kastdeur.logic 			= logic;
            kastdeur.famHeight		= famHeight;
            kastdeur.famWidth		= famWidth;
            kastdeur.positioning	= positioning;
            kastdeur.hoogte			= hoogte;
            kastdeur.breedte		= breedte;
            kastdeur.diepte			= diepte;
            kastdeur._3d 			= _3d.Clone();
            kastdeur.artikelnummer	= artikelnummer;
            kastdeur.aantalInSet	= aantalInSet;
            kastdeur.greep 			= greep;
            kastdeur.naamListView 	= naamListView;
            kastdeur.naamSelectorView	= naamSelectorView;
            kastdeur.naamBestelLijst	= naamBestelLijst;
            kastdeur.toelichting	= toelichting;
            kastdeur.prijs			= prijs;

            // Each indented if stands alone: the sluiting check runs whether or not greep is null.
            // A null greep or sluiting stays null in the copy.
            if(greep != null)
				kastdeur.greep 		= greep.Clone() as KastOnderdeelVO;
				if(sluiting != null)
				kastdeur.sluiting	= sluiting.Clone() as KastOnderdeelVO;
        	return kastdeur;
        }

        /// <summary>
        /// Looks up parts on a new PartsManager: greep by the kast's greepType key and sluiting by
        /// sluitingType.id. With uitvoering Geen both are cleared; with Spiegel/wit only greep is
        /// cleared. The target is changed in place and a clone of it is returned, so the caller
        /// ends up holding a different object from the one passed in.
        /// </summary>
        public KastDeurVO SwitchKastdeur(KastDeurVO _outputKastdeur, KastVO _parentKast)
        {
            PartsManager PM = new PartsManager();
            _outputKastdeur.positioning = positioning;
            _outputKastdeur.greep = _parentKast.greepType != null ? PM.allParts[_parentKast.greepType] as KastOnderdeelVO : null;
            _outputKastdeur.sluiting = _parentKast.sluitingType != null ? PM.allParts[_parentKast.sluitingType.id] as KastOnderdeelVO : null;

            if (_outputKastdeur.uitvoering == "Geen")
            {
                _outputKastdeur.greep       = null;
                _outputKastdeur.sluiting    = null;
            }
            else if(_outputKastdeur.uitvoering == "Spiegel/wit")
            {
                _outputKastdeur.greep = null;
            }
            return _outputKastdeur.Clone() as KastDeurVO;
        }
	}
}
