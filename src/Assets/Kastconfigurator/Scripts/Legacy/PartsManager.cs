/*
 * Holds a hard-coded in-memory catalogue of cabinet carcasses, doors, handles, fittings and
 * interior items, and answers lookups against it. The constructor fills allParts once, keyed by
 * each entry's id string, and no method in this class adds or removes entries after that.
 * getPartById finds an entry by that exact key; getPartByProperties and getPartByProperties2 scan
 * the stored values and compare the vo, type, famHeight, famWidth and uitvoering fields. Every
 * successful lookup returns the entry's Clone() result rather than the reference held in the
 * dictionary. selectedPart is only stored here and never read.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Linq;


namespace kastconfigurator
{
    /// <summary>
    /// The catalogue lives entirely in constructor code. Adding a product means adding another
    /// block with an id that is not yet used, because Dictionary.Add throws ArgumentException on a
    /// duplicate key, and that would abort construction of the whole manager.
    /// </summary>
    public class PartsManager : IPartsManager
    {
        /// <summary>
        /// Builds every entry in one pass, reusing one local variable per category. Each block
        /// creates a fresh VO, sets its fields, then adds it. The fresh instance before each block
        /// matters: reusing the previous object would store the same reference under several ids,
        /// and later field assignments would overwrite entries that were already added.
        /// </summary>
        public PartsManager()
        {
            // The dictionary must exist before the first Add below. Keys are the id field, not the
            // key field. String keys compare case-sensitively by default, so "Ombouw_200_50" and
            // "ombouw_200_50" would count as different parts.
            this.allParts = new Dictionary<string, IPartVO>();
			
			// ombouw 230cm hoog
			KastDeelVO kast = new KastDeelVO();
            // The key field is only stored; nothing in this class reads it. Lookups go through id
            // (the dictionary key) or through the property fields.
            kast.key = "ombouw50";
			kast.id = "stock_kast_ombouw_50";
			kast.vo = "KastDeel";
			kast.type = "ombouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            // famHeight and famWidth are the values that the property lookups compare. Here
            // famHeight 230 sits next to hoogte 2300 and famWidth 50 next to breedte 505, so the
            // family numbers are coarse groupings rather than exact sizes.
            kast.famHeight = 230;
            kast.famWidth = 50;
            
            // hoogte, breedte and diepte are kept apart from the _3d sizes set further down, and
            // the two sets differ. This entry has hoogte 2300 against _3d.height 2294, and breedte
            // 505 against _3d.width 504.
            kast.hoogte = 2300;
            kast.breedte = 505;
            kast.diepte = 595;
            // The 230 cabinets use 69 slots and the 200 cabinets use 60. Since 2300 / 69 ≈ 33.3
            // and 2000 / 60 ≈ 33.3, both heights divide into slots of the same pitch.
            kast.ySlots = 69;

            // Every selectable carcass has a set size of one. Only some handles, fittings and
            // shelves below use 2.
            kast.aantalInSet = 1;

			// The _3d block holds the model size, separate from the catalogue dimensions above. It
			// must be filled in for each entry, because a new VO starts with whatever defaults its
			// class gives.
			kast._3d.width = 504;
			kast._3d.height = 2294;
			kast._3d.depth = 595;
            
			// prijs is a float. Whole prices like 59.00f are exact, while values such as 7.99f
			// further down are held as the nearest binary float.
			kast.prijs = 59.00f;
			kast.artikelnummer = "12406000";
            
			// If this id were already present, Add would throw here and stop every later block
			// from being added.
			this.allParts.Add(kast.id, kast);
			
			// A new instance is created before the fields are overwritten, so the ombouw50 entry
			// already in the dictionary stays unchanged.
			kast = new KastDeelVO();
            kast.key = "ombouw75";
			kast.id = "stock_kast_ombouw_75";
			kast.vo = "KastDeel";
			kast.type = "ombouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 75;
            kast.hoogte = 2300;
            kast.breedte = 750;
            kast.diepte = 595;
            kast.ySlots = 69;

            kast.aantalInSet = 1;
			
			kast._3d.width = 747;
			kast._3d.height = 2294;
			kast._3d.depth = 595;
			
			// The 75 ombouw differs from the 50 ombouw in famWidth, breedte (750 against 505),
			// _3d.width (747 against 504), prijs and artikelnummer. Its heights, depth and slots
			// are the same.
			kast.prijs = 64.00f;
			kast.artikelnummer = "12406005";
			
            
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "ombouw100";
			kast.id = "stock_kast_ombouw_100";
			kast.vo = "KastDeel";
			kast.type = "ombouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 100;
            kast.hoogte = 2300;
            kast.breedte = 990;
            kast.diepte = 595;
            kast.ySlots = 69;

            kast.aantalInSet = 1;
			
			// For the 100 family, _3d.width equals breedte (990 and 990), unlike the 50 and 75
			// families, where the model is 1 and 3 narrower.
			kast._3d.width =  990;
			kast._3d.height = 2294;
			kast._3d.depth = 595;
			
			kast.prijs = 69.00f;
			kast.artikelnummer = "12406010";
            
			this.allParts.Add(kast.id, kast);
            
			
			// The 200-high family uses ids of the form "Ombouw_200_50" instead of the stock_
			// prefix of the 230 family. getPartById needs the exact string, so these ids cannot be
			// built from the 230 ids.
			kast = new KastDeelVO();
            kast.key = "ombouw50_200";
			kast.id = "Ombouw_200_50";
			kast.vo = "KastDeel";
			kast.type = "ombouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 50;
            kast.hoogte = 2000;
            kast.breedte = 505;
            kast.diepte = 595;
            // With 60 slots, this height keeps the ≈33.3 pitch of the 230 entries (2000 / 60).
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width = 504;
			// In the 230 family the model height 2294 is lower than hoogte 2300. In the 200 family
			// the model height 2006 is higher than hoogte 2000.
			kast._3d.height = 2006;
			kast._3d.depth = 595;
			
			kast.prijs = 56.00f;
			kast.artikelnummer = "12405010";
			
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "ombouw75_200";
			kast.id = "Ombouw_200_75";
			kast.vo = "KastDeel";
			kast.type = "ombouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 75;
            kast.hoogte = 2000;
            kast.breedte = 750;
            kast.diepte = 595;
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width = 747;
			kast._3d.height = 2006;
			kast._3d.depth = 595;
			
			kast.prijs = 60.00f;
			kast.artikelnummer = "12405015";
			
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "ombouw100_200";
			kast.id = "Ombouw_200_100";
			kast.vo = "KastDeel";
			kast.type = "ombouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 100;
            kast.hoogte = 2000;
            kast.breedte = 990;
            kast.diepte = 595;
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width =  990;
			kast._3d.height = 2006;
			kast._3d.depth = 595;
			
			kast.prijs = 66.00f;
			kast.artikelnummer = "12405020";
			
			
			this.allParts.Add(kast.id, kast);
            
			
			// The aanbouw entries repeat the ombouw famHeight and famWidth values, so the property
			// lookups can tell the two apart only through type. Each one is 15 narrower in breedte
			// than the ombouw of the same famWidth: 505 to 490, 750 to 735, and 990 to 975.
			kast = new KastDeelVO();
            kast.key = "aanbouw50";
			kast.id = "stock_kast_aanbouw_50";
			kast.vo = "KastDeel";
			kast.type = "aanbouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 50;
            kast.hoogte = 2300;
            kast.breedte = 490;
            kast.diepte = 595;
            kast.ySlots = 69;

            kast.aantalInSet = 1; 
			
			// The model widths show a similar step: the ombouw 504, 747 and 990 become 486, 729
			// and 972 here, which is 18 narrower in each family.
			kast._3d.width = 486;
			kast._3d.height = 2294 ;
			kast._3d.depth = 595;
			
			kast.prijs = 54.00f;
			kast.artikelnummer = "12406001";
			
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "aanbouw75";
			kast.id = "stock_kast_aanbouw_75";
			kast.vo = "KastDeel";
			kast.type = "aanbouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 75;
            kast.hoogte = 2300;
            kast.breedte = 735;
            kast.diepte = 595;
            kast.ySlots = 69;

            kast.aantalInSet = 1; 
			
			kast._3d.width = 729;
			kast._3d.height = 2294;
			kast._3d.depth = 595;
			
			kast.prijs = 59.00f;
			kast.artikelnummer = "12406006";
			
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "aanbouw100";
			kast.id = "stock_kast_aanbouw_100";
			kast.vo = "KastDeel";
			kast.type = "aanbouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 100;
            kast.hoogte = 2300;
            kast.breedte = 975;
            kast.diepte = 595;
            kast.ySlots = 69;

            kast.aantalInSet = 1;
			
			kast._3d.width = 972;
			kast._3d.height = 2294;
			kast._3d.depth = 595;
			
			kast.prijs = 64.00f;
			kast.artikelnummer = "12406011";
			
			this.allParts.Add(kast.id, kast);
			
			// These 200-high aanbouw ids follow the "Aanbouw_200_<width>" pattern, matching the
			// capitalised 200-high ombouw ids rather than the stock_ ones.
			kast = new KastDeelVO();
            kast.key = "aanbouw50_200";
			kast.id = "Aanbouw_200_50";
			kast.vo = "KastDeel";
			kast.type = "aanbouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 50;
            kast.hoogte = 2000;
            kast.breedte = 490;
            kast.diepte = 595;
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width = 486;
			kast._3d.height = 2006;
			kast._3d.depth = 595;
			
			kast.prijs = 49.00f;
			kast.artikelnummer = "12405011";
			
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "aanbouw75_200";
			kast.id = "Aanbouw_200_75";
			kast.vo = "KastDeel";
			kast.type = "aanbouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 75;
            kast.hoogte = 2000;
            kast.breedte = 735;
            kast.diepte = 595;
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width = 729;
			kast._3d.height = 2006;
			kast._3d.depth = 595;
			
			kast.prijs = 56.00f;
			kast.artikelnummer = "12405016";
			
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "aanbouw100_200";
			kast.id = "Aanbouw_200_100";
			kast.vo = "KastDeel";
			kast.type = "aanbouw";
			kast.uitvoering = "wit";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 100;
            kast.hoogte = 2000;
            kast.breedte = 975;
            kast.diepte = 595;
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width = 972;
			kast._3d.height = 2006;
			kast._3d.depth = 595;
			
			kast.prijs = 60.00f;
			kast.artikelnummer = "12405021";
            
			this.allParts.Add(kast.id, kast);
			
			// The corner cabinet uses famWidth 68, which is none of the 50, 75 and 100 widths used
			// elsewhere. Its breedte and diepte are both 705, so it is square in plan. A lookup
			// for a corner therefore needs famWidth 68, for example ("KastDeel", "hoek", 200, 68,
			// "wit"), which yields HoekKast_200.
			kast = new KastDeelVO();
            kast.key = "hoek200";
			kast.id = "HoekKast_200";
			kast.vo = "KastDeel";
			kast.type = "hoek";
			kast.uitvoering = "wit";
            // logic is stored as a plain string, and this class never reads it. Values such as
            // "doNotSelect", "virtual", "autoMirror", "doNotList", "autoFit", "fitInBigger" and
            // "autoShrink" take effect only in the code that reads them.
            kast.logic = "doNotSelect";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 68;
            kast.hoogte = 2000;
            kast.breedte = 705;
            kast.diepte = 705;
            kast.ySlots = 60;

            kast.aantalInSet = 1;
			
			kast._3d.width = 705;
			kast._3d.height = 2006;
			kast._3d.depth = 705;
			
			// The two "hoek" corner entries are the only blocks in this constructor that set
			// _3d.rotation, to (0, 90, 0). Every other entry keeps the rotation its class starts
			// with.
			kast._3d.rotation = new Vector3(0, 90, 0);
			
			kast.prijs = 140.00f;
			kast.artikelnummer = "12405025";
            
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "hoek230";
			kast.id = "HoekKast_230";
			kast.vo = "KastDeel";
			kast.type = "hoek";
			kast.uitvoering = "wit";
            kast.logic = "doNotSelect";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 68;
            kast.hoogte = 2300;
            kast.breedte = 705;
            kast.diepte = 705;
            kast.ySlots = 69;

            kast.aantalInSet = 1;
			
			kast._3d.width = 705;
			kast._3d.height = 2294;
			kast._3d.depth = 705;
			
			kast._3d.rotation = new Vector3(0, 90, 0);
			
			kast.prijs = 150.00f;
			kast.artikelnummer = "12406015";
            
			this.allParts.Add(kast.id, kast);
			
			// The left and right corner entries set only identity, type, logic, parentCat and the
			// family numbers. Dimensions, slots, _3d, prijs, artikelnummer and uitvoering keep
			// their class defaults. A getPartByProperties call that passes an uitvoering matches
			// them only if that value equals the default.
			kast = new KastDeelVO();
            kast.key = "hoek200L";
			kast.id = "HoekKast_200L";
			kast.vo = "KastDeel";
			// The type "hoeklinks" here, and "hoekrechts" below, differ from "hoek". A type filter
			// for "hoek" returns only the two real corner cabinets, never these entries.
			kast.type = "hoeklinks";
			kast.logic = "virtual";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 68;
            
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "hoek230L";
			kast.id = "HoekKast_230L";
			kast.vo = "KastDeel";
			kast.type = "hoeklinks";
			kast.logic = "virtual";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 68;
            
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "hoek200R";
			kast.id = "HoekKast_200R";
			kast.vo = "KastDeel";
			kast.type = "hoekrechts";
			kast.logic = "virtual";
            kast.parentCat = "kast";
            kast.famHeight = 200;
            kast.famWidth = 68;
            
			this.allParts.Add(kast.id, kast);
			
			kast = new KastDeelVO();
            kast.key = "hoek230R";
			kast.id = "HoekKast_230R";
			kast.vo = "KastDeel";
			kast.type = "hoekrechts";
			kast.logic = "virtual";
            kast.parentCat = "kast";
            kast.famHeight = 230;
            kast.famWidth = 68;
            
			this.allParts.Add(kast.id, kast);
			
			
			// The doors use parentCat "KastDeel", which is the vo string of the cabinet entries,
			// not their parentCat "kast". The parentCat values across the catalogue mix vo names
			// and type names.
			KastDeurVO deur = new KastDeurVO();
            deur.key = "draaiWit";
			deur.id = "stock_draaideur_basis_wit_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "wit";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			// Hinged door models are 485 wide for famWidth 50, slightly narrower than the 50
			// carcasses (504 for ombouw, 486 for aanbouw).
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 15;
			
			// The local offset is (0, 34, 0). Adding the door height gives 34 + 2260 = 2294, which
			// equals the _3d.height of the 230 cabinets. For the 200 doors below it gives 34 +
			// 1972 = 2006, the 200-high cabinet model height.
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 29.00f;
			deur.artikelnummer = "12406050";
            
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiWintereik";
			deur.id = "stock_draaideur_basis_grijseiken_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			// The lookups compare the uitvoering text exactly. A caller asking for this finish
			// must pass "Wintereik" with that capital letter, while the plain white entries use
			// lowercase "wit".
			deur.uitvoering = "Wintereik";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 15;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 59.00f;
			deur.artikelnummer = "12406054";
			
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiBardalino";
			deur.id = "stock_draaideur_basis_eiken_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			// The uitvoering is matched as written here, "Bardolino". The key field's spelling
			// plays no part in any lookup.
			deur.uitvoering = "Bardolino";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 15;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 59.00f;
			deur.artikelnummer = "12406052";
			
			
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiSpiegel";
			deur.id = "stock_draaideur_spiegel_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			// Mirror doors are 18 deep, against 15 for the plain and wood finishes and 16 for the
			// high-gloss and panel ones. The finish, not the family, sets the model depth.
			deur.uitvoering = "Spiegel/wit";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 18;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 59.00f;
			deur.artikelnummer = "12406070";
            
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiHoogglansWit";
			deur.id = "stock_draaideur_basis_hooglans_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			// This finish string contains a hyphen and a space. Lookups only find the entry if the
			// caller passes "HG-wit melamine" exactly, with the same hyphen and space.
			deur.uitvoering = "HG-wit melamine";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 16;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 89.00f;
			deur.artikelnummer = "12406056";
			
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiPaneel";
			deur.id = "stock_draaideur_paneel_wit_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Paneel";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 16;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 69.00f;
			deur.artikelnummer = "12406060";
            
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiKader";
			deur.id = "stock_draaideur_kader_50";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Kader";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 18;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 49.00f;
			deur.artikelnummer = "12406065";
			
			this.allParts.Add(deur.id, deur);
			
			// The "Geen" door has price 0 and a null artikelnummer, and it never sets aantalInSet,
			// so the set size is the class default. Its logic is "doNotList" rather than
			// "autoMirror", although its _3d block matches the listed doors.
			deur = new KastDeurVO();
            deur.key = "draaiGeen";
			deur.id = "stock_draaideur_leeg";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Geen";
            deur.logic = "doNotList";
            
            deur.parentCat = "KastDeel";
            deur.famHeight = 230;
            deur.famWidth = 50;
			
			deur._3d.width = 485;
			deur._3d.height = 2260;
			deur._3d.depth = 18;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 0.00f;
			deur.artikelnummer = null;
			
			this.allParts.Add(deur.id, deur);
			
			// deuren 200cm
			deur = new KastDeurVO();
            // The 200-high hinged doors share width 485 and the finishes of the 230 set. Only the
            // height changes, to 1972, along with prijs, artikelnummer and the "_200" key suffix.
            deur.key = "draaiWit_200";
			deur.id = "draaideur_200_basis_wit";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "wit";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			// 1972 + 34 = 2006, so these doors end level with the 200-high cabinet model height.
			deur._3d.height = 1972;
			deur._3d.depth = 15;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 27.00f;
			deur.artikelnummer = "12405040";
            
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiWintereik_200";
			deur.id = "draaideur_200_basis_grijseiken";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Wintereik";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 15;
			
			deur._3d.localPosition = Vector3.up * 34;

			deur.prijs = 54.00f;
			deur.artikelnummer = "12405044";
			
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiBardalino_200";
			deur.id = "draaideur_200_basis_eiken";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Bardolino";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 15;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 54.00f;
			deur.artikelnummer = "12405042";
			
			
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiSpiegel_200";
			deur.id = "draaideur_200_spiegel";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Spiegel/wit";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 18;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 54.00f;
			deur.artikelnummer = "12405060";
            
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiHoogglansWit_200";
			deur.id = "draaideur_200_basis_hoogglans";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "HG-wit melamine";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 16;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 79.00f;
			deur.artikelnummer = "12405046";
			
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiPaneel_200";
			deur.id = "draaideur_200_paneel";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Paneel";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 16;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 64.00f;
			deur.artikelnummer = "12405050";
            
			this.allParts.Add(deur.id, deur);
			
			deur = new KastDeurVO();
            deur.key = "draaiKader_200";
			deur.id = "draaideur_200_kader";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Kader";
            deur.logic = "autoMirror";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;

            deur.aantalInSet = 1;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 18;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 47.00f;
			deur.artikelnummer = "12405055";
			
			
			this.allParts.Add(deur.id, deur);
			
			// This is the 200-high counterpart of the empty "Geen" door: price 0, null
			// artikelnummer, and no aantalInSet.
			deur = new KastDeurVO();
            deur.key = "draaiGeen_200";
			deur.id = "draaideur_200_leeg";
			deur.vo = "KastDeur";
			deur.type = "draaideur";
			deur.uitvoering = "Geen";
            deur.logic = "doNotList";
            deur.parentCat = "KastDeel";
            deur.famHeight = 200;
            deur.famWidth = 50;
			
			deur._3d.width = 485;
			deur._3d.height = 1972;
			deur._3d.depth = 18;
			
			deur._3d.localPosition = Vector3.up * 34;
			
			deur.prijs = 0.00f;
			deur.artikelnummer = null;
			
			this.allParts.Add(deur.id, deur);
            
			// The handle entries set no famHeight, no uitvoering and no _3d values.
			// getPartByProperties always compares famHeight, so it can find them only with the
			// class default. getPartByProperties2 can skip that check when its famHeight argument
			// is null.
			KastOnderdeelVO greepOnderdeel = new KastOnderdeelVO();
            greepOnderdeel.key = "greep1";
			greepOnderdeel.id = "Greep_1";
			greepOnderdeel.vo = "KastOnderdeel";
			greepOnderdeel.type = "greep";
            // greep1 is marked "doNotList" and greep2 "virtual". Both have price 0 and no
            // artikelnummer, while greep3 to greep5 carry real prices.
            greepOnderdeel.logic = "doNotList";
            // Handles hang under the type string "draaideur", not under a vo name like the doors'
            // "KastDeel".
            greepOnderdeel.parentCat = "draaideur";
            greepOnderdeel.famWidth = 50;

            greepOnderdeel.prijs = 0.00f;
            greepOnderdeel.artikelnummer = null;

            this.allParts.Add(greepOnderdeel.id, greepOnderdeel);
			
			greepOnderdeel = new KastOnderdeelVO();
            greepOnderdeel.key = "greep2";
			greepOnderdeel.id = "Greep_2";
			greepOnderdeel.vo = "KastOnderdeel";
			greepOnderdeel.type = "greep";
            greepOnderdeel.logic = "virtual";
            greepOnderdeel.parentCat = "draaideur";
            greepOnderdeel.famWidth = 50;

            greepOnderdeel.prijs = 0.00f;
            greepOnderdeel.artikelnummer = null;
            
			this.allParts.Add(greepOnderdeel.id, greepOnderdeel);
			
			greepOnderdeel = new KastOnderdeelVO();
            greepOnderdeel.key = "greep3";
			greepOnderdeel.id = "Greep_3";
			greepOnderdeel.vo = "KastOnderdeel";
			greepOnderdeel.type = "greep";
            greepOnderdeel.parentCat = "draaideur";
            greepOnderdeel.famWidth = 50;

            // Handles 3 to 5 are sets of 2. The prijs stored here is the value for that whole
            // entry, and nothing in this class divides it by aantalInSet.
            greepOnderdeel.aantalInSet = 2;

            greepOnderdeel.prijs = 7.99f;
            greepOnderdeel.artikelnummer = "12406083";
            
			this.allParts.Add(greepOnderdeel.id, greepOnderdeel);
			
			greepOnderdeel = new KastOnderdeelVO();
            greepOnderdeel.key = "greep4";
			greepOnderdeel.id = "Greep_4";
			greepOnderdeel.vo = "KastOnderdeel";
			greepOnderdeel.type = "greep";
            greepOnderdeel.parentCat = "draaideur";
            greepOnderdeel.famWidth = 50;

            greepOnderdeel.aantalInSet = 2;

            greepOnderdeel.prijs = 8.99f;
            greepOnderdeel.artikelnummer = "12406084";
            
			this.allParts.Add(greepOnderdeel.id, greepOnderdeel);
			
			greepOnderdeel = new KastOnderdeelVO();
            greepOnderdeel.key = "greep5";
			greepOnderdeel.id = "Greep_5";
			greepOnderdeel.vo = "KastOnderdeel";
			greepOnderdeel.type = "greep";
            greepOnderdeel.parentCat = "draaideur";
            greepOnderdeel.famWidth = 50;

            greepOnderdeel.aantalInSet = 2;

            greepOnderdeel.prijs = 9.99f;
            greepOnderdeel.artikelnummer = "12406085";
            
			this.allParts.Add(greepOnderdeel.id, greepOnderdeel);
			
			
			// Sliding doors exist only for famWidth 75 and 100, never 50, and all use logic
			// "autoFit". A property lookup for a 50 sliding door finds nothing.
			KastDeurVO zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Wit";
			zweefdeur.id = "stock_zweefdeur_basis_wit_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			// The 75 sliding door model is 760 wide, wider than the 75 ombouw breedte of 750. The
			// 100 version below is 1000 against 990.
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 2245;
			// The depth of 85 is much more than the 15 to 18 of the hinged doors. The offset of 50
			// is also larger than the hinged doors' 34.
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 44.00f;
			zweefdeur.artikelnummer = "12406090";
            
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Wintereik";
			zweefdeur.id = "stock_zweefdeur_grijseiken_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Wintereik";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 54.00f;
			zweefdeur.artikelnummer = "12406100";
            
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Bardalino";
			zweefdeur.id = "stock_zweefdeur_eiken_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Bardolino";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 54.00f;
			zweefdeur.artikelnummer = "12406095";
            
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Spiegel";
			zweefdeur.id = "stock_zweefdeur_spiegel_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Spiegel/wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 84.00f;
			zweefdeur.artikelnummer = "12406110";
            
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75HoogglansWit";
			zweefdeur.id = "stock_zweefdeur_hoogglans_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "HG-wit melamine";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 104.00f;
			zweefdeur.artikelnummer = "12406105";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			// The ids in this 200-high group drop the stock_ prefix, and the white one has no
			// finish word ("zweefdeur_200_basis_75"). Each id has to be copied exactly; it cannot
			// be derived from the 230 pattern.
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Wit_200";
			zweefdeur.id = "zweefdeur_200_basis_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			// 1956 + 50 = 2006, which matches the 200-high cabinet model height in the same way
			// the hinged doors' 1972 + 34 does.
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 39.00f;
			zweefdeur.artikelnummer = "12405070";
            
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Wintereik_200";
			zweefdeur.id = "zweefdeur_200_grijseiken_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Wintereik";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 49.00f;
			zweefdeur.artikelnummer = "12405080";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Bardalino_200";
			zweefdeur.id = "zweefdeur_200_eiken_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Bardolino";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 49.00f;
			zweefdeur.artikelnummer = "12405075";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75Spiegel_200";
			zweefdeur.id = "zweefdeur_200_spiegel_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Spiegel/wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 79.00f;
			zweefdeur.artikelnummer = "12405090";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef75HoogglansWit_200";
			zweefdeur.id = "zweefdeur_200_hoogglans_75";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "HG-wit melamine";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 75;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 760;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 84.00f;
			zweefdeur.artikelnummer = "12405085";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Wit";
			zweefdeur.id = "stock_zweefdeur_basis_wit_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 59.00f;
			zweefdeur.artikelnummer = "12406091";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Wintereik";
			zweefdeur.id = "stock_zweefdeur_grijseiken_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Wintereik";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 69.00f;
			zweefdeur.artikelnummer = "12406101";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Bardalino";
			zweefdeur.id = "stock_zweefdeur_eiken_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Bardolino";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 69.00f;
			zweefdeur.artikelnummer = "12406096";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Spiegel";
			zweefdeur.id = "stock_zweefdeur_spiegel_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Spiegel/wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 89.00f;
			zweefdeur.artikelnummer = "12406111";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100HoogglansWit";
			zweefdeur.id = "stock_zweefdeur_hoogglans_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "HG-wit melamine";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 230;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 2245;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 119.00f;
			zweefdeur.artikelnummer = "12406106";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Wit_200";
			zweefdeur.id = "zweefdeur_200_basis_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 54.00f;
			zweefdeur.artikelnummer = "12405071";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Wintereik_200";
			zweefdeur.id = "zweefdeur_200_grijseiken_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Wintereik";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 64.00f;
			zweefdeur.artikelnummer = "12405081";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Bardalino_200";
			zweefdeur.id = "zweefdeur_200_eiken_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Bardolino";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 64.00f;
			zweefdeur.artikelnummer = "12405076";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100Spiegel_200";
			zweefdeur.id = "zweefdeur_200_spiegel_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "Spiegel/wit";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 84.00f;
			zweefdeur.artikelnummer = "12405091";
			
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			zweefdeur = new KastDeurVO();
            zweefdeur.key = "zweef100HoogglansWit_200";
			zweefdeur.id = "zweefdeur_200_hoogglans_100";
			zweefdeur.vo = "KastDeur";
			zweefdeur.type = "zweefdeur";
			zweefdeur.uitvoering = "HG-wit melamine";
            zweefdeur.logic = "autoFit";
            zweefdeur.parentCat = "KastDeel";
            zweefdeur.famHeight = 200;
            zweefdeur.famWidth = 100;

            zweefdeur.aantalInSet = 1;
			
			zweefdeur._3d.width = 1000;
			zweefdeur._3d.height = 1956;
			zweefdeur._3d.depth = 85;
			
			zweefdeur._3d.localPosition = Vector3.up * 50;
			
			zweefdeur.prijs = 99.00f;
			zweefdeur.artikelnummer = "12405086";
            
			this.allParts.Add(zweefdeur.id, zweefdeur);
			
			
			// The runner fittings hang under "zweefdeur". The number in each id is twice the
			// famWidth (75 gives 150, 100 gives 200). Property lookups must still pass famWidth 75
			// or 100, not 150 or 200.
			KastOnderdeelVO zweefBeslag = new KastOnderdeelVO();
            zweefBeslag.key = "zweef150beslag";
			zweefBeslag.id = "zweefdeur_230_beslag_150";
			zweefBeslag.vo = "KastOnderdeel";
			zweefBeslag.type = "beslag";
			// "Metaal" is the only uitvoering used by the runner fittings, so a property lookup
			// for a runner must pass that text.
			zweefBeslag.uitvoering = "Metaal";
            zweefBeslag.logic = "autoFit";
            zweefBeslag.parentCat = "zweefdeur";
            zweefBeslag.famHeight = 230;
            zweefBeslag.famWidth = 75;

            zweefBeslag.aantalInSet = 1;
			
			zweefBeslag.prijs = 89.00f;
			zweefBeslag.artikelnummer = "12406115";
            
			this.allParts.Add(zweefBeslag.id, zweefBeslag);
			
			// This is the 100-wide runner fitting for the 230 family. Only famWidth, prijs and
			// artikelnummer differ from the previous block.
			zweefBeslag = new KastOnderdeelVO();
            zweefBeslag.key = "zweef200beslag";
			zweefBeslag.id = "zweefdeur_230_beslag_200";
			zweefBeslag.vo = "KastOnderdeel";
			zweefBeslag.type = "beslag";
			zweefBeslag.uitvoering = "Metaal";
            zweefBeslag.logic = "autoFit";
            zweefBeslag.parentCat = "zweefdeur";
            zweefBeslag.famHeight = 230;
            zweefBeslag.famWidth = 100;

            zweefBeslag.aantalInSet = 1;

            zweefBeslag.prijs = 99.00f;
			zweefBeslag.artikelnummer = "12406116";
			
			this.allParts.Add(zweefBeslag.id, zweefBeslag);
			
			// The 200-high runner fittings keep the same prices as the 230 ones (89 and 99) and
			// differ only in famHeight, id, key and artikelnummer.
			zweefBeslag = new KastOnderdeelVO();
            zweefBeslag.key = "zweef150beslag_200";
			zweefBeslag.id = "zweefdeur_200_beslag_150";
			zweefBeslag.vo = "KastOnderdeel";
			zweefBeslag.type = "beslag";
			zweefBeslag.uitvoering = "Metaal";
            zweefBeslag.logic = "autoFit";
            zweefBeslag.parentCat = "zweefdeur";
            zweefBeslag.famHeight = 200;
            zweefBeslag.famWidth = 75;

            zweefBeslag.aantalInSet = 1;
			
			zweefBeslag.prijs = 89.00f;
			zweefBeslag.artikelnummer = "12405095";
            
			this.allParts.Add(zweefBeslag.id, zweefBeslag);
			
			zweefBeslag = new KastOnderdeelVO();
            zweefBeslag.key = "zweef200beslag_200";
			zweefBeslag.id = "zweefdeur_200_beslag_200";
			zweefBeslag.vo = "KastOnderdeel";
			zweefBeslag.type = "beslag";
			zweefBeslag.uitvoering = "Metaal";
            zweefBeslag.logic = "autoFit";
            zweefBeslag.parentCat = "zweefdeur";
            zweefBeslag.famHeight = 200;
            zweefBeslag.famWidth = 100;

            zweefBeslag.aantalInSet = 1;

            zweefBeslag.prijs = 99.00f;
			zweefBeslag.artikelnummer = "12405096";
			
			this.allParts.Add(zweefBeslag.id, zweefBeslag);
            
			// The local name draaiSoftBeslag is also used for the sliding-door closers. The type
			// "sluiting" together with parentCat tells hinged and sliding closers apart. These
			// entries set no famHeight and no uitvoering, so only getPartByProperties2 with those
			// arguments null can reach them by properties.
			KastOnderdeelVO draaiSoftBeslag = new KastOnderdeelVO();
            draaiSoftBeslag.key = "zweefSoftClosing";
			draaiSoftBeslag.id = "softclose1zweef";
			draaiSoftBeslag.vo = "KastOnderdeel";
			draaiSoftBeslag.type = "sluiting";
            draaiSoftBeslag.parentCat = "zweefdeur";
            // Sliding closers exist only at famWidth 75. A getPartByProperties2 search with type
            // "sluiting", vo "KastOnderdeel" and famWidth 100 therefore returns null, since
            // neither the 75 nor the 50 closers match.
            draaiSoftBeslag.famWidth = 75;

            draaiSoftBeslag.aantalInSet = 2;
			
			draaiSoftBeslag.prijs = 39.99f;
			draaiSoftBeslag.artikelnummer = "12406146";
            
			this.allParts.Add(draaiSoftBeslag.id, draaiSoftBeslag);
			
			// This "no closer" option pairs with the one above at the same famWidth. It is
			// "doNotList", free of charge and without an artikelnummer, and it leaves aantalInSet
			// at its default.
			draaiSoftBeslag = new KastOnderdeelVO();
            draaiSoftBeslag.key = "zweefNoSoftClosing";
			draaiSoftBeslag.id = "geen_zweefdeur_sluiting";
			draaiSoftBeslag.vo = "KastOnderdeel";
			draaiSoftBeslag.type = "sluiting";
            draaiSoftBeslag.logic = "doNotList";
            draaiSoftBeslag.parentCat = "zweefdeur";
            draaiSoftBeslag.famWidth = 75;

			draaiSoftBeslag.prijs = 0.00f;
			draaiSoftBeslag.artikelnummer = null;
			
			this.allParts.Add(draaiSoftBeslag.id, draaiSoftBeslag);
			
			draaiSoftBeslag = new KastOnderdeelVO();
            // The hinged-door closer uses famWidth 50, the only hinged-door width in this
            // catalogue, and comes as a set of 2.
            draaiSoftBeslag.key = "draaiSoftClosing";
			draaiSoftBeslag.id = "softclose2draai";
			draaiSoftBeslag.vo = "KastOnderdeel";
			draaiSoftBeslag.type = "sluiting";
            draaiSoftBeslag.parentCat = "draaideur";
            draaiSoftBeslag.famWidth = 50;

            draaiSoftBeslag.aantalInSet = 2;
			
			draaiSoftBeslag.prijs = 11.99f;
			draaiSoftBeslag.artikelnummer = "12406145";
            
			this.allParts.Add(draaiSoftBeslag.id, draaiSoftBeslag);
			
			draaiSoftBeslag = new KastOnderdeelVO();
            draaiSoftBeslag.key = "draaiNoSoftClosing";
			draaiSoftBeslag.id = "geen_draaideur_sluiting";
			draaiSoftBeslag.vo = "KastOnderdeel";
			draaiSoftBeslag.type = "sluiting";
            draaiSoftBeslag.logic = "doNotList";
            draaiSoftBeslag.parentCat = "draaideur";
            draaiSoftBeslag.famWidth = 50;

            draaiSoftBeslag.prijs = 0.00f;
			draaiSoftBeslag.artikelnummer = null;
			
			this.allParts.Add(draaiSoftBeslag.id, draaiSoftBeslag);
            
            
			// Shelves set no famHeight, so they are grouped by width only. Each shelf takes xSlots
			// 2 and ySlots 4, and is sold in sets of 2.
			KastOnderdeelVO legplank = new KastOnderdeelVO();
            legplank.key = "legplank50";
			legplank.id = "stock_legplank_50";
			legplank.vo = "KastOnderdeel";
			legplank.type = "legplank";
			legplank.uitvoering = "wit";
            legplank.logic = "autoFit";
            legplank.parentCat = "KastDeel";
            legplank.famWidth = 50;
            legplank.xSlots = 2;
            legplank.ySlots = 4;

            legplank.aantalInSet = 2;
			
			// The shelf model is 560 deep, less than the carcass depth of 595. Its width of 470 is
			// below the 486 of the narrowest 50 carcass model.
			legplank._3d.width = 470;
			legplank._3d.height = 18;
			legplank._3d.depth = 560;
			
			legplank.prijs = 12.99f;
			legplank.artikelnummer = "12406135";
            
			this.allParts.Add(legplank.id, legplank);
			
			legplank = new KastOnderdeelVO();
            legplank.key = "legplank75";
			legplank.id = "stock_legplank_75";
			legplank.vo = "KastOnderdeel";
			legplank.type = "legplank";
			legplank.uitvoering = "wit";
            legplank.logic = "autoFit";
            legplank.parentCat = "KastDeel";
            legplank.famWidth = 75;
            legplank.xSlots = 2;
            legplank.ySlots = 4;

            legplank.aantalInSet = 2;
			
			legplank._3d.width = 710;
			legplank._3d.height = 18;
			legplank._3d.depth = 560;
			
			legplank.prijs = 16.99f;
			legplank.artikelnummer = "12406136";
			
			this.allParts.Add(legplank.id, legplank);
			
			legplank = new KastOnderdeelVO();
            legplank.key = "legplank100";
			legplank.id = "stock_legplank_100";
			legplank.vo = "KastOnderdeel";
			legplank.type = "legplank";
			legplank.uitvoering = "wit";
            legplank.logic = "autoFit";
            legplank.parentCat = "KastDeel";
            legplank.famWidth = 100;
            legplank.xSlots = 2;
            legplank.ySlots = 4;

            legplank.aantalInSet = 2;
			
			legplank._3d.width = 955;
			legplank._3d.height = 18;
			legplank._3d.depth = 560;
			
			legplank.prijs = 19.99f;
			legplank.artikelnummer = "12406137";
			
			this.allParts.Add(legplank.id, legplank);
			
			// The corner shelf sets only _3d.height 18. Width, depth, price, artikelnummer and
			// aantalInSet keep their defaults, and it is marked "doNotList".
			legplank = new KastOnderdeelVO();
            legplank.key = "legplankHoek";
			legplank.id = "Legplank_Hoekkast";
			legplank.vo = "KastOnderdeel";
			legplank.type = "legplank";
			legplank.uitvoering = "wit";
			legplank.logic = "doNotList";
            legplank.parentCat = "KastDeel";
            // famWidth 68 matches the corner cabinets, so a width filter of 68 returns this shelf
            // together with the corner carcasses unless type is also given.
            legplank.famWidth = 68;
            legplank.xSlots = 2;
            legplank.ySlots = 4;
            
			legplank._3d.height = 18;
			
			this.allParts.Add(legplank.id, legplank);
			
			// The drawer blocks differ in logic: 50 and 75 use "fitInBigger", 100 uses
			// "autoShrink". The 50 block takes one horizontal slot and the wider ones take two,
			// with 15 vertical slots each.
			KastOnderdeelVO ladenBlok = new KastOnderdeelVO();
            ladenBlok.key = "ladeblok50";
			// getPartById falls back to this id when a lookup misses, so removing or renaming this
			// entry would make that fallback throw KeyNotFoundException.
			ladenBlok.id = "LadeBlok_50";
			ladenBlok.vo = "KastOnderdeel";
			ladenBlok.type = "ladenblok";
			ladenBlok.uitvoering = "wit";
            ladenBlok.logic = "fitInBigger";
            ladenBlok.parentCat = "KastDeel";
            ladenBlok.famWidth = 50;
            ladenBlok.xSlots = 1;
            ladenBlok.ySlots = 15;

            ladenBlok.aantalInSet = 1;
			
			ladenBlok._3d.width = 470;
			ladenBlok._3d.height = 460;
			ladenBlok._3d.depth = 380;
			
			ladenBlok.prijs = 49.99f;
			ladenBlok.artikelnummer = "12406140";
            
			this.allParts.Add(ladenBlok.id, ladenBlok);
			
			ladenBlok = new KastOnderdeelVO();
            ladenBlok.key = "ladeblok75";
			ladenBlok.id = "LadeBlok_75";
			ladenBlok.vo = "KastOnderdeel";
			ladenBlok.type = "ladenblok";
			ladenBlok.uitvoering = "wit";
            ladenBlok.logic = "fitInBigger";
            ladenBlok.parentCat = "KastDeel";
            ladenBlok.famWidth = 75;
            ladenBlok.xSlots = 2;
            ladenBlok.ySlots = 15;

            ladenBlok.aantalInSet = 1;
			
			ladenBlok._3d.width = 710;
			ladenBlok._3d.height = 460;
			ladenBlok._3d.depth = 380;
			
			
			ladenBlok.prijs = 54.99f;
			ladenBlok.artikelnummer = "12406142";
			
			this.allParts.Add(ladenBlok.id, ladenBlok);
			
			ladenBlok = new KastOnderdeelVO();
            ladenBlok.key = "ladeblok100";
			ladenBlok.id = "LadeBlok_100";
			ladenBlok.vo = "KastOnderdeel";
			ladenBlok.type = "ladenblok";
			ladenBlok.uitvoering = "wit";
            ladenBlok.logic = "autoShrink";
            ladenBlok.parentCat = "KastDeel";
            ladenBlok.famWidth = 100;
            ladenBlok.xSlots = 2;
            ladenBlok.ySlots = 15;

            ladenBlok.aantalInSet = 1;
			
			ladenBlok._3d.width = 955;
			ladenBlok._3d.height = 460;
			ladenBlok._3d.depth = 380;
			
			
			ladenBlok.prijs = 59.99f;
			ladenBlok.artikelnummer = "12406141";
			
			this.allParts.Add(ladenBlok.id, ladenBlok);

			// The low basket sets no logic, unlike the "autoFit" high baskets. Its type "mand_85"
			// differs from "mand_180", so a type filter separates the two heights. There is no 75
			// basket of either kind, and no 100 low basket.
			KastOnderdeelVO mandblok = new KastOnderdeelVO();
            mandblok.key = "mandLaag50";
			mandblok.id = "stock_mand_85_50";
			mandblok.vo = "KastOnderdeel";
			mandblok.type = "mand_85";
			mandblok.uitvoering = "wit";
            mandblok.parentCat = "KastDeel";
            mandblok.famWidth = 50;
            mandblok.xSlots = 2;
            mandblok.ySlots = 5;

            mandblok.aantalInSet = 1;
			
			mandblok._3d.width = 470;
			// The low basket model is 85 high and the high one 175. Their ySlots are 5 and 8
			// respectively.
			mandblok._3d.height = 85;
			mandblok._3d.depth = 435;
			
			mandblok.prijs = 11.99f;
			mandblok.artikelnummer = "12406130";
            
			this.allParts.Add(mandblok.id, mandblok);
			
			mandblok = new KastOnderdeelVO();
            mandblok.key = "mandHoog50";
			mandblok.id = "stock_mand_180_50";
			mandblok.vo = "KastOnderdeel";
			mandblok.type = "mand_180";
			mandblok.uitvoering = "wit";
            mandblok.logic = "autoFit";
            mandblok.parentCat = "KastDeel";
            mandblok.famWidth = 50;
            mandblok.xSlots = 2;
            mandblok.ySlots = 8;

            mandblok.aantalInSet = 1;
			
			mandblok._3d.width = 470;
			mandblok._3d.height = 175;
			mandblok._3d.depth = 435;
			
			mandblok.prijs = 14.99f;
			mandblok.artikelnummer = "12406131";
			
			this.allParts.Add(mandblok.id, mandblok);
			
			mandblok = new KastOnderdeelVO();
            mandblok.key = "mandHoog100";
			mandblok.id = "stock_mand_180_100";
			mandblok.vo = "KastOnderdeel";
			mandblok.type = "mand_180";
			mandblok.uitvoering = "wit";
            mandblok.logic = "autoFit";
            mandblok.parentCat = "KastDeel";
            mandblok.famWidth = 100;
            mandblok.xSlots = 2;
            mandblok.ySlots = 8;

            mandblok.aantalInSet = 1;
			
			mandblok._3d.width = 955;
			mandblok._3d.height = 175;
			mandblok._3d.depth = 435;
			
			
			mandblok.prijs = 27.99f;
			mandblok.artikelnummer = "12406132";
			
			this.allParts.Add(mandblok.id, mandblok);
			
			// The shoe basket exists only at famWidth 50 and sets no logic. Its model is deeper
			// (503) than the other baskets (435) and narrower (436 against 470).
			KastOnderdeelVO schoenenmand = new KastOnderdeelVO();
            schoenenmand.key = "mandSchoen50";
			schoenenmand.id = "schoenenmand_50";
			schoenenmand.vo = "KastOnderdeel";
			schoenenmand.type = "mand_schoenen";
			schoenenmand.uitvoering = "wit";
            schoenenmand.parentCat = "KastDeel";
            schoenenmand.famWidth = 50;
            schoenenmand.xSlots = 2;
            schoenenmand.ySlots = 8;

            schoenenmand.aantalInSet = 1;
			
			schoenenmand._3d.width = 436;
			schoenenmand._3d.height = 100;
			schoenenmand._3d.depth = 503;
			
			schoenenmand.prijs = 19.99f;
			schoenenmand.artikelnummer = "12406133";
            
			this.allParts.Add(schoenenmand.id, schoenenmand);
			
			// The pull-out mirror uses famWidth 25, one value not shared with any carcass, and
			// takes one horizontal slot across 36 vertical slots. Its logic "autoMirror" is the
			// same string used by the hinged doors.
			KastOnderdeelVO spiegelU = new KastOnderdeelVO();
            spiegelU.key = "spiegelUitdraaiLang";
			spiegelU.id = "stock_spiegel_115";
			spiegelU.vo = "KastOnderdeel";
			spiegelU.type = "spiegel";
			spiegelU.uitvoering = "wit";
            spiegelU.logic = "autoMirror";
            spiegelU.parentCat = "KastDeel";
            spiegelU.famWidth = 25;
            spiegelU.xSlots = 1;
            spiegelU.ySlots = 36;

            spiegelU.aantalInSet = 1;
			
			spiegelU._3d.width = 35;
			spiegelU._3d.height = 1150;
			spiegelU._3d.depth = 300;
			
			spiegelU.prijs = 79.99f;
			spiegelU.artikelnummer = "12406150";
            
			this.allParts.Add(spiegelU.id, spiegelU);
            
            

			// Lighting hangs under parentCat "legplank", the type string of the shelves. It takes
			// one vertical slot.
			KastOnderdeelVO light = new KastOnderdeelVO();
            light.key = "lichtInterieur50";
			light.id = "verlichting_led_50";
			light.vo = "KastOnderdeel";
			light.type = "verlichting";
			light.uitvoering = "wit";
            light.logic = "autoFit";
            light.parentCat = "legplank";
            light.famWidth = 50;
            light.xSlots = 2;
            light.ySlots = 1;

            light.aantalInSet = 1;
			
			// Each light model is 5 narrower than the shelf of the same famWidth: 465 against 470,
			// 705 against 710, and 950 against 955.
			light._3d.width = 465;
			light._3d.height = 15;
			light._3d.depth = 15;
			
			light.prijs = 49.99f;
			light.artikelnummer = "12406155";
            
			this.allParts.Add(light.id, light);
			
			light = new KastOnderdeelVO();
            light.key = "lichtInterieur75";
			light.id = "verlichting_led_75";
			light.vo = "KastOnderdeel";
			light.type = "verlichting";
			light.uitvoering = "wit";
            light.logic = "autoFit";
            light.parentCat = "legplank";
            light.famWidth = 75;
            light.xSlots = 2;
            light.ySlots = 1;

            light.aantalInSet = 1;
			
			light._3d.width = 705;
			light._3d.height = 15;
			light._3d.depth = 15;
			
			light.prijs = 59.99f;
			light.artikelnummer = "12406156";
			
			this.allParts.Add(light.id, light);
			
			light = new KastOnderdeelVO();
            light.key = "lichtInterieur100";
			light.id = "verlichting_led_100";
			light.vo = "KastOnderdeel";
			light.type = "verlichting";
			light.uitvoering = "wit";
            light.logic = "autoFit";
            light.parentCat = "legplank";
            light.famWidth = 100;
            light.xSlots = 2;
            light.ySlots = 1;

            light.aantalInSet = 1;
			
			light._3d.width = 950;
			light._3d.height = 15;
			light._3d.depth = 15;
			
			light.prijs = 69.99f;
			light.artikelnummer = "12406157";
			
			this.allParts.Add(light.id, light);
            
        }
        
        /// <summary>
        /// The public setter lets a caller replace the whole catalogue, and all later lookups then
        /// run against the new dictionary. In that case getPartById's fallback still needs a
        /// "LadeBlok_50" key, or it throws KeyNotFoundException.
        /// </summary>
        public Dictionary<string, IPartVO> allParts { get; set; }
		
		/// <summary>
		/// No method in this class reads or writes selectedPart. It is only state held for callers
		/// through the interface.
		/// </summary>
		public IPartVO selectedPart { get; set; }
        
        /// <summary>
        /// Finds an entry by its exact dictionary key and returns its Clone(). An unknown id does
        /// not yield null; it logs an error and returns a clone of the 50 drawer block instead.
        /// </summary>
        public IPartVO getPartById(string id)
        {
            // ContainsKey throws ArgumentNullException for a null id, so a null argument never
            // reaches the logging fallback below.
            if(this.allParts.ContainsKey(id))
                return this.allParts[id].Clone();
            
            // Debug.LogError only reports the miss; the method carries on and does not throw.
            Debug.LogError("PartsManager.getPartById() :: ERROR! Part with ID '" + id + "' NOT FOUND!");
            
            // A caller cannot tell this fallback apart from a real hit by the return value alone.
            // For example, getPartById("Ombouw_200_60") logs the error and hands back a
            // LadeBlok_50 clone.
            return this.allParts["LadeBlok_50"].Clone();
        }
        
		/// <summary>
		/// Requires all five fields to match at once. Passing null for _vo, _type or _uitvoering
		/// matches only entries whose field is null, and never acts as a wildcard. For example,
		/// ("KastDeel", "ombouw", 200, 75, "wit") matches only Ombouw_200_75.
		/// </summary>
		public IPartVO getPartByProperties(string _vo, string _type, int _famHeight, int _famWidth, string _uitvoering)
		{
			// FirstOrDefault on the dictionary returns a default KeyValuePair when nothing
			// matches, and that pair's Value is null. If several entries match, the first one in
			// Dictionary enumeration order wins, without the warning that getPartByProperties2
			// gives.
			IPartVO part = allParts.FirstOrDefault(i => i.Value.vo == _vo && i.Value.type == _type && i.Value.famHeight == _famHeight && i.Value.famWidth == _famWidth && i.Value.uitvoering == _uitvoering ).Value;
			
			// The null here means no entry matched all five fields, so this is the only miss path.
			if(part == null)
			{
				// The miss is logged at normal level, not as an error, and null is returned.
				// Unlike getPartById, callers must check for null themselves.
				Debug.Log ("part niet gevonden met de properties vo: " + _vo + " | type: " + _type + " | Height: " + _famHeight + " | Width: " + _famWidth);
				return null;
			}
			
			// Successful matches go out through Clone(), like the other lookups, never as the
			// stored reference.
			return part.Clone();
		}

        /// <summary>
        /// Each argument that is not null narrows the search. A null argument skips that filter
        /// entirely, so unlike getPartByProperties, null acts as a wildcard. For example,
        /// ("KastDeur", "zweefdeur", 230, 75) leaves five finishes; adding "Spiegel/wit" narrows it
        /// to stock_zweefdeur_spiegel_75.
        /// </summary>
        public IPartVO getPartByProperties2(string _vo = null, string _type = null, int? _famHeight = null, int? _famWidth = null, string _uitvoering = null)
        {
			IPartVO part = null;
			
			Dictionary<string, IPartVO> foundParts = new Dictionary<string, IPartVO>();
			
			// foundParts starts as the allParts reference itself. Each filter below builds a new
			// dictionary with ToDictionary, so allParts is never changed by the search. With every
			// argument null, foundParts stays the full catalogue.
			foundParts = this.allParts;
			
			if(_vo != null)
				foundParts = foundParts.Where(i => i.Value.vo == _vo).ToDictionary(i => i.Key, i => i.Value);
			
			if(_type != null)
				foundParts = foundParts.Where(i => i.Value.type == _type).ToDictionary(i => i.Key, i => i.Value);
				
			if(_famHeight != null)
				foundParts = foundParts.Where(i => i.Value.famHeight == _famHeight && _famHeight != null).ToDictionary(i => i.Key, i => i.Value);
				
			if(_famWidth != null)
				foundParts = foundParts.Where(i => i.Value.famWidth == _famWidth && _famWidth != null).ToDictionary(i => i.Key, i => i.Value);
				
			if(_uitvoering != null)
				foundParts = foundParts.Where(i => i.Value.uitvoering == _uitvoering).ToDictionary(i => i.Key, i => i.Value);
				
			
			
			// Exactly one survivor is the unambiguous case and returns without any log.
			if(foundParts.Count == 1)
				part = foundParts.First().Value;
			
			else if(foundParts.Count > 1)
			{
				// With several survivors, the first in enumeration order is taken and a warning is
				// logged. For example, calling with only _type "greep" leaves five handle entries,
				// so one comes back together with the warning.
				part = foundParts.FirstOrDefault().Value;
				Debug.LogWarning ("meerdere parts gevonden met de properties => vo: " + _vo + " | type: " + _type + " | Height: " + _famHeight + " | Width: " + _famWidth);
			}
			else
			{
				// No survivors: the miss is logged at normal level, and part stays null.
				Debug.Log ("part niet gevonden met de properties vo: " + _vo + " | type: " + _type + " | Height: " + _famHeight + " | Width: " + _famWidth);
			}
			
			// The result is cloned only when something was found, so a miss returns null rather
			// than throwing.
			return part != null ? part.Clone() : null;
        }
    }
}
