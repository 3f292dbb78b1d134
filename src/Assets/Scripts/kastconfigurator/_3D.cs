/*
 * Holds a size and a transform for one 3D object, and can copy itself.
 */
using UnityEngine;

namespace kastconfigurator
{
	public class _3D
	{
		public float width {get;set;}
		public float height {get;set;}
		public float depth {get;set;}
		/// <summary>
		/// rotation and localRotation are separate fields, and nothing here keeps them in sync.
		/// </summary>
		public Vector3 rotation {get;set;}
		public Vector3 localPosition {get;set;}
		public Vector3 localScale {get;set;}
		public Quaternion localRotation {get;set;}

		public _3D() {
			width = 0;
			height = 0;
			depth = 0;
			rotation = new Vector3(0,0,0);
			localPosition = new Vector3(0,0,0);
			localScale = new Vector3(1,1,1);
			localRotation = Quaternion.identity;
		}
		/// <summary>
		/// Copies each property into a new instance. Vector3 and Quaternion are structs, so the
		/// clone's values are independent of the source.
		/// </summary>
		public _3D Clone() {
			_3D cloned3D = new _3D ();
			cloned3D.width = width;
			cloned3D.height = height;
			cloned3D.depth = depth;
			cloned3D.rotation = rotation;
			cloned3D.localPosition = localPosition;
			cloned3D.localScale = localScale;
			cloned3D.localRotation = localRotation;
			return cloned3D;
		}
	}
}
