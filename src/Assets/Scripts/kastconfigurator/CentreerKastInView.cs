/*
 * Holds cabinet dimensions, offsets and positions as public fields for other components to read.
 * ToggleButtonMoveBehaviour reads TkastWidth to choose its button layout. Start only zeroes the
 * width, height, depth and two offsets.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class CentreerKastInView : MonoBehaviour
    {		
        private Bounds bounds_L;		
        private Bounds bounds_A;
        private Bounds bounds_R;

        public GameObject Links;		
        public GameObject Achter;				
        public GameObject Rechts;
        public float TkastWidth;
        public float TkastHeight;			
        public float TkastDepth;
        public float TkastDepthLinks;
        public float TkastDepthRechts;
        public float offsetX;
        public float offsetZ;
        public Vector3 KastLinks;			
        public Vector3 KastAchter;					
        public Vector3 KastRechts;
        public int Rounded;
        public float temp;

        /// <summary>
        /// A zero TkastWidth keeps ToggleButtonMoveBehaviour in its x = 620 column layout until a
        /// width is set.
        /// </summary>
        public void Start()
        {			
            TkastWidth = 0f;			
            TkastHeight	= 0f;			
            TkastDepth = 0f;			
            offsetX = 0f;			
            offsetZ = 0f;
        }
    }
}
