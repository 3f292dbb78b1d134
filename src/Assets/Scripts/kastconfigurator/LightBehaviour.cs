/*
 * Each frame eases the directional light's intensity toward half of targetvalue, its shadow
 * strength toward shadowvalue, and the scene ambient intensity toward 0.2 plus half of
 * targetvalue. Each step covers a fraction deltaTime × 2 of the remaining gap. With the start
 * values of 0.9 and 0.4, these settle at 0.45, 0.4 and 0.65.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class LightBehaviour : MonoBehaviour
    {
        public GameObject slider;
        public Light DirLight;
        float lightintensity;
        float fadespeed = 2f;
        public float targetvalue;
        float dirlightintvalue;
        float dirlightshadowvalue;
        public float ambientlightvalue;
        public float shadowvalue;

        void Start()
        {
            targetvalue = 0.9f;
            shadowvalue = 0.4f;                   
        }

        void Update()
        {
            dirlightintvalue = Mathf.Lerp(DirLight.intensity, targetvalue / 2, Time.deltaTime * fadespeed);
            dirlightshadowvalue = Mathf.Lerp(dirlightshadowvalue, shadowvalue, Time.deltaTime * fadespeed);
            DirLight.intensity = dirlightintvalue;
            DirLight.shadowStrength = dirlightshadowvalue;
            ambientlightvalue = Mathf.Lerp(ambientlightvalue, 0.2f + targetvalue / 2, Time.deltaTime * fadespeed);
            RenderSettings.ambientIntensity = ambientlightvalue;
        }
    }
}
