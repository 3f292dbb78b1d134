using UnityEngine;

namespace kastconfigurator
{
	/// <summary>Keeps the camera it is on where the main camera is.</summary>
	public class ScrShotfollowCam : MonoBehaviour
	{
		private GameObject mainCamera;

		void LateUpdate()
		{
			if (mainCamera == null)
			{
				mainCamera = GameObject.Find("Main Camera");
			}
			if (mainCamera != null)
			{
				transform.position = mainCamera.transform.position;
				transform.rotation = mainCamera.transform.rotation;
			}
		}
	}
}
