/*
 * A sprite button for a cabinet layer that swaps its out, over and push sprites on mouse events.
 * On press it dispatches CLICK with the cabinet part index and a step number derived from its
 * vertical position.
 */
using UnityEngine;

using strange.extensions.mediation.impl;

namespace kastconfigurator
{
    public class EditLayerButtonComponent : EventView
    {
        public const string CLICK = "CLICK";

        public Sprite out_state;
        public Sprite over_state;
        public Sprite push_state;

        public string kastdeelRef;
        public int kastdeelIndex;
        public string Accessoire;

        void Start()
        {
            base.Start();
        }

        void OnMouseEnter()
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = over_state;
        }

        void OnMouseExit()
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = out_state;
        }

        void OnMouseDown()
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = push_state;

            float stapje = transform.localPosition.y;
            // Counts 32-unit steps above y = 66, truncated toward zero; for example, y = 130 gives
            // (130 - 66) / 32 = 2.
            int stap = (int)((stapje - 66) / 32);

            if (kastdeelRef == "Kast3DView_")
            {
                kastdeelRef = "";
            }

            // Listeners receive the pair in this order: kastdeelIndex first, then the step.
            int[] stapkastdeelindex = new int[] { kastdeelIndex, stap };

            dispatcher.Dispatch(EditLayerButtonComponent.CLICK, stapkastdeelindex);
        }

        void OnMouseUp()
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = out_state;
        }
    }
}
