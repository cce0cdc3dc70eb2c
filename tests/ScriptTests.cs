/*
 * These tests build game objects, attach one script each, advance the engine by single frames or
 * by seconds, and then assert positions, scales, angles, alphas and play states. With names the
 * object after the script type and places it before attaching the script. Most animation tests
 * check one peak and then a return after the same span again, which pins both the amplitude and
 * the period.
 */
using System;
using UnityEngine;
using Xunit;

// The scripts as the engine runs them: objects, components and frames.
public class ScriptTests : EngineTest
{
	/// <summary>
	/// Counts the Arrived messages it gets, so the MoveTo test can show the callback comes exactly
	/// once, and only after the move ends.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public int calls;
		void Arrived() => calls++;
	}

	/// <summary>
	/// The position is set before AddComponent, so a script that reads its start position when it
	/// starts sees these coordinates.
	/// </summary>
	static GameObject With<T>(float x = 0, float y = 0, float z = 0) where T : Component
	{
		var item = Make(typeof(T).Name);
		item.transform.position = new Vector3(x, y, z);
		item.AddComponent<T>();
		return item;
	}

	[Fact]
	public void HeldTempPropShowsItsSpotThenSnapsBackAndRaisesEvents()
	{
		Make("chair1", 0, 0, 0);
		var prop = Make("tempchair1", 2, 3);
		var drag = prop.AddComponent<DragHandler>();
		Engine.Frame();
		int down = 0, move = 0, up = 0;
		drag.ActionDownEvent += () => down++;
		drag.ActionMoveEvent += () => move++;
		drag.ActionUpEvent += () => up++;

		// The pointer starts on the prop's own spot (2,3) and is then dragged to (5,6). While
		// held, the prop follows at z = -1 and chair1 shows at alpha 0.5. On release both are
		// undone and each event fires once.
		Input.mousePosition = new Vector3(2, 3, 0);
		Engine.Send(prop, "OnMouseDown");
		Assert.Equal(0.5f, Alpha("chair1"));
		Input.mousePosition = new Vector3(5, 6, 0);
		Engine.Send(prop, "OnMouseDrag");
		At(prop.transform.position, 5, 6, -1);
		Engine.Send(prop, "OnMouseUp");
		Assert.Equal(0f, Alpha("chair1"));
		At(prop.transform.position, 2, 3);
		Assert.Equal((1, 1, 1), (down, move, up));
	}

	[Fact]
	public void HeldLipstickGrowsAndReleasedShowerStopsTheWater()
	{
		var lipstick = Make("lipstick3");
		lipstick.AddComponent<DragHandler>();
		var shower = Make("shower");
		shower.AddComponent<DragHandler>();
		// Both are playing beforehand, so the asserts below can show that releasing the shower
		// stops them.
		new GameObject("pani").AddComponent<ParticleSystem>().Play();
		new GameObject("PaniSound").AddComponent<AudioSource>().Play();
		Engine.Frame();

		Engine.Send(lipstick, "OnMouseDown");
		At(lipstick.transform.localScale, 1.5f, 1.5f);
		Engine.Send(lipstick, "OnMouseUp");
		At(lipstick.transform.localScale, 1, 1);
		Engine.Send(shower, "OnMouseUp");
		Assert.False(Get<ParticleSystem>("pani").isPlaying);
		Assert.False(Get<AudioSource>("PaniSound").isPlaying);
	}

	[Fact]
	public void JuiceJellyHandsOverToItsSquashPulse()
	{
		var jelly = With<JuiceJelly>();
		jelly.transform.localScale = new Vector3(0.5f, 0.5f, 1);
		Engine.Run(0.22f);
		// The scale starts at 0.5. By 0.22 s it must have reached the squash pose (1, 0.9).
		At(jelly.transform.localScale, 1, 0.9f, 1);
	}

	[Fact]
	public void JellyEffectStretchesThenSquashes()
	{
		var jelly = With<jellyeffect>();
		// At 0.32 s x is squeezed to 0.9. At 1.12 s it is y instead, so the two poses alternate.
		Engine.Run(0.32f);
		At(jelly.transform.localScale, 0.9f, 1, 1);
		Engine.Run(0.8f);
		At(jelly.transform.localScale, 1, 0.9f, 1);
	}

	[Fact]
	public void ScaleBtnEffectPulsesToOnePointOneAndBack()
	{
		var button = With<ScaleBtnEffect>();
		Engine.Run(0.52f);
		At(button.transform.localScale, 1.1f, 1.1f, 1);
		Engine.Run(0.5f);
		At(button.transform.localScale, 1, 1, 1);
	}

	[Fact]
	public void NiddleSwingsBetweenMinusFiveAndFive()
	{
		var needle = With<niddle>();
		Engine.Frame();
		// The angle starts at -5, is at +5 after 0.7 s and back at -5 after another 0.7 s. That
		// makes one swing take 0.7 s, checked to two decimals.
		Assert.Equal(-5f, needle.transform.eulerAngles.z);
		Engine.Run(0.7f);
		Assert.Equal(5f, needle.transform.eulerAngles.z, 2);
		Engine.Run(0.7f);
		Assert.Equal(-5f, needle.transform.eulerAngles.z, 2);
	}

	[Fact]
	public void LoopRotateTurnsThreeTimesIn24SecondsAndStartsOver()
	{
		var wheel = With<LoopRotate>();
		Engine.Run(24.02f);
		// -1080 is three turns of 360 degrees, 8 s each. One frame later the angle must lie in
		// -2..0, which shows it restarted instead of continuing.
		Assert.Equal(-1080f, wheel.transform.eulerAngles.z, 1);
		Engine.Frame();
		Assert.InRange(wheel.transform.eulerAngles.z, -2f, 0f);
	}

	[Fact]
	public void RotationTurnsToHalfWayAtItsSpeedIn45SecondsAndSwingsBack()
	{
		var item = With<Rotation>();
		Engine.Run(45.02f);
		Assert.Equal(90f, item.transform.eulerAngles.z, 1);
		Engine.Run(90f);
		// After another 90 s the angle is 90 again, so a full swing out and back lasts 90 s.
		Assert.Equal(90f, item.transform.eulerAngles.z, 1);
	}

	/// <summary>
	/// Every arrow starts at (1,1,5). At 0.52 s it is offset by 0.2 on x or on x and y, with z
	/// forced to -1 or 0. By 1.02 s it is back at the start, z included.
	/// </summary>
	[Theory]
	[InlineData(typeof(LeftArrowEffect), 1.2f, 1, -1)]
	[InlineData(typeof(rightarrow), 0.8f, 1, -1)]
	[InlineData(typeof(arrowneweffect), 0.8f, 0.8f, 0)]
	public void ArrowsDriftFromWhereTheyStartWithZPinned(Type arrow, float x, float y, float z)
	{
		var item = Make("arrow");
		item.transform.position = new Vector3(1, 1, 5);
		item.AddComponent(arrow);
		Engine.Run(0.52f);
		At(item.transform.position, x, y, z);
		Engine.Run(0.5f);
		At(item.transform.position, 1, 1, 5);
	}

	[Fact]
	public void MoveSampleMovesTwoAlongXAndBack()
	{
		var item = With<MoveSample>(1, 1);
		Engine.Run(1.1f);
		// Moving from x = 1 to 3 takes about a second, and the return takes the next second.
		At(item.transform.position, 3, 1);
		Engine.Run(1f);
		At(item.transform.position, 1, 1);
	}

	[Fact]
	public void RotateSampleTurnsAQuarterOnX()
	{
		var item = With<RotateSample>();
		Engine.Run(1.4f);
		At(item.transform.eulerAngles, 90, 0);
	}

	[Fact]
	public void MovetoReachesXAndYAndTellsTheTarget()
	{
		var mover = With<MoveTo>(0, 0, 4);
		var receiver = new GameObject("receiver").AddComponent<Receiver>();
		// Neither 0.4 s nor 0.8 s is enough to show which number is the duration and which the
		// delay. The tests only show no callback by 0.4 s, and arrival by 0.8 s with z kept at 4.
		mover.GetComponent<MoveTo>().Moveto(mover, 3, -2, 0.5f, 0.2f, iTween.EaseType.easeOutBounce, "Arrived", receiver.gameObject);
		Engine.Run(0.4f);
		Assert.Equal(0, receiver.calls);
		Engine.Run(0.4f);
		At(mover.transform.position, 3, -2, 4);
		Assert.Equal(1, receiver.calls);
	}

	[Fact]
	public void TreeEffectSwapsItsSpritesEachSecond()
	{
		var tree = new GameObject("tree").AddComponent<TreeEffect>();
		// Both objects are assigned before the first frame, so the script finds them when it
		// starts.
		tree.Go1 = Make("door1");
		tree.Go2 = Make("door2");
		Engine.Frame();
		Assert.Equal((1f, 0f), (Alpha("door1"), Alpha("door2")));
		Engine.Run(1);
		Assert.Equal((0f, 1f), (Alpha("door1"), Alpha("door2")));
		Engine.Run(1);
		Assert.Equal((1f, 0f), (Alpha("door1"), Alpha("door2")));
	}

	[Fact]
	public void BgScrolllingWrapsItsOffsetAndRestoresItWhenDisabled()
	{
		foreach (var name in new[] { "collision", "partical1" })
		{
			var effect = new GameObject(name);
			effect.AddComponent<ParticleSystem>();
			effect.AddComponent<Renderer>();
		}
		var background = new GameObject("background");
		var material = background.AddComponent<Renderer>().sharedMaterial;
		// The offset starts at 0.3, yet 25 s at speed 0.1 gives 2.5, which wraps to 0.5. So the
		// start value is not added in, and it returns only when the script is disabled.
		material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
		background.AddComponent<bgScrollling>().speed = 0.1f;

		Engine.Run(25);
		Assert.Equal(0.5f, material.GetTextureOffset("_MainTex").x, 3);
		Assert.True(Get<ParticleSystem>("collision").isPlaying && Get<ParticleSystem>("partical1").isPlaying);
		Assert.Equal(50, Get<Renderer>("partical1").sortingOrder);
		background.GetComponent<bgScrollling>().enabled = false;
		Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").x);
	}

	[Fact]
	public void SampleInfoButtonOpensItsAddress()
	{
		new GameObject("info").AddComponent<SampleInfo>();
		Engine.Frame();
		Assert.True(Engine.ClickGui("http://itween.pixelplacement.com"));
		Assert.Contains("Open URL: http://itween.pixelplacement.com", Do());
	}

	[Fact]
	public void BlinkEffectHidesTheEyeThenShowsItForAMoment()
	{
		// Hidden on the first frame, shown at 2 s and hidden again 0.2 s later.
		Make("closeeye").AddComponent<BlinkEffect>();
		Engine.Frame();
		Assert.Equal(0f, Alpha("closeeye"));
		Engine.Run(2);
		Assert.Equal(1f, Alpha("closeeye"));
		Engine.Run(0.2f);
		Assert.Equal(0f, Alpha("closeeye"));
	}
}
