/*
 * Each frame picks target positions for four toggle buttons and three step buttons from the
 * cabinet width in CentreerKastInView, then eases every button toward its target. The buttons are
 * found by scene path in Start, so they must already exist under ViewGO/MainView by then. A width
 * above 50 lines the toggles up in a row at y = 547. Exactly 0 stacks them in a column at x = 620,
 * and any other width, negatives included, stacks them at x = 625. The step buttons get the same
 * row in every case.
 */
using UnityEngine;


namespace kastconfigurator
{
	public class ToggleButtonMoveBehaviour : MonoBehaviour {
		public CentreerKastInView currentKastWidth;			

		GameObject toggleBut1;
		GameObject toggleBut2;
		GameObject toggleBut3;
		GameObject toggleBut4;
		GameObject stappenBut1;
		GameObject stappenBut2;
		GameObject stappenBut3;
		Vector3 temp;
		/// <summary>
		/// Starting targets only; ButtonBehaviour replaces all of them on the first Update.
		/// </summary>
		Vector3 deurToggle = new Vector3(620, 540f, 0);
		Vector3 matenToggle = new Vector3(656, 465f, 0);
		Vector3 viewToggle = new Vector3(510, 390f, 0);				
		Vector3 lijstToggle = new Vector3(455, 315f, 0);
		Vector3 step1Position = new Vector3(50f, 537, -10);
		Vector3 step2Position = new Vector3(50f, 479);
		Vector3 step3Position = new Vector3(50f, 441, -10);
		float buttonAnimSpeed = 6; 

		void Start () 
		{
			toggleBut1 = GameObject.Find("ViewGO/MainView/ToggleDeurenButton");
			toggleBut2 = GameObject.Find("ViewGO/MainView/ToggleMatenButton");
			toggleBut3 = GameObject.Find("ViewGO/MainView/Toggle3DViewButton");
			toggleBut4 = GameObject.Find("ViewGO/MainView/ToggleLijstViewButton");
			stappenBut1 = GameObject.Find("ViewGO/MainView/SelectStap1Button");
			stappenBut2 = GameObject.Find("ViewGO/MainView/SelectStap2Button");
			stappenBut3 = GameObject.Find("ViewGO/MainView/SelectStap3Button");
		}
		
		void Update () 
		{		
			ButtonBehaviour ();
			AnimateButtons ();
		}
		
		public void ButtonBehaviour()
		{
			float tkw = currentKastWidth.TkastWidth;
			
			if (tkw > 50)
			{
				deurToggle = new Vector3(465, 547, 0);
				matenToggle = new Vector3(520, 547, 0);
				viewToggle = new Vector3(575, 547, 0);				
				lijstToggle = new Vector3(630, 547, 0);
				step1Position = new Vector3(50, 537, -10);
				step2Position = new Vector3(98, 537, -10);
				step3Position = new Vector3(146, 537, -10);
			}
			else
			{
				deurToggle = new Vector3(625, 540, 0);
				matenToggle = new Vector3(625, 465, 0);
				viewToggle = new Vector3(625, 390, 0);				
				lijstToggle = new Vector3(625, 315, 0);
				step1Position = new Vector3(50, 537, -10);
				step2Position = new Vector3(98, 537, -10);
				step3Position = new Vector3(146, 537, -10);
			}
				
			// Checked after the if/else so that a zero width overrides the x = 625 column chosen
			// there.
			if (tkw == 0)
			{
				deurToggle = new Vector3(620, 540, 0);
				matenToggle = new Vector3(620, 465, 0);
				viewToggle = new Vector3(620, 390, 0);				
				lijstToggle = new Vector3(620, 315, 0);			
				step1Position = new Vector3(50, 537, -10);
				step2Position = new Vector3(98, 537, -10);
				step3Position = new Vector3(146, 537, -10);
			}
		}
		
		public void AnimateButtons()
		{
			// Each frame covers a fraction deltaTime × 6 of the remaining distance, which is about
			// a tenth at 60 frames per second.
			toggleBut4.transform.localPosition = Vector3.Lerp(toggleBut4.transform.localPosition, lijstToggle, Time.deltaTime * buttonAnimSpeed);
			toggleBut3.transform.localPosition = Vector3.Lerp(toggleBut3.transform.localPosition, viewToggle, Time.deltaTime * buttonAnimSpeed);	
			toggleBut2.transform.localPosition = Vector3.Lerp(toggleBut2.transform.localPosition, matenToggle, Time.deltaTime * buttonAnimSpeed);		
			toggleBut1.transform.localPosition = Vector3.Lerp(toggleBut1.transform.localPosition, deurToggle, Time.deltaTime * buttonAnimSpeed);		
			
			stappenBut1.transform.localPosition = Vector3.Lerp(stappenBut1.transform.localPosition, step1Position, Time.deltaTime * buttonAnimSpeed);		
			stappenBut2.transform.localPosition = Vector3.Lerp(stappenBut2.transform.localPosition, step2Position, Time.deltaTime * buttonAnimSpeed);		
			stappenBut3.transform.localPosition = Vector3.Lerp(stappenBut3.transform.localPosition, step3Position, Time.deltaTime * buttonAnimSpeed);
		}
	}
}
