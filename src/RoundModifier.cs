/*
 * Gives every corner half the shorter side, so a 100 by 40 image gets radius 20.
 */
using UnityEngine;
using UnityEngine.UI.ProceduralImage;

[ModifierID("Round")]
public class RoundModifier : ProceduralImageModifier
{
	public override Vector4 CalculateRadius(Rect imageRect)
	{
		float d = Mathf.Min(imageRect.width, imageRect.height) * 0.5f;
		return new Vector4(d, d, d, d);
	}
}
