/*
 * Holds app-wide settings as static fields read by other code: language and version text, camera
 * multipliers and target offset, theme and label colors, frame materials and frame sizes per
 * section width, ruler colors and slider positions. The values are fixed at static initialization.
 * Nothing in this class changes them, though any code can assign to them.
 */
using System;
using UnityEngine;
using strange.extensions.context.api;

namespace kastconfigurator
{
    public class KastConfiguratorConfig : MonoBehaviour
    {
        //Global variables
        [Inject] public IStateManager stateManager { get; set; }

        public static String taal = "nl";
        /// <summary>
        /// Shown by versionnr, at the font size below.
        /// </summary>
        public static String version = "1.4.0";
        public static int version_fontsize = 22;

        /// <summary>
        /// Camera settings
        /// </summary>
        public static bool floatCam = false;
        public static float camMultiplierX = 1f;
        public static float camMultiplierY = 1.3f;
        public static float camMultiplierZ = 1f;
        /// <summary>
        /// Offsets only on Y, by 0.17.
        /// </summary>
        public static Vector3 targetOffset = new Vector3(0,0.17f,0);

        /// <summary>
        /// Theme environment
        /// </summary>
        public static Color32 themeColor_main = new Color32(255, 0, 0, 255);
        public static Color32 themeColor_text1 = new Color32(0, 155, 255, 255);
        public static Color32 themeColor_text2 = new Color32(0, 155, 255, 255);
        public static Color32 themeColor_text3 = new Color32(0, 155, 255, 255);
        public static Color32 themeColor_text4 = new Color32(0, 155, 255, 255);
        public static Color32 themeColor_text5 = new Color32(0, 155, 255, 255);
        public static Color32 themeColor_text6 = new Color32(0, 155, 255, 255);
        public static Color32 themeColor_text7 = new Color32(0, 155, 255, 255);

        /// <summary>
        /// Maten-label
        /// </summary>

        public static Color32 Maten_label_tekst_kleur = new Color32(0, 0, 0, 230);
        /// <summary>
        /// An alpha of 0 makes this shadow color fully transparent, while the label text at 230 of
        /// 255 is nearly opaque.
        /// </summary>
        public static Color32 Maten_label_schaduw_kleur = new Color32(200, 200, 200, 0);
        public static Vector2 Maten_label_schaduw_edge = new Vector2(0.3f, -0.3f);

        /// <summary>
        /// Frame settings
        /// </summary>
        public static Material framematerial = Resources.Load("frameMat", typeof(Material)) as Material;
        public static Material frameHoverMaterial = Resources.Load("frameHoverMat", typeof(Material)) as Material;

        /// <summary>
        /// An alpha of 50 of 255 makes the hover tint mostly see-through.
        /// </summary>
        public static Color32 hoverColor = new Color32(0, 155, 255, 50);

        public static Color32 edit_frame_color = new Color32(0, 155, 255, 255);

        public static float add_frame_dikte = 1f;
        /// <summary>
        /// Frame widths scale with section width at about 9.72 per unit: 75 gives 729 and 100 gives
        /// 972, while 50 gets 489 rather than 486. The height of 2294 is the same for all three.
        /// </summary>
        public static Vector2 add50_frame_size = new Vector2(489f, 2294f);
        public static Vector2 add75_frame_size = new Vector2(729f, 2294f);
        public static Vector2 add100_frame_size = new Vector2(972f, 2294f);
        public static Color32 add_frame_color = new Color32(140, 140, 140, 255);

        public static float edit_frame_dikte = 2f;
        public static Vector2 edit50_frame_size = new Vector2(489f, 2294f);
        public static Vector2 edit75_frame_size = new Vector2(729f, 2294f);
        public static Vector2 edit100_frame_size = new Vector2(972f, 2294f);

        public static float remove_frame_dikte = 1.5f;
        public static Vector2 remove50_frame_size = new Vector2(489f, 2294f);
        public static Vector2 remove75_frame_size = new Vector2(729f, 2294f);
        public static Vector2 remove100_frame_size = new Vector2(972f, 2294f);
        public static Color32 remove_frame_color = new Color32(0, 203, 103, 255);

        public static float toEdit_frame_dikte = 2f;
        /// <summary>
        /// The wider frames use the same scale, 150 × 9.72 = 1458 and 200 × 9.72 = 1944, with a
        /// taller height of 2600.
        /// </summary>
        public static Vector2 toEdit150_frame_size = new Vector2(1458f, 2600f);
        public static Vector2 toEdit200_frame_size = new Vector2(1944f, 2600f);
        public static Color32 toEdit_frame_color = new Color32(0, 155, 255, 255);

        /// <summary>
        /// Edit environment
        /// </summary>
        public static Color32 edit_backcolor = new Color32(0, 155, 255, 255);
        public static Color32 edit_backhovercolor = new Color32(255, 255, 255, 255);
        public static Color32 edit_iconcolor = new Color32(255, 255, 255, 255);
        public static Color32 edit_iconhovercolor = new Color32(0, 155, 255, 255);

        /// <summary>
        /// Grepen
        /// </summary>
        public static Color32 greep_slagschaduw = new Color32(200, 200, 200, 40);
        public static Color32 greep_fakeschaduw = new Color32(200, 200, 200, 60);

        /// <summary>
        /// RULER settings
        /// </summary>
        //default
        public static Color32 rulerSelectionColor = new Color32(100, 195, 255, 255);
        public static Color32 rulerDefaultColor = new Color32(255, 255, 255, 255);

        /// <summary>
        /// The default and selected label colors are equal pairs, so only the ruler line color
        /// changes with selection.
        /// </summary>
        public static Color32 rulerLabeltextdefColor = new Color32(100, 195, 255, 175);
        public static Color32 rulerLabeltextselColor = new Color32(100, 195, 255, 175);

        public static Color32 rulerLabeldefColor = new Color32(100, 100, 100, 175);
        public static Color32 rulerLabelselColor = new Color32(100, 100, 100, 175);

        public static Color32 rulerTextColor = new Color32(255, 255, 255, 255);

        // selection
        #region selection slider positions
        public static Vector3 camsliderHoogteStap1 = new Vector3(964f, 251, 0f);
        public static Vector3 camsliderHoogteStap2 = new Vector3(964f, 251, 0f);
        public static Vector3 camsliderHoogteStap3 = new Vector3(964f, 226.5f, 0f);
        #endregion
    }
}
