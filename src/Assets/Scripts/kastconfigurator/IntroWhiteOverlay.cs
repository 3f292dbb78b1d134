/*
 * Slides the overlay right from x = 150 at 1550 units per second on fixed steps, and destroys its
 * GameObject once x reaches 2559.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class IntroWhiteOverlay : MonoBehaviour
    {
        private float xpos;

        void Start()
        {
            xpos = 150;
        }
        void FixedUpdate()
        {
            transform.localPosition = new Vector3(xpos, 260, -26);
            xpos += 1550 * Time.deltaTime;
            if (xpos >= 2559)
            {
                Destroy(this.gameObject);
            }
        }
    }
}
