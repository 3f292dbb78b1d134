using UnityEngine;

[ExecuteInEditMode]
public class CameraSizeFollow : MonoBehaviour {

    public GameObject camToFollow;
    public float CameraSize;

	// Use this for initialization
	void Start () {
	    // An object named Intro_Camera with a Camera must exist when Start runs.
	    camToFollow = GameObject.Find("Intro_Camera");
	}
	
	// Update is called once per frame
	void Update () {
        // Copied every frame, so this camera matches the intro camera's zoom.
        GetComponent<Camera>().orthographicSize = camToFollow.GetComponent<Camera>().orthographicSize;
	}
}
