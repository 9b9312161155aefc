/*
 * Rounds the two corners of one chosen image edge with a single radius, leaving the other two
 * corners square.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Only One Edge")]
public class OnlyOneEdgeModifier : ProceduralImageModifier
{
	[SerializeField]
	private float radius;

	[SerializeField]
	private ProceduralImageEdge side;

	public float Radius
	{
		get { return radius; }
		// Marking vertices dirty makes the graphic rebuild with the new radius.
		set
		{
			radius = value;
			_Graphic.SetVerticesDirty();
		}
	}

	public ProceduralImageEdge Side
	{
		get { return side; }
		set
		{
			side = value;
			_Graphic.SetVerticesDirty();
		}
	}

	public override Vector4 CalculateRadius(Rect imageRect)
	{
		// Components run top-left, top-right, bottom-right, bottom-left, so Right fills y and z.
		// Any unlisted enum value gives no rounding.
		switch (side)
		{
			case ProceduralImageEdge.Top:
				return new Vector4(radius, radius, 0, 0);
			case ProceduralImageEdge.Right:
				return new Vector4(0, radius, radius, 0);
			case ProceduralImageEdge.Bottom:
				return new Vector4(0, 0, radius, radius);
			case ProceduralImageEdge.Left:
				return new Vector4(radius, 0, 0, radius);
			default:
				return new Vector4(0, 0, 0, 0);
		}
	}

	public enum ProceduralImageEdge
	{
		Top,
		Bottom,
		Left,
		Right
	}
}
