// Part of the stand-in for the Unity engine: the UnityEngine.UI components the project uses.
using System;

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
	}

	public class Slider : MonoBehaviour
	{
		public float minValue;
		public float maxValue = 1;
		public bool wholeNumbers;
		float current;

		// As in Unity: kept between minValue and maxValue, rounded when wholeNumbers is set.
		public float value
		{
			get { return current; }
			set
			{
				float v = Mathf.Clamp(value, minValue, maxValue);
				current = wholeNumbers ? (float)Math.Round(v) : v;
			}
		}
	}
}
