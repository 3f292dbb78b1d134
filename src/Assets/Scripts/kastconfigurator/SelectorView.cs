/*
 * A horizontally scrolling bar of selectable thumbnails. init loads every sprite under the
 * "stock_selector_images" resource folder and subscribes onClick to the CLICK events of the two
 * arrows and the five select buttons. onClick re-dispatches the clicked button's name as
 * SELECTOR_BUTTON_CLICKED on the injected dispatcher. updateSelections rebuilds the bar with one
 * SelectorItem per selection, spaced 104 apart. LateUpdate clamps selectPosition so that five
 * items fill the view, activates the _off arrows at either end, and eases the bar toward that
 * position. init must run before updateSelections, or no thumbnails can be matched.
 */
using System;
using strange.extensions.mediation.impl;
using System.Collections.Generic;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace kastconfigurator
{
    public class SelectorView : View
    {
        [Inject]
        public IEventDispatcher dispatcher { get; set; }
     
        internal const string BUTTON_CLICKED = "SELECTOR_BUTTON_CLICKED";

        public ButtonComponent leftArrowButton;
        public ButtonComponent rightArrowButton;
        public ButtonComponent butSelect1;
        public ButtonComponent butSelect2;
        public ButtonComponent butSelect3;
        public ButtonComponent butSelect4;
        public ButtonComponent butSelect5;
        public ButtonComponent leftArrowButton_off;
        public ButtonComponent rightArrowButton_off;

        public SelectorItem selectorItemPrefab;
        public List<UnityEngine.Sprite>selectorThumbs = new List<UnityEngine.Sprite>();
        public UnityEngine.Sprite unknownThumb;

        public int selectPosition = 0;
        public UnityEngine.Vector3 thumbPosition = new UnityEngine.Vector3();

        public List<SelectorItem>translatableSelectorItems;
        private UnityEngine.GameObject barGO;

        public int _selectionsCount = 0;

        public void init()
        {
            thumbPosition.y = 96;
            thumbPosition.z = 18;

            UnityEngine.Object [] allSelectorThumbs;

            allSelectorThumbs = UnityEngine.Resources.LoadAll("stock_selector_images", typeof(UnityEngine.Sprite));
            foreach (UnityEngine.Sprite sprite in allSelectorThumbs)
            {
                selectorThumbs.Add(sprite);
            }

            leftArrowButton.dispatcher.AddListener("CLICK", this.onClick);
            rightArrowButton.dispatcher.AddListener("CLICK", this.onClick);
            butSelect1.dispatcher.AddListener("CLICK", this.onClick);
            butSelect2.dispatcher.AddListener("CLICK", this.onClick);
            butSelect3.dispatcher.AddListener("CLICK", this.onClick);
            butSelect4.dispatcher.AddListener("CLICK", this.onClick);
            butSelect5.dispatcher.AddListener("CLICK", this.onClick);
        }

        public void LateUpdate()
        {
            if (selectPosition < 0)
            {
                selectPosition = 0;
            }

            // After updateSelections the count is at least five, so this limit is at least 0; for
            // example, 8 selections allow positions 0 to 3.
            if (selectPosition > _selectionsCount - 5)
            {
                selectPosition = _selectionsCount - 5;
            }

            // The left _off arrow is active at the first position and the right one at the last,
            // while the two states in between leave both off.
            if (selectPosition <= 0)
            {
                leftArrowButton_off.gameObject.SetActive(true);
            }
            else
            {
                leftArrowButton_off.gameObject.SetActive(false);
            }

            if (selectPosition < _selectionsCount - 5)
            {
                rightArrowButton_off.gameObject.SetActive(false);
            }
            else
            {
                rightArrowButton_off.gameObject.SetActive(true);
            }

            moveSelectorBar(selectPosition);
        }

        public void onClick(IEvent evt)
        {
            string selectableId = (string)evt.data;

            this.dispatcher.Dispatch(BUTTON_CLICKED, selectableId);
        }

        private void moveSelectorBar(int position)
        {
            // Each position shifts the bar 104 left of its start at x = 62; position 3 gives 62 -
            // 312 = -250.
            thumbPosition.x = 62 - (position * 104);

            if (barGO != null)
            {
                // Covers a fraction deltaTime × 8 of the remaining distance each frame, so the bar
                // glides instead of jumping.
                barGO.transform.localPosition = UnityEngine.Vector3.Lerp(barGO.transform.localPosition, thumbPosition, UnityEngine.Time.deltaTime * 8);
            }
        }

        public void updateSelections(List<ISelectableVO>selections)
        {
            _selectionsCount = selections.Count;

            // Pads the count up to five, so a short list never scrolls and the bar's clamp limit
            // stays at 0.
            if (_selectionsCount < 5)
            {
                _selectionsCount = _selectionsCount + (5 - _selectionsCount);
            }

            float spacing = 104;
            float posy = 0;
            float posz = 0;

            if (barGO != null)
            {
                // The previous bar and all its items are destroyed before a new one is built.
                UnityEngine.Object.Destroy(barGO, 0);
            }

            barGO = new UnityEngine.GameObject("selector_bar");

            barGO.transform.parent = transform;
            barGO.transform.localPosition = new UnityEngine.Vector3(62, 96, 20);
            barGO.layer = UnityEngine.LayerMask.NameToLayer("UI");

            SelectorItem newSelectorItem;
            int thumbIndex = 0;

            foreach(ISelectableVO selection in selections)
            {
                string thumbName = string.Empty;

                thumbIndex++;

                // Filenames.thumbnails maps some selection ids to sprite names, and any other id
                // is used as the sprite name directly.
                if (Filenames.thumbnails.ContainsKey(selection.id))
                {
                    thumbName = Filenames.thumbnails[selection.id];
                }
                else
                {
                    thumbName = selection.id;
                }

                newSelectorItem = UnityEngine.Object.Instantiate(selectorItemPrefab);

                if (newSelectorItem != null)
                {
                    newSelectorItem.thumb = selectorThumbs.Find(delegate(UnityEngine.Sprite item) { return item.name == thumbName; });

                    // Falls back to the sprite named "unknown_thumb" and logs an error; if that
                    // sprite is missing too, the thumb stays null.
                    if (newSelectorItem.thumb == null)
                    {            
                        thumbName = "unknown_thumb";
                        newSelectorItem.thumb = selectorThumbs.Find(delegate(UnityEngine.Sprite item) { return item.name == thumbName; });

                        UnityEngine.Debug.LogError("Geen selectorbar thumbnail gevonden van: " + selection.id);
                    }

                    newSelectorItem.transform.parent = barGO.transform;
                    // x is the list index × 104, and IndexOf finds the first matching entry, so a
                    // selection listed twice puts both items in the first one's slot.
                    newSelectorItem.transform.localPosition = new UnityEngine.Vector3((selections.IndexOf(selection) * spacing), posy, posz);

                    newSelectorItem.label = string.Empty;

                    // Items with a key are named from the key and collected in
                    // translatableSelectorItems, while the others are named from their id.
                    if (selection.key != null)
                    {
                        newSelectorItem.name = selection.key + "Select";
                        translatableSelectorItems.Add(newSelectorItem);
                    }
                    else
                    {
                        newSelectorItem.name = selection.id + "Select";
                    }

                    newSelectorItem.id = selection.id;
                    newSelectorItem.init();
                }
                else
                {
                    UnityEngine.Debug.Log("Geen thumbnail gevonden voor: " + selection.id);
                }
            }
        }
    }
}
