// The player's part of the Unity player: it lays out the scene objects that the configurator's code
// finds or is wired to (the Unity scene is not in the project), with the root ViewGO inactive until all is laid.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace kastconfigurator.player
{
	/// <summary>
	/// The New* helpers return what they add, so a caller can store it straight into a view's
	/// public field. NewObject is the exception and returns the GameObject. Each Build* helper lays
	/// one view under the parent it is given.
	/// </summary>
	public static class KastScene
	{
		// builds the scene in an empty engine and activates it: ViewGO's root starts the context
		public static GameObject Build()
		{
			EngineHost.Reset();

			// The exact name matters: ScrShotfollowCam finds this object with
			// GameObject.Find("Main Camera"). The MainCamera tag is what Unity's Camera.main looks
			// for.
			Camera mainCamera = NewCamera("Main Camera");
			mainCamera.gameObject.tag = "MainCamera";
			// Renders every layer except Deuren. If Deuren were layer 8, the mask would be ~(1 <<
			// 8) = ~256, with all bits set except bit 8.
			mainCamera.cullingMask = ~(1 << LayerMask.NameToLayer("Deuren"));
			// Height 1.5 is the same as ViewTarget's. With the default rotation facing +z, the
			// camera starts looking level at ViewTarget from 9.3 units away.
			mainCamera.transform.localPosition = new Vector3(0, 1.5f, -9.3f);

			Camera matenCam = NewCamera("MatenCam");
			matenCam.gameObject.tag = "matenCam";
			// Disabled, so Unity does not render this camera until something enables it.
			matenCam.enabled = false;

			// Each camera draws into its own 480×270 texture with a 24-bit depth buffer instead of
			// the screen. ScrShotfollowCam copies Main Camera's position and rotation onto it
			// every LateUpdate, so both capture what the main camera sees.
			foreach (string name in new string[] { "Screenshot_Cam_outside", "Screenshot_Cam_inside" })
			{
				Camera cam = NewCamera(name);
				cam.targetTexture = new RenderTexture(480, 270, 24);
				cam.gameObject.AddComponent<ScrShotfollowCam>();
			}

			Camera introCamera = NewCamera("Intro_Camera");
			introCamera.gameObject.AddComponent<CameraAspectComponent>();
			NewCamera("UI Camera").gameObject.AddComponent<CameraSizeFollow>();

			// ViewTarget and TopCam are bare root transforms, handed to CameraView below as its
			// target and top camera.
			Transform viewTarget = new GameObject("ViewTarget").transform;
			viewTarget.localPosition = new Vector3(0, 1.5f, 0);
			Transform topCam = new GameObject("TopCam").transform;
			topCam.localPosition = new Vector3(0, 6, -4);

			// A TextMesh is drawn through a MeshRenderer, so both are given to the constructor
			// together with versionnr.
			new GameObject("Version", typeof(MeshRenderer), typeof(TextMesh), typeof(versionnr));

			GameObject light = new GameObject("LightCAM_Controls");
			// The Directional Light is a child of LightCAM_Controls, and that same Light is handed
			// to its LightBehaviour as DirLight.
			light.AddComponent<LightBehaviour>().DirLight = NewObject("Directional Light", light.transform).AddComponent<Light>();

			GameObject viewGO = new GameObject("ViewGO");
			// It is made inactive before any component is added, because Unity defers Awake on an
			// inactive object until activation. So KastConfiguratorProjectRoot creates no context,
			// and no view under ViewGO tries to register, until the final SetActive(true) after
			// everything is laid out.
			viewGO.SetActive(false);
			viewGO.AddComponent<KastConfiguratorProjectRoot>();

			GameObject kast3D = NewObject("Kast3DView", viewGO.transform);
			// This one CentreerKastInView is shared by reference with KamerView, ToggleButtonMover
			// and CameraView.
			CentreerKastInView centreer = kast3D.AddComponent<CentreerKastInView>();
			kast3D.AddComponent<Kast3DView>();

			// Kamer and its three wall children are root objects outside ViewGO, so the context's
			// scan of ViewGO does not reach them.
			GameObject kamer = new GameObject("Kamer");
			KamerView kamerView = kamer.AddComponent<KamerView>();
			kamerView.kastdiepte = centreer;
			kamerView.Kamer = kamer.transform;
			kamerView.muur_achter = NewObject("Achtermuur", kamer.transform).transform;
			kamerView.muur_links = NewObject("Linkermuur", kamer.transform).transform;
			kamerView.muur_rechts = NewObject("Rechtermuur", kamer.transform).transform;

			new GameObject("ToggleButtonMover").AddComponent<ToggleButtonMoveBehaviour>().currentKastWidth = centreer;

			// BuildMainView returns the camera slider so that CameraManager can be given it below.
			Slider slider = BuildMainView(viewGO.transform, mainCamera);

			// CameraManager and CameraView share one child of ViewGO.
			GameObject cameraManager = NewObject("CameraManager", viewGO.transform);
			cameraManager.AddComponent<CameraManager>().setangle = slider;
			CameraView cameraView = cameraManager.AddComponent<CameraView>();
			cameraView.target = viewTarget;
			cameraView.topcam = topCam;
			cameraView.targetCentre = centreer;

			BuildSelectorView(viewGO.transform);
			// after SelectorView: its mediator picks the selected part before EditorMediator draws on a state change
			NewObject("EditorView", viewGO.transform).AddComponent<EditorView>();
			// The remaining views become further children of ViewGO, in this order.
			BuildIntroView(viewGO.transform);
			BuildInstructionView(viewGO.transform);
			BuildKastListView(viewGO.transform, mainCamera);
			BuildMatenView(viewGO.transform);
			BuildLanguageView(viewGO.transform);

			// Activation runs the deferred Awake calls. KastConfiguratorProjectRoot creates and
			// starts the context, and MVCSContext registers every View below ViewGO, inactive ones
			// too. Each View is injected, and each bound view type is given its mediator.
			viewGO.SetActive(true);
			return viewGO;
		}

		/// <summary>
		/// Every button is a direct child of MainView, with its own sprite, 2D collider and label
		/// child.
		/// </summary>
		static Slider BuildMainView(Transform parent, Camera mainCamera)
		{
			GameObject go = NewObject("MainView", parent);
			MainView view = go.AddComponent<MainView>();
			view.mainCamera = mainCamera;
			view.lichtButton = NewButton("ToggleLichtButton", go.transform);
			view.deurenButton = NewButton("ToggleDeurenButton", go.transform);
			view.matenButton = NewButton("ToggleMatenButton", go.transform);
			view.view3DButton = NewButton("Toggle3DViewButton", go.transform);
			view.lijstButton = NewButton("ToggleLijstViewButton", go.transform);
			view.stappenButton = NewButton("StappenButton", go.transform);
			view.backButton = NewButton("BackButton", go.transform);
			view.stap1Button = NewButton("SelectStap1Button", go.transform);
			view.stap2Button = NewButton("SelectStap2Button", go.transform);
			view.stap3Button = NewButton("SelectStap3Button", go.transform);
			view.firstTabButton = NewButton("FirstTabButton", go.transform);
			view.secondTabButton = NewButton("SecondTabButton", go.transform);
			view.thirdTabButton = NewButton("ThirdTabButton", go.transform);
			view.byEmailButton = NewButton("ByEmailButton", go.transform);
			view.byPrintButton = NewButton("ByPrintButton", go.transform);
			view.byHeight200m = NewButton("ByHeight200m", go.transform);
			view.byHeight230m = NewButton("ByHeight230m", go.transform);

			// maxValue must be set before value. A new Slider's range is 0 to 1, so setting 4
			// first would clamp it to 1. With whole numbers the slider takes the nine values 0 to
			// 8 and starts in the middle at 4.
			view.CameraSlider = NewObject("CameraSlider", go.transform);
			Slider slider = view.CameraSlider.AddComponent<Slider>();
			slider.maxValue = 8;
			slider.wholeNumbers = true;
			slider.value = 4;

			view.dimmer = NewObject("Dimmer", go.transform);
			view.emailVal = NewCheck("EmailVal", go.transform);
			view.emailSuc = NewCheck("EmailSuc", go.transform);

			// EmailAdresBox gets the main camera and two child markers placed at local (704, 418)
			// and (704, 470), 52 units apart on y.
			GameObject emailGO = NewObject("EmailVeld", go.transform);
			EmailAdresBox email = emailGO.AddComponent<EmailAdresBox>();
			view.emailVeld = email;
			email.Cam = mainCamera;
			email.email = NewObject("EmailPositie", emailGO.transform).transform;
			email.email.localPosition = new Vector3(704, 418, 0);
			email.validEmail = NewObject("EmailFoutPositie", emailGO.transform).transform;
			email.validEmail.localPosition = new Vector3(704, 470, 0);
			// It starts disabled, so Unity calls none of its per-frame methods until it is
			// enabled.
			email.enabled = false;
			return slider;
		}

		static void BuildSelectorView(Transform parent)
		{
			GameObject go = NewObject("SelectorView", parent);
			SelectorView view = go.AddComponent<SelectorView>();
			view.leftArrowButton = NewButton("LeftArrowButton", go.transform);
			// Only the two active arrows get an Animator; the Off variants are plain buttons.
			view.leftArrowButton.gameObject.AddComponent<Animator>();
			view.rightArrowButton = NewButton("RightArrowButton", go.transform);
			view.rightArrowButton.gameObject.AddComponent<Animator>();
			view.leftArrowButton_off = NewButton("LeftArrowButtonOff", go.transform);
			view.rightArrowButton_off = NewButton("RightArrowButtonOff", go.transform);

			Transform bar = NewObject("SelectorBarButtons", go.transform).transform;
			// Button i is named butSelect(i+1), gets id i as a string and sits 104·i to the right
			// on the bar. For example, butSelect3 has id "2" at x 208.
			ButtonComponent[] select = new ButtonComponent[5];
			for (int i = 0; i < 5; i++)
			{
				select[i] = NewButton("butSelect" + (i + 1), bar);
				select[i].id = i.ToString();
				select[i].transform.localPosition = new Vector3(104 * i, 0, 0);
			}
			view.butSelect1 = select[0];
			view.butSelect2 = select[1];
			view.butSelect3 = select[2];
			view.butSelect4 = select[3];
			view.butSelect5 = select[4];

			// The SelectorItem is made at the scene root, not under SelectorView. After
			// EngineHost.MakeAsset it is stored in selectorItemPrefab.
			GameObject item = new GameObject("SelectorItem");
			SelectorItem selectorItem = item.AddComponent<SelectorItem>();
			selectorItem.selectorLabel = NewTextMesh("selectorLabel", item.transform);
			selectorItem.selectorThumb = NewObject("selectorThumb", item.transform).AddComponent<SpriteRenderer>();
			selectorItem.selectActive = NewObject("selectActive", item.transform).AddComponent<SpriteRenderer>();
			EngineHost.MakeAsset(item);
			view.selectorItemPrefab = selectorItem;
		}

		static void BuildIntroView(Transform parent)
		{
			GameObject go = NewObject("IntroView", parent);
			IntroView view = go.AddComponent<IntroView>();
			view.startButton = NewButton("butStart", go.transform);
			// Each intro text is a TextMesh object that also carries a TextComponent.
			view.startTitelText = NewText("introTitel", go.transform);
			view.startToelichtingText = NewText("introToelichting", go.transform);
			view.footerStap1TitelText = NewText("introStap1Titel", go.transform);
			view.footerStap1ToelichtingText = NewText("introStap1Toelichting", go.transform);
			view.footerStap2TitelText = NewText("introStap2Titel", go.transform);
			view.footerStap2ToelichtingText = NewText("introStap2Toelichting", go.transform);
			view.footerStap3TitelText = NewText("introStap3Titel", go.transform);
			view.footerStap3ToelichtingText = NewText("introStap3Toelichting", go.transform);
			view.introGFX_mensen = NewObject("IntroMensen", go.transform);
			NewObject("IntroWhiteOverlay", go.transform).AddComponent<IntroWhiteOverlay>();
		}

		static void BuildInstructionView(Transform parent)
		{
			GameObject go = NewObject("InstructionView", parent);
			InstructionView view = go.AddComponent<InstructionView>();
			view.titelText = NewText("instructieTitel", go.transform);
			view.subtitelText = NewText("instructieSubtitel", go.transform);
			view.instructieText = NewText("instructieTekst", go.transform);
			// The four footer texts sit under footerGO, not directly under InstructionView, so
			// activating or deactivating footerGO carries them along.
			view.footerGO = NewObject("InstructieFooter", go.transform);
			view.footerStap1TitelText = NewText("instructieStap1Titel", view.footerGO.transform);
			view.footerStap1ToelichtingText = NewText("instructieStap1Toelichting", view.footerGO.transform);
			view.footerStap2TitelText = NewText("instructieStap2Titel", view.footerGO.transform);
			view.footerStap2ToelichtingText = NewText("instructieStap2Toelichting", view.footerGO.transform);
		}

		static void BuildKastListView(Transform parent, Camera mainCamera)
		{
			GameObject go = NewObject("KastListView", parent);
			KastListView view = go.AddComponent<KastListView>();
			// The six anchors are children of KastListView at fixed local positions. The two left
			// anchors share x 940, while topR, botR and totaal share x 540.
			view.Cam = mainCamera;
			view.topL = NewObject("topL", go.transform).transform;
			view.topL.localPosition = new Vector3(940, 40, 0);
			view.topR = NewObject("topR", go.transform).transform;
			view.topR.localPosition = new Vector3(540, 40, 0);
			view.botL = NewObject("botL", go.transform).transform;
			view.botL.localPosition = new Vector3(940, 440, 0);
			view.botR = NewObject("botR", go.transform).transform;
			view.botR.localPosition = new Vector3(540, 440, 0);
			view.prijs = NewObject("prijs", go.transform).transform;
			view.prijs.localPosition = new Vector3(800, 460, 0);
			view.totaal = NewObject("totaal", go.transform).transform;
			view.totaal.localPosition = new Vector3(540, 460, 0);
		}

		static void BuildMatenView(Transform parent)
		{
			GameObject go = NewObject("MatenView", parent);
			MatenView view = go.AddComponent<MatenView>();
			// Each of the four rulers is a UI Image with a meet_component and a label child. The
			// three TextMeshes beside them hold the dimension text.
			view.meetlint_x = NewRuler("meetlint_x", go.transform);
			view.meetlint_y = NewRuler("meetlint_y", go.transform);
			view.meetlint_xd = NewRuler("meetlint_xd", go.transform);
			view.meetlint_yd = NewRuler("meetlint_yd", go.transform);
			view.dimensions = NewTextMesh("dimensions", go.transform);
			view.dimensions_divide = NewTextMesh("dimensions_divide", go.transform);
			view.dimensions_units = NewTextMesh("dimensions_units", go.transform);
		}

		static void BuildLanguageView(Transform parent)
		{
			GameObject go = NewObject("LanguageView", parent);
			LanguageView view = go.AddComponent<LanguageView>();
			// Language buttons have no label child. A click dispatches the button's object name,
			// for example "LangDeutschButton". While button_status is false, the sprite is drawn
			// at half alpha.
			view.toNederlandsButton = NewLangButton("LangNederlandsButton", go.transform);
			view.toDeutschButton = NewLangButton("LangDeutschButton", go.transform);
			view.toEnglishButton = NewLangButton("LangEnglishButton", go.transform);
			view.toFrancaisButton = NewLangButton("LangFrancaisButton", go.transform);
		}

		/// <summary>
		/// The component types go to the GameObject constructor. worldPositionStays false keeps the
		/// new object's local position at (0, 0, 0) relative to the parent.
		/// </summary>
		static GameObject NewObject(string name, Transform parent, params Type[] components)
		{
			GameObject go = new GameObject(name, components);
			go.transform.SetParent(parent, false);
			return go;
		}

		static Camera NewCamera(string name)
		{
			// Cameras are root objects with no parent; only their callers place them.
			return new GameObject(name).AddComponent<Camera>();
		}

		// a button as the scene's: sprite, 2D collider and a label child whose text the button keeps up to date
		static ButtonComponent NewButton(string name, Transform parent)
		{
			// The BoxCollider2D is what Unity's mouse events, such as OnMouseDown, hit.
			GameObject go = NewObject(name, parent, typeof(SpriteRenderer), typeof(BoxCollider2D));
			NewTextMesh("label", go.transform);
			return go.AddComponent<ButtonComponent>();
		}

		// a text as the scene's: a TextMesh with the MeshRenderer it requires
		static TextMesh NewTextMesh(string name, Transform parent)
		{
			// The constructor has already added the TextMesh, so it is fetched rather than added.
			return NewObject(name, parent, typeof(MeshRenderer), typeof(TextMesh)).GetComponent<TextMesh>();
		}

		// a language button: as a button, without label
		static LangButtonComponent NewLangButton(string name, Transform parent)
		{
			return NewObject(name, parent, typeof(SpriteRenderer), typeof(BoxCollider2D)).AddComponent<LangButtonComponent>();
		}

		// a check mark: its text shows OK or X
		static ValidateComponent NewCheck(string name, Transform parent)
		{
			GameObject go = NewObject(name, parent);
			// As with a button, the check's text lives on a child named label.
			NewTextMesh("label", go.transform);
			return go.AddComponent<ValidateComponent>();
		}

		static TextComponent NewText(string name, Transform parent)
		{
			// Unlike NewButton, the TextComponent sits on the TextMesh's own object, not on a
			// parent of it.
			GameObject go = NewTextMesh(name, parent).gameObject;
			return go.AddComponent<TextComponent>();
		}

		static Image NewRuler(string name, Transform parent)
		{
			// With RectTransform given at construction, the object gets a RectTransform in place
			// of a Transform, which the UI Image needs. Every Update, meet_component writes
			// "<measure> mm" to the label child's TextMesh, in label_color.
			GameObject go = NewObject(name, parent, typeof(RectTransform));
			go.AddComponent<meet_component>();
			NewTextMesh("label", go.transform);
			return go.AddComponent<Image>();
		}
	}
}
