/*
 * Every frame, also in the editor, sets the camera's orthographic size from the screen's aspect
 * ratio and records scaled viewport figures.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraAspectComponent : MonoBehaviour
{
    public float appScreenSizeX, appScreenSizeY, viewPortX, viewPortY, aspect;

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        appScreenSizeX = Screen.width;
        appScreenSizeY = Screen.height;
        viewPortX = appScreenSizeX / 960f * 0.67f;
        viewPortY = appScreenSizeY / 540f * 0.8f;
        
        aspect = appScreenSizeX/appScreenSizeY;
        // For example, 1920 by 1080 gives an aspect of 1.78 and a size of 480 / 1.78 = 270.
        GetComponent<Camera>().orthographicSize = 480f/aspect;
    }
}
