using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.ProceduralImage;
using Xunit;

// The engine stand-in keeps global state (frame time, live behaviours).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	/// <summary>
	/// The 20 frames are more than the 13 a fade needs, so every coroutine already started has run
	/// to its end before the asserts.
	/// </summary>
	private static void Frames()
	{
		// A 0.2 s fade takes 13 frames of 1/60 s.
		for (int i = 0; i < 20; i++)
			Host.Frame(1 / 60f);
	}

	/// <summary>
	/// The Graphic goes on first, so it is already there if the modifier reaches for _Graphic as
	/// soon as AddComponent enables it.
	/// </summary>
	private static T Image<T>() where T : ProceduralImageModifier, new()
	{
		GameObject image = new GameObject();
		image.AddComponent<Graphic>();
		return image.AddComponent<T>();
	}

	[Fact]
	public void DemoControllerShowsOneDemoAndWrapsBothWays()
	{
		GameObject[] demos = { new GameObject(), new GameObject(), new GameObject() };
		demos[1].SetActive(false);
		demos[2].SetActive(false);
		DemoController controller = new GameObject().AddComponent<DemoController>();
		Host.SetSerialized(controller, "m_Demos", demos);

		// Starting from demo 0, the first Move(1) shows demo 1. Two more reach 2 and then wrap to
		// 0. Move(-1) from 0 wraps back to 2.
		controller.Move(1);
		Assert.Equal(new[] { false, true, false }, Array.ConvertAll(demos, d => d.activeSelf));
		controller.Move(1);
		controller.Move(1);
		Assert.Equal(new[] { true, false, false }, Array.ConvertAll(demos, d => d.activeSelf));
		controller.Move(-1);
		Assert.Equal(new[] { false, false, true }, Array.ConvertAll(demos, d => d.activeSelf));
	}

	/// <summary>
	/// Fills cg1 to cg17 in order. Only page 0 starts active with alpha 1, and the text starts at
	/// the Graphic default alpha of 1.
	/// </summary>
	private static SetToggle Carousel(CanvasGroup[] pages)
	{
		SetToggle toggle = new GameObject().AddComponent<SetToggle>();
		for (int i = 0; i < pages.Length; i++)
		{
			pages[i] = new GameObject().AddComponent<CanvasGroup>();
			pages[i].alpha = i == 0 ? 1 : 0;
			pages[i].gameObject.SetActive(i == 0);
			Host.SetSerialized(toggle, "cg" + (i + 1), pages[i]);
		}
		toggle.text = new GameObject().AddComponent<Text>();
		return toggle;
	}

	[Fact]
	public void SetPanelFadesEachPageInAndTheLastOneOut()
	{
		CanvasGroup[] pages = new CanvasGroup[17];
		SetToggle toggle = Carousel(pages);

		// Every page comes in once and goes out once, so each case of both switches runs.
		for (int step = 1; step <= pages.Length; step++)
		{
			// Steps 1 to 16 show pages 1 to 16 in turn. Step 17 gives 17 % 17 = 0 and brings page
			// 0 back, always leaving page step - 1.
			int shown = step % pages.Length;
			toggle.SetPanel(shown, step - 1);
			Frames();
			for (int i = 0; i < pages.Length; i++)
			{
				Assert.Equal(i == shown, pages[i].gameObject.activeSelf);
				Assert.Equal(i == shown ? 1 : 0, pages[i].alpha);
			}
			// The text is expected to be visible only while page 0 is shown.
			Assert.Equal(shown == 0 ? 1 : 0, toggle.text.color.a);
		}

		// Away to page 1 and back before the fades end: page 0 stays shown.
		toggle.SetPanel(1, 0);
		Host.Frame(1 / 60f);
		toggle.SetPanel(0, 1);
		Frames();
		Assert.True(pages[0].gameObject.activeSelf);
		Assert.Equal(1, pages[0].alpha);
		Assert.False(pages[1].gameObject.activeSelf);
	}

	[Fact]
	public void SetPanelOutsideThePagesAndZeroDurationChangeNothing()
	{
		CanvasGroup[] pages = new CanvasGroup[17];
		SetToggle toggle = Carousel(pages);

		// Both indices fall outside the pages: 17 is one past the last index, 16, and -1 is before
		// the first.
		toggle.SetPanel(17, -1);
		Frames();
		Assert.True(pages[0].gameObject.activeSelf);
		Assert.Equal(1, pages[0].alpha);
		Assert.Equal(1, toggle.text.color.a);

		// The enumerators are drained by hand with no frames. The expected alphas below show these
		// calls leave both targets as they were.
		IEnumerator fade = toggle.SpriteFade(pages[1], 1, 0, true);
		while (fade.MoveNext())
		{
		}
		fade = toggle.SpriteFade(toggle.text, 0, 0);
		while (fade.MoveNext())
		{
		}
		Assert.Equal(0, pages[1].alpha);
		Assert.Equal(1, toggle.text.color.a);
	}

	[Fact]
	public void SetAlphaPutsItemsOnTheCurveAtTheirWorldX()
	{
		AnimationCurve curve = new AnimationCurve(new Keyframe(-200, -40), new Keyframe(0, 0), new Keyframe(200, -40));
		// Curve values, traced: -100 is halfway from -200 to 0, giving -40 + 40 * 0.5 = -20. 50 is
		// a quarter of the way from 0 to 200, giving -10. 300 is past the last key and held at
		// -40.
		float[] cellX = { -100, 50, 300 };
		float[] expectedY = { -20, -10, -40 };
		SetAlpha[] items = new SetAlpha[cellX.Length];
		for (int i = 0; i < items.Length; i++)
		{
			GameObject cell = new GameObject();
			cell.transform.localPosition = new Vector3(cellX[i], 0, 0);
			items[i] = new GameObject().AddComponent<SetAlpha>();
			items[i].curve = curve;
			// The item's own local x stays 0, so TransformPoint gives a world x equal to the
			// cell's x.
			items[i].transform.parent = cell.transform;
		}

		Host.Frame(1 / 60f);

		for (int i = 0; i < items.Length; i++)
			Assert.Equal(new Vector3(0, expectedY[i], 0), items[i].transform.localPosition);
	}

	[Fact]
	public void ResetScrollPutsTheListBackAtTheTopWhenShown()
	{
		GameObject demo = new GameObject();
		// The object is made inactive before the components are added, so their OnEnable waits
		// until SetActive(true).
		demo.SetActive(false);
		ScrollRect list = demo.AddComponent<ScrollRect>();
		demo.AddComponent<ResetScroll>().mScrollRect = list;
		list.verticalNormalizedPosition = 0.3f;

		demo.SetActive(true);

		Assert.Equal(1, list.verticalNormalizedPosition);
	}

	[Fact]
	public void FreeModifierReturnsItsRadiiClampedAtZero()
	{
		FreeModifier free = Image<FreeModifier>();
		// The negative top-right value of -5 is expected back as 0.
		Host.SetSerialized(free, "radius", new Vector4(10, -5, 20, 0));
		Assert.Equal(new Vector4(10, 0, 20, 0), free.CalculateRadius(new Rect(0, 0, 200, 60)));
	}

	[Theory]
	[InlineData(OnlyOneEdgeModifier.ProceduralImageEdge.Top, 10, 10, 0, 0)]
	[InlineData(OnlyOneEdgeModifier.ProceduralImageEdge.Right, 0, 10, 10, 0)]
	[InlineData(OnlyOneEdgeModifier.ProceduralImageEdge.Bottom, 0, 0, 10, 10)]
	[InlineData(OnlyOneEdgeModifier.ProceduralImageEdge.Left, 10, 0, 0, 10)]
	[InlineData((OnlyOneEdgeModifier.ProceduralImageEdge)7, 0, 0, 0, 0)]
	public void OnlyOneEdgeModifierRoundsTheCornersOfItsSide(OnlyOneEdgeModifier.ProceduralImageEdge side, float x, float y, float z, float w)
	{
		OnlyOneEdgeModifier edge = Image<OnlyOneEdgeModifier>();
		edge.Side = side;
		edge.Radius = 10;
		Assert.Equal(new Vector4(x, y, z, w), edge.CalculateRadius(new Rect(0, 0, 200, 60)));
	}

	[Fact]
	public void RoundAndUniformModifiersGiveOneRadiusToEveryCorner()
	{
		UniformModifier uniform = Image<UniformModifier>();
		uniform.Radius = 12;
		// The expected 30 is half the rectangle's shorter side, its height of 60.
		Assert.Equal(new Vector4(30, 30, 30, 30), Image<RoundModifier>().CalculateRadius(new Rect(0, 0, 200, 60)));
		Assert.Equal(new Vector4(12, 12, 12, 12), uniform.CalculateRadius(new Rect(0, 0, 200, 60)));
	}

	[Fact]
	public void EmptySpriteLoadsThePlaceholderOnce()
	{
		Sprite sprite = EmptySprite.Get();
		Assert.NotNull(sprite);
		// Assert.Same shows that the second call returns the same object, not a fresh load.
		Assert.Same(sprite, EmptySprite.Get());
		Assert.True(EmptySprite.IsEmptySprite(sprite));
		Assert.False(EmptySprite.IsEmptySprite(new Sprite()));
	}
}
