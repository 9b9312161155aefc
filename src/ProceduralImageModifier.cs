using UnityEngine;

namespace UnityEngine.UI.ProceduralImage
{
	/// <summary>
	/// Base of the modifiers that give a procedural image its corner radii.
	/// </summary>
	public abstract class ProceduralImageModifier : MonoBehaviour
	{
		private Graphic graphic;

		/// <summary>
		/// The Graphic on the same GameObject, drawn again when a radius changes.
		/// </summary>
		protected Graphic _Graphic
		{
			get
			{
				if (graphic == null)
					graphic = GetComponent<Graphic>();
				return graphic;
			}
		}

		/// <summary>
		/// Radii of each corner for imageRect, in x top-left, y top-right, z bottom-right, w
		/// bottom-left order.
		/// </summary>
		public abstract Vector4 CalculateRadius(Rect imageRect);
	}
}
