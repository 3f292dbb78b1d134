using UnityEngine;
using strange.extensions.mediation.impl;

namespace kastconfigurator
{
    public class ButR : EventView
    {
        /// <summary>
        /// Holds inspector-assigned buttons only; Start and Update are empty.
        /// </summary>
        public ButtonComponent[] buttons;

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
