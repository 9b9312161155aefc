using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.ProceduralImage;

/// <summary>
/// Plays the Unity host's part through the engine stand-in: builds the scene from the scripts,
/// plays the clicks and the frames, and prints what each script did.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Three demos, only the first shown; the last holds a list left part-way down while hidden.
		GameObject[] demos = { new GameObject(), new GameObject(), new GameObject() };
		demos[1].SetActive(false);
		demos[2].SetActive(false);
		ScrollRect list = demos[2].AddComponent<ScrollRect>();
		demos[2].AddComponent<ResetScroll>().mScrollRect = list;
		list.verticalNormalizedPosition = 0.3f;
		DemoController controller = new GameObject().AddComponent<DemoController>();
		Host.SetSerialized(controller, "m_Demos", demos);
		controller.Move(1);
		Console.WriteLine("Move(1): demo " + Array.FindIndex(demos, d => d.activeSelf) + " shown");
		controller.Move(-1);
		Console.WriteLine("Move(-1): demo " + Array.FindIndex(demos, d => d.activeSelf) + " shown");
		Console.WriteLine("List on the last demo before it opens: " + list.verticalNormalizedPosition);
		controller.Move(-1);
		Console.WriteLine("Move(-1): demo " + Array.FindIndex(demos, d => d.activeSelf) + " shown");
		Console.WriteLine("List on the last demo after it opens: " + list.verticalNormalizedPosition);

		// Carousel pages: cg1 shown, the others hidden; page 1 comes in and page 0 goes out.
		SetToggle toggle = new GameObject().AddComponent<SetToggle>();
		CanvasGroup[] pages = new CanvasGroup[17];
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i] = new GameObject().AddComponent<CanvasGroup>();
			pages[i].alpha = i == 0 ? 1 : 0;
			pages[i].gameObject.SetActive(i == 0);
			Host.SetSerialized(toggle, "cg" + (i + 1), pages[i]);
		}
		toggle.text = new GameObject().AddComponent<Text>();
		toggle.SetPanel(1, 0);
		int frames = 0;
		for (; pages[0].gameObject.activeSelf; frames++)
			Host.Frame(1 / 60f);
		Console.WriteLine("After " + frames + " frames: cg2 alpha " + pages[1].alpha + ", active " + pages[1].gameObject.activeSelf
			+ "; cg1 alpha " + pages[0].alpha + ", active " + pages[0].gameObject.activeSelf + "; text alpha " + toggle.text.color.a);

		// Curved carousel items in cells at x = -200, 0 and 200.
		AnimationCurve curve = new AnimationCurve(new Keyframe(-200, -40), new Keyframe(0, 0), new Keyframe(200, -40));
		SetAlpha[] items = new SetAlpha[3];
		for (int i = 0; i < items.Length; i++)
		{
			GameObject cell = new GameObject();
			cell.transform.localPosition = new Vector3(200 * (i - 1), 0, 0);
			items[i] = new GameObject().AddComponent<SetAlpha>();
			items[i].curve = curve;
			items[i].transform.parent = cell.transform;
		}
		Host.Frame(1 / 60f);
		foreach (SetAlpha item in items)
			Console.WriteLine("Item in the cell at x = " + item.transform.parent.localPosition.x + ": local y " + item.transform.localPosition.y);

		// Corner radii of a 200x60 image.
		Rect rect = new Rect(0, 0, 200, 60);
		FreeModifier free = Image<FreeModifier>();
		Host.SetSerialized(free, "radius", new Vector4(10, -5, 20, 0));
		UniformModifier uniform = Image<UniformModifier>();
		uniform.Radius = 12;
		OnlyOneEdgeModifier edge = Image<OnlyOneEdgeModifier>();
		edge.Side = OnlyOneEdgeModifier.ProceduralImageEdge.Right;
		edge.Radius = 10;
		Console.WriteLine("Free (10, -5, 20, 0): " + free.CalculateRadius(rect));
		Console.WriteLine("Uniform 12: " + uniform.CalculateRadius(rect));
		Console.WriteLine("Round: " + Image<RoundModifier>().CalculateRadius(rect));
		Console.WriteLine("Only one edge, Right 10: " + edge.CalculateRadius(rect));

		// The default sprite.
		Sprite sprite = EmptySprite.Get();
		Console.WriteLine("Default sprite found: " + (sprite != null) + ", same on a second call: " + (EmptySprite.Get() == sprite));
		Console.WriteLine("IsEmptySprite: " + EmptySprite.IsEmptySprite(sprite) + " for it, " + EmptySprite.IsEmptySprite(new Sprite()) + " for another");
	}

	/// <summary>
	/// An image object: a GameObject with a Graphic and the modifier T.
	/// </summary>
	private static T Image<T>() where T : ProceduralImageModifier, new()
	{
		GameObject image = new GameObject();
		image.AddComponent<Graphic>();
		return image.AddComponent<T>();
	}
}
