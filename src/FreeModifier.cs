using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Free")]
public class FreeModifier : ProceduralImageModifier
{
	[SerializeField]
	private Vector4 radius;

	/// <summary>
	/// Radii of each corner
	/// <para>
	/// x: top-left, y:top-right, z:bottom-right, w:bottom-left
	/// </para>
	/// </summary>
	public Vector4 Radius
	{
		get { return radius; }
		set
		{
			radius = value;
			_Graphic.SetVerticesDirty();
		}
	}

	/// <summary>
	/// The rect size is ignored here, so the radii apply exactly as entered.
	/// </summary>
	public override Vector4 CalculateRadius(Rect imageRect)
	{
		return radius;
	}

	/// <summary>
	/// Runs on inspector edits and clamps each corner at zero, so negative radii never reach the
	/// shape.
	/// </summary>
	protected void OnValidate()
	{
		radius.x = Mathf.Max(0, radius.x);
		radius.y = Mathf.Max(0, radius.y);
		radius.z = Mathf.Max(0, radius.z);
		radius.w = Mathf.Max(0, radius.w);
	}
}
