/*
 * Places up to four hinge objects once, at start. A non-zero s1 to s4 moves the matching sch
 * object to y = s × 32 + pos_offset_mm and z = zoffset_mm, then activates it; a value of 0 hides
 * it. When right is set, all four are first turned to Euler (90, 180, 0); otherwise their rotation
 * is left as it is.
 */
using UnityEngine;

namespace kastconfigurator
{
	public class SetScharnierBehaviour : MonoBehaviour {

		public int pos_offset_mm;
		public int zoffset_mm;
        public bool right;
		public int s1;
		public int s2;
		public int s3;
		public int s4;
		public GameObject sch1;
		public GameObject sch2;
		public GameObject sch3;
		public GameObject sch4;

		void Start () {

			if (right) {
				sch1.transform.localRotation = Quaternion.Euler(new Vector3(90f,180f,0));
				sch2.transform.localRotation = Quaternion.Euler(new Vector3(90f,180f,0));
				sch3.transform.localRotation = Quaternion.Euler(new Vector3(90f,180f,0));
				sch4.transform.localRotation = Quaternion.Euler(new Vector3(90f,180f,0));
			}

			if (s1 != 0) {
                // For example, s1 = 3 with pos_offset_mm = 10 gives y = 96 + 10 = 106.
                sch1.transform.localPosition = new Vector3(0, (s1 * 32) + pos_offset_mm, zoffset_mm);
                sch1.SetActive(true);          
            } else {
                sch1.SetActive(false);
            }
			
			if (s2 != 0) {
                sch2.transform.localPosition = new Vector3(0, (s2 * 32) + pos_offset_mm, zoffset_mm);
                sch2.SetActive(true);           
            } else {
                sch2.SetActive(false);
            }

			if (s3 != 0) {
                sch3.transform.localPosition = new Vector3(0, (s3 * 32) + pos_offset_mm, zoffset_mm);
                sch3.SetActive(true);
            } else {
				sch3.SetActive(false);
			}

			if (s4 != 0) {
                sch4.transform.localPosition = new Vector3(0, (s4 * 32) + pos_offset_mm, zoffset_mm);
                sch4.SetActive(true);
            } else {
				sch4.SetActive(false);
			}
		}	
	}
}
