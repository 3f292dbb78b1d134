/*
 * Draws an immediate-mode GUI text field for an e-mail address at the screen point of the email
 * transform, scaled from a 960 by 540 design resolution to the current screen. While the field is
 * empty, the label is drawn over it as a placeholder. The invalid and send-failed flags each draw
 * their message at the screen point of validEmail. The typed text is kept in the public
 * emailAdresInput field.
 */
using UnityEngine;

namespace kastconfigurator
{
    public class EmailAdresBox : MonoBehaviour, ITranslatable
    {
        public TranslatableItemVO item_emailInvalid;
        public TranslatableItemVO item_emailFailed;
        
        public GUIStyle emailStyle;
        public GUIStyle dummyStyle;

        public bool emailInvalid, emailSendFailed;

        private Vector2 appResolution = new Vector2(960, 540);
        public Vector4 emailBox = new Vector4(704, 418, 204, 40);
	    public string emailAdresInput = string.Empty;

        public ValidateComponent b1;
        public ValidateComponent b2;

        public float offsetY;
        public Transform email, validEmail;
        public Camera Cam;

        public string label { get; set; }

        void Start()
        { 
	    }

        void OnGUI()
        {
            Vector3 pos = Cam.WorldToScreenPoint(email.position);
            Vector3 posErr = Cam.WorldToScreenPoint(validEmail.position);

            // These are design-to-screen ratios: at 1920 by 1080 both are 0.5, so the 12-point
            // font becomes 24 and the 204-wide box becomes 408.
            float rX = appResolution.x / Screen.width;
            float rY = appResolution.y / Screen.height;

            emailStyle.fontSize = Mathf.FloorToInt(12 / rX);
            dummyStyle.fontSize = Mathf.FloorToInt(12 / rX);

            GUI.skin.settings.selectionColor = new Color(0, 0.61f, 1f, 1f);
            GUI.skin.settings.tripleClickSelectsLine = false;
            GUI.skin.settings.cursorColor = Color.black;
            GUI.skin.settings.cursorFlashSpeed = .5f;
            GUI.skin.settings.doubleClickSelectsWord = true;

            GUI.SetNextControlName("t1");
            // Naming the control "t1" lets the next call keep keyboard focus on it on every GUI
            // pass, and input is capped at 50 characters.
            emailAdresInput = GUI.TextField(new Rect(pos.x, pos.y, emailBox.z / rX, emailBox.w / rX), emailAdresInput, 50, emailStyle);

            GUI.FocusControl("t1");

            // Strips line breaks so the address always stays a single line.
            emailAdresInput = emailAdresInput.Replace("\n", string.Empty).Replace("\r", string.Empty);

            if (emailAdresInput == string.Empty)
            {
                GUI.TextField(new Rect(pos.x, pos.y, emailBox.z / rX, emailBox.w / rX), label, 50, dummyStyle);
            }


            if (emailInvalid)
            {
                GUI.TextField(new Rect(posErr.x, posErr.y, emailBox.z / rX, emailBox.w / rY), item_emailInvalid.label, 40, dummyStyle);
            }

            if (emailSendFailed)
            {
                GUI.TextField(new Rect(posErr.x, posErr.y, emailBox.z / rX, emailBox.w / rY), item_emailFailed.label, 40, dummyStyle);
            }
        }

        string ITranslatable.name
        {
            get { return this.name; }
            set { this.name = value; }
        }
    }
}
