/*
 * Holds one kast: its kastdelen list, two door slots, a deurBeslag part, and the chosen door,
 * greep and sluiting types. Clone deep-copies the parts, while ShallowClone carries over only
 * identity and type choices.
 */
using UnityEngine;
using System.Collections;

namespace kastconfigurator
{
    public class KastVO : ISelectableVO
    {
		/// <summary>
		/// An untyped list; Clone casts every element to KastDeelVO, so adding anything else here
		/// makes Clone throw InvalidCastException.
		/// </summary>
		public ArrayList kastdelen;
		public KastOnderdeelVO deurBeslag;
		public KastDeurVO[] deuren;

        public string deurType;
        public string greepType;
        public IPartVO sluitingType;
        
        public KastVO()
        {
			kastdelen = new ArrayList();
			deuren = new KastDeurVO[2];
			deurBeslag = new KastOnderdeelVO();
            _3d = new _3D();
            famHeight = 0;
        }

        public string id { get; set; }
        public string key { get; set; }

        public _3D _3d { get; set; }
        
        public int famHeight;

        public KastVO Clone()
        {
        	KastVO k = new KastVO();
            k.id 			= id;
            k.key 			= key;
            k.deurType 		= deurType;
            k.greepType 	= greepType;
            // sluitingType is shared, not cloned, in both copy methods.
            k.sluitingType 	= sluitingType;
            k.deurBeslag 	= deurBeslag != null ? deurBeslag.Clone() as KastOnderdeelVO : null;
			k._3d 			= _3d.Clone();
            k.famHeight 	= famHeight;

            for( int i = 0; i < deuren.Length; i++ )
            {
                k.deuren[i] = deuren[i] != null ? deuren[i].Clone() as KastDeurVO : null;
            }


			foreach(KastDeelVO _d in kastdelen)
			{
				k.kastdelen.Add(_d.Clone() as KastDeelVO );
			}

			return k;
        }

        /// <summary>
        /// The copy gets an empty kastdelen list, two null doors and a new _3d from the
        /// constructor, and it shares the same deurBeslag object.
        /// </summary>
        public KastVO ShallowClone()
        {
            KastVO k = new KastVO();
            k.id = id;
            k.key = key;
            k.deurType = deurType;
            k.greepType = greepType;
            k.sluitingType = sluitingType;

            k.deurBeslag     = deurBeslag;
            k.famHeight = famHeight;
            return k;
        }
    }
}
