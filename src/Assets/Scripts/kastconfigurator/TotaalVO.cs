/*
 * Holds the whole configuration: a list of KastVO, the active kast and kastdeel indices, hoek and
 * kast flags for each side, and the overall depths and size.
 */
using UnityEngine;
using System.Collections.Generic;

namespace kastconfigurator {
    public class TotaalVO : ISelectableVO, ITotaalVO {
        /// <summary>
        /// Starts with one empty kast selected at index 0, and activeKastdeel at -1, which is below
        /// any valid index.
        /// </summary>
        public TotaalVO()
        {
            Kasten = new List<KastVO>();
            Kasten.Add(new KastVO());
            activeKast = 0;
            activeKastdeel = -1;
            _3d = new _3D();

            depthLeft = 0;
            depthRight = 0;
            height = 0;
            width = 0;
        }

        public string id { get; set; }
        public string key { get; set; }

        public int activeKast;
        public int activeKastdeel;
        public List<KastVO> Kasten { get; set; }
        public _3D _3d { get; set; }
        public bool hoekLinks;
        public bool hoekRechts;
        public bool kastLinks;
        public bool kastRechts;

        public float depthLeft { get;set; }
        public float depthRight { get;set; }
        public float height { get;set; }
        public float width { get;set; }

        /// <summary>
        /// The copy resets the selection to 0 and -1 rather than copying it. It also clears the
        /// constructor's default kast before adding deep clones, so its kast count equals the
        /// source's.
        /// </summary>
        public TotaalVO Clone()
        {
            TotaalVO k = new TotaalVO();
            k.id = id;
            k.key = key;
            k.activeKast = 0;
            k.activeKastdeel = -1;
            k._3d = _3d.Clone();
            k.hoekLinks = hoekLinks;
            k.hoekRechts = hoekRechts;
            k.kastLinks = kastLinks;
            k.kastRechts = kastRechts;
            k.depthLeft = depthLeft;
            k.depthRight = depthRight;
            k.height = height;
            k.width = width;

            k.Kasten.Clear();
			foreach ( KastVO kast in Kasten )
			{
				k.Kasten.Add(kast.Clone());
			}

			return k;
        }
    }
}
