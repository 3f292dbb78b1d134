/*
 * Renders a camera into its target texture and copies the pixels into a readable Texture2D, which
 * can then be PNG-encoded and returned as a Base64 string.
 */
using UnityEngine;
using System;

namespace kastconfigurator
{
	public class CameraOutput : MonoBehaviour
	{
	    public CameraOutput()
	    {
	    }

	    public static Texture2D CaptureTexture2D(Camera cam)
	    {
	         // ReadPixels reads from RenderTexture.active, so the previous one is saved here and
	         // restored afterwards.
	         RenderTexture rt = RenderTexture.active;
	RenderTexture.active = cam.targetTexture;
	        cam.Render();
	        Texture2D image = new Texture2D(cam.targetTexture.width, cam.targetTexture.height);
	image.ReadPixels (new Rect (0, 0, cam.targetTexture.width, cam.targetTexture.height), 0, 0);
	image.Apply ();
	RenderTexture.active = rt;
	        return image; 
	    }

	    public static string Texture2DToBase64(Texture2D tex)
	    {
	        return System.Convert.ToBase64String(tex.EncodeToPNG ());
	    }
	}
}
