/*
 * A sprite button that swaps between its out, over and push sprites on mouse events, and on press
 * dispatches CLICK with its GameObject name through the view's dispatcher. Each Update writes the
 * label into a child TextMesh and applies the isEnabled and visible flags to the collider,
 * renderer and text. It redraws the selected sprite only after Start or the selected setter has
 * flagged it. Hovering pauses any Animator so the over sprite stays shown, and leaving resumes it
 * and restores the selected or out sprite.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace kastconfigurator
{
    public class ButtonComponent : EventView, ITranslatable
    {
        public const string CLICK = "CLICK";

        public string id;
        public bool capitalize = false;

        public Sprite out_state;
        public Sprite over_state;
        public Sprite push_state;

        private TextMesh myTextmesh;
        private BoxCollider2D myBoxCollider2D;

        private bool _selected = false;
        /// <summary>
        /// Set by the selected setter so the sprite is redrawn once on the next Update instead of
        /// every frame.
        /// </summary>
        private bool _updateSelected = false;
        public bool isEnabled = true;
        public bool visible = true;

        public string label { get; set; }

        void Start()
        {
            isEnabled = true;
            visible = true;
            _updateSelected = true;

            base.Start();
            buttonSelected();
        }
        public bool selected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                _updateSelected = true;
            }
        }
        void Update()
        {
           myTextmesh = gameObject.GetComponentInChildren<TextMesh>();
                 
            if (myTextmesh != null)
            {
                // When capitalize is set and a TextMesh child exists, label must be non-null
                // before the first Update, because ToUpper is called on it.
                myTextmesh.text = (capitalize) ? label.ToUpper() : label;
            }

            buttonEnabled();
            buttonVisible();

            if (_updateSelected)
            {
                _updateSelected = false;
                buttonSelected();
            }
        }

        void OnMouseEnter()
        {
            if (gameObject.GetComponent<Animator>())
            {
                gameObject.GetComponent<Animator>().enabled = false;
            }

            gameObject.GetComponent<SpriteRenderer>().sprite = over_state;
        }

        void OnMouseExit()
        {
            if (gameObject.GetComponent<Animator>())
            {
                gameObject.GetComponent<Animator>().enabled = true;
            }

           buttonSelected();
        }

        void OnMouseDown()
        { 
            gameObject.GetComponent<SpriteRenderer>().sprite = push_state;
            // Listeners get the GameObject name as event data, not the id field.
            dispatcher.Dispatch(ButtonComponent.CLICK, this.name);
        }

        void OnMouseUp()
        {
            buttonSelected();
        }

        private void buttonSelected()
        {
            if (selected)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = push_state;
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = out_state;
            }
        }

        void buttonEnabled()
        {
            if (!isEnabled)
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                // A disabled button is drawn at half alpha and its collider is turned off, so it
                // gets no mouse events.
                gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 0.5f);
            }
            else
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = true;
                gameObject.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1);
            }

        }

        void buttonVisible()
        {
            GetComponent<Renderer>().enabled = visible;

            myTextmesh = gameObject.GetComponentInChildren<TextMesh>();

            if (myTextmesh != null)
            {
                myTextmesh.GetComponent<Renderer>().enabled = visible;
            }

            myBoxCollider2D = gameObject.GetComponent<BoxCollider2D>();

            if (myBoxCollider2D != null)
            {
                // Runs after buttonEnabled, so a hidden button's collider is off even when
                // isEnabled is true; it is on only when the button is both visible and enabled.
                myBoxCollider2D.enabled = visible && isEnabled;
            }
        }

        string ITranslatable.name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
