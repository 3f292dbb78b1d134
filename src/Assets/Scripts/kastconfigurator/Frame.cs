/*
 * Draws a rectangular outline of four thin quads, with an optional filled background quad, as
 * children of this object, in its local space with the origin at the bottom-left corner. The
 * constructor copies thickness, colours and materials from KastConfiguratorConfig. Start creates
 * the quads, UpdateDimensions derives the edge sizes and the nine anchor points from width, height
 * and borderWidth, and SetDimensionsFrame then places and scales each quad from those values.
 */
using UnityEngine;
using UnityEngine.UI;

namespace kastconfigurator {
    public class Frame : MonoBehaviour {

        private GameObject frameTop = null;
        private GameObject frameRight = null;
        private GameObject frameBottom = null;
        private GameObject frameLeft = null;
        private GameObject plane = null;

        public float width = 500;
        public float height = 500;

        public float innerWidth;
        public float innerHeight;
        public float outerWidth;
        public float outerHeight;

        public float borderWidth;

        public Vector3 topLeft;
        public Vector3 topCenter;
        public Vector3 topRight;
        public Vector3 centerLeft;
        public Vector3 centerCenter;
        public Vector3 centerRight;
        public Vector3 bottomLeft;
        public Vector3 bottomCenter;
        public Vector3 bottomRight;

        public Vector3 offsetHeight;
        public Vector3 offsetWidth;

        public bool drawBorder = true;

        public Material frameMaterial;
        public Material hoverMaterial;

        public Color32 frameColor;
        public Color32 hoverColor;

        public string mode;

        public Frame() {   
            // The border is seven times the configured edit-frame thickness; with a thickness of 1
            // it is 7 units.
            borderWidth = KastConfiguratorConfig.edit_frame_dikte * 7;
            frameColor = KastConfiguratorConfig.edit_frame_color;
            hoverColor = KastConfiguratorConfig.hoverColor;
            frameMaterial = KastConfiguratorConfig.framematerial;
            hoverMaterial = KastConfiguratorConfig.frameHoverMaterial;
        }

        public bool drawPlane;

        /// <summary>
        /// The quads must exist before SetDimensionsFrame, which reads them for the same drawBorder
        /// and drawPlane flags. UpdateDimensions must also run first, because the placement uses
        /// its results.
        /// </summary>
        void Start(){
            if (drawBorder) {
                frameTop = DrawQuad("frame_top");
                frameBottom = DrawQuad("frame_bottom");
                frameLeft = DrawQuad("frame_left");
                frameRight = DrawQuad("frame_right");
            }

            if (drawPlane) {
                plane = DrawQuad("plane");
            }

            UpdateDimensions();
            SetDimensionsFrame();
        }

        /// <summary>
        /// Each border bar is centred on the frame edge, so half of borderWidth falls inside and
        /// half outside. Inner and outer sizes therefore differ from width and height by one full
        /// borderWidth. Calling this after Start only updates the fields and does not move the
        /// quads.
        /// </summary>
        public void UpdateDimensions(){

            innerWidth = width - borderWidth;
            innerHeight = height - borderWidth;
            outerWidth = width + borderWidth;
            outerHeight = height + borderWidth;

            topLeft = new Vector3(0, height, 0);
            topCenter = new Vector3(width/2, height, 0);
            topRight = new Vector3(width, height, 0);

            centerLeft = new Vector3(0, height/2, 0);
            centerCenter = new Vector3(width/2, height/2, 0);
            centerRight = new Vector3(width, height/2, 0);

            bottomLeft = new Vector3 (0, 0, 0);
            bottomCenter = new Vector3(width/2, 0, 0);
            bottomRight = new Vector3(width, 0, 0);

            offsetHeight = new Vector3(0, borderWidth /2, 0);
            offsetWidth = new Vector3(borderWidth /2, 0, 0);
        }

        /// <summary>
        /// Unity's quad primitive is one unit square and centred on its pivot, so a scale equals
        /// the size in units. Positions are the centre of each bar.
        /// </summary>
        private void SetDimensionsFrame(){
            Vector3 _scale;

            if (drawBorder) {

                // TOP
                _scale = new Vector3(innerWidth, borderWidth, 1);
                // The centre x is borderWidth/2 + innerWidth/2 = width/2. With width 500 and
                // border 7, the bar spans x 3.5 to 496.5, ending where the side bars begin.
                frameTop.transform.localPosition = topLeft + offsetWidth   + (Vector3.right * (_scale.x /2));
                frameTop.transform.localScale = _scale;

                // BOTTOM
                _scale = new Vector3(innerWidth, borderWidth, 1);
                frameBottom.transform.localPosition = bottomLeft + offsetWidth + (Vector3.right * (_scale.x /2));
                frameBottom.transform.localScale = _scale;

                // LEFT
                _scale = new Vector3(borderWidth, outerHeight, 1);
                // The side bars use outerHeight and are centred at height/2. With height 500 and
                // border 7, they span y -3.5 to 503.5 and cover all four corners.
                frameLeft.transform.localPosition = bottomLeft - offsetHeight + (Vector3.up * (_scale.y /2));
                frameLeft.transform.localScale = _scale;

                // RIGHT
                _scale = new Vector3(borderWidth, outerHeight, 1);
                frameRight.transform.localPosition = bottomRight - offsetHeight + (Vector3.up * (_scale.y /2));
                frameRight.transform.localScale = _scale;
            }
            if (drawPlane) {
                // BACKGROUND PLANE
                _scale = new Vector3(outerWidth, outerHeight, 1);
                plane.transform.localPosition = centerCenter;
                plane.transform.localScale = _scale;
            }


        }

        private GameObject DrawQuad(string _name){
            GameObject obj = GameObject.CreatePrimitive(PrimitiveType.Quad);
            obj.name = _name;
            // Passing false keeps the quad's local values, so the positions set later are relative
            // to this frame.
            obj.transform.SetParent(this.transform, false);
            obj.isStatic = true;
            obj.layer = LayerMask.NameToLayer("UIEditlayer");
            // With the collider disabled, the quads do not take physics raycast hits.
            obj.GetComponent<MeshCollider>().enabled = false;
            if (_name == "plane") {
                // Reading Renderer.material gives each quad its own material instance, so setting
                // its colour does not change other objects that share the same material.
                obj.GetComponent<Renderer>().material = hoverMaterial;
                obj.GetComponent<Renderer>().material.color = hoverColor;
            } else {
                obj.GetComponent<Renderer>().material = frameMaterial;
                obj.GetComponent<Renderer>().material.color = frameColor;
            }
            return obj;
        }
    }
}
