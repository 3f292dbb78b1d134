/*
 * One thumbnail entry in the selector bar. init tags the item "selectableItem" and applies the
 * label, font size, colour, label position and thumbnail sprite. Each Update reapplies the label
 * and shows the selectActive highlight only while activeThumb is set.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class SelectorItem : MonoBehaviour, ITranslatable
    {
        public TextMesh selectorLabel;
        public SpriteRenderer selectorThumb;
        public Sprite thumb;
        public SpriteRenderer selectActive;
        public bool activeThumb = false;
        public string id;
        public int selectorLabelFontSize = 12;
        public int labelOffsetFromBottom = 12;
        public Color selectorLabelColor = new Color(0.4f, 0.4f, 0.4f, 1);

        public string label { get; set; }

        public void init()
        {
            tag = "selectableItem";
            selectorLabel.text = label;
            selectorLabel.fontSize = selectorLabelFontSize;
            selectorLabel.color = selectorLabelColor;
            // The label sits 96 below the item's origin, raised by labelOffsetFromBottom; the
            // default of 12 puts it at y = -84.
            selectorLabel.transform.localPosition = new Vector3(52, -96 + (labelOffsetFromBottom), -5);
            selectorThumb.sprite = thumb;     
        }
        
        void Update()
        {
            // Reapplied every frame so that a label changed after init still shows.
            selectorLabel.text = label;

            if (activeThumb)
            {
                selectActive.enabled = true;
            }
            else
            {
                selectActive.enabled = false;
            }
        }

        string ITranslatable.name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
