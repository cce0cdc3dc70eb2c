/*
 * Plays each scene through Player.Execute as typed lines, then checks positions, alpha values,
 * colliders, components and printed text. The constructor loads MainMenu through Player.Start, and
 * the empty Do skips that start's output. Waits count 0.02 s frames, so pairs such as wait 2.9 and
 * wait 0.2 check a state just before and just after a script acts.
 */
using UnityEngine;
using Xunit;

// Plays through the player, as a person types the commands.
public class SceneTests : EngineTest
{
	public SceneTests()
	{
		Player.Start();
		Do();
	}

	[Fact]
	public void MainMenuBringsInTitleAndPlayThenPlayLeavesForTheStory()
	{
		Do("wait 2.9");
		Assert.False(Has<niddle>("play"));
		Do("wait 0.2");
		// After 3.1 s title has risen from y 6 to 0.9 and play from -6 to -0.51.
		At(GameObject.Find("title").transform.position, 0.28f, 0.9f);
		At(GameObject.Find("play").transform.position, -0.66f, -0.51f);
		Assert.True(Has<niddle>("play"));
		var log = Do("click play");
		Assert.True(log.IndexOf("AdMob interstitial") < log.IndexOf("Scene loaded: StoryScene"));
		// IndexOf gives -1 for absent text, which would pass the order check above, so the ad
		// line's presence is asserted here.
		Assert.Contains("AdMob interstitial", log);

		var doll = new GameObject("Dollcharater");
		// Engine keeps such an object through loads, so the null result expects MainMenu's own
		// code to destroy it.
		Object.DontDestroyOnLoad(doll);
		Do("load MainMenu");
		// Object's == counts a destroyed object as null; Assert.Null compares the reference and
		// would fail.
		Assert.True(doll == null);
	}

	[Fact]
	public void StoryEndBouncesNextInThenNextLeavesForSelection()
	{
		Do("click play", "send scenefinish endscene", "wait 0.5");
		Assert.True(Get<AudioSource>("task4").isPlaying && Get<AudioSource>("task5").isPlaying);
		Assert.False(Has<niddle>("next"));
		Do("wait 0.6");
		At(GameObject.Find("next").transform.position, 8.91f, -1.14f);
		Assert.True(Has<niddle>("next"));
		// SelectionScene has no case in Scenes.Build, so only the log line is checked.
		Assert.Contains("Scene loaded: SelectionScene", Do("click next"));
	}

	[Fact]
	public void Scene1PlacesEveryPropInTurnAndEndsOnNext()
	{
		Do("load Scene1", "click NextBtn", "wait 2.1");
		Assert.False(Get<tk2dButton>("NextBtn").enabled);
		Assert.Contains("tempchair1 has no enabled collider", Do("drag tempchair1 chair1"));
		Do("drag tempspotlight1 spotlight2");
		Assert.Equal(0f, Alpha("spotlight1"));
		Assert.NotNull(GameObject.Find("tempspotlight1"));
		Do("drag tempspotlight1 spotlight1", "wait 1.1", "drag tempspotlight2 spotlight2", "wait 1.1", "drag tempchair1 chair1", "wait 1.1",
			"drag tempchair2 chair2", "wait 1.1", "drag temptable table", "wait 1.1", "drag temptablecover tablecover", "wait 1.1",
			"drag tempcandelstand candelstand");
		Assert.Contains("standingboy: Animation standingboy plays", Do("wait 3.1"));
		Assert.Contains("standinggirl: Animation standinggirl plays", Do("send Scene1 HandleBoy", "wait 1.1"));
		var log = Do("send Scene1 HandleGirl", "wait 2.1", "drag tempjuice1 juice1", "wait 1.1", "drag tempjuice2 juice2",
			"drag boybuka buka", "wait 1.1", "drag tempring ring");
		foreach (var spot in new[] { "spotlight1", "spotlight2", "chair1", "chair2", "table", "tablecover", "candelstand", "juice1", "juice2", "buka", "ring" })
		{
			Assert.Equal(1f, Alpha(spot));
			Assert.False(Get<BoxCollider>(spot).enabled);
		}
		// Split on a text gives one more part than its occurrences: four plays give five parts.
		Assert.Equal(4, log.Split("PushSound: AudioSource plays").Length - 1);
		Assert.True(Get<tk2dButton>("NextBtn").enabled);
		log = Do("click NextBtn");
		Assert.Contains("Next Scene...", log);
		Assert.Contains("Scene loaded: SelectionScene", log);
	}

	[Fact]
	public void Scene2GoesBleachRinseMaskRinseLipstickAndEndsOnNext()
	{
		Do("load Scene2", "wait 1.5");
		// A 1 s brush drag is expected to be too short: the eye stays closed and gets no
		// BlinkEffect yet.
		Assert.DoesNotContain("Lip Stick Btn", Do("click lipstickdefault", "wait 1.6", "drag bleachbrush girl 1"));
		Assert.Equal((1f, false), (Alpha("closeeye"), Has<BlinkEffect>("closeeye")));
		Do("drag bleachbrush girl 1.5");
		// The drag loop stops once bleachbrush is destroyed, and Find skips removed objects.
		Assert.True(Alpha("bleachface") >= 1 && GameObject.Find("bleachbrush") == null && Has<BlinkEffect>("closeeye"));
		Do("wait 1.1", "drag shower girl 2.5", "wait 3.1");
		Assert.True(Alpha("bleachface") <= 0);
		// GeneralClass.face is static, and Engine.Reset does not clear it.
		Assert.Equal("maskk", GeneralClass.face);
		Do("drag mask girl 2.5");
		Assert.True(Alpha("maskface") >= 1);
		Do("wait 1.1", "drag shower girl 2.5", "wait 3.1");
		Assert.True(Alpha("maskface") <= 0);
		Do("click lipstickdefault", "wait 1.1", "drag lipstick2 lipsdefault 2.5");
		Assert.True(Alpha("lips2") >= 1 && Alpha("lipsdefault") <= 0);
		var log = Do("click NextBtn");
		Assert.Contains("AdMob interstitial", log);
		Assert.Contains("Scene loaded: SelectionScene", log);
	}

	[Fact]
	public void Scene3DressesTheDollThatScene4ShowsUntilHome()
	{
		Do("load Scene3", "wait 1.1", "drag magicwater talebody 2.5");
		foreach (var part in new[] { "talebody", "biki", "tale", "defaulthair" }) Assert.True(Alpha(part) <= 0);
		foreach (var part in new[] { "Dollcharater", "defaultdress", "defaulthairgirl" }) Assert.True(Alpha(part) >= 1);
		Assert.True(Get<BlinkEffect>("eye").enabled);
		// The player sends 2 as an int.
		Do("wait 1.1", "send Scene3 Dressbtns 2");
		Assert.Equal((0f, 1f, 0f, 0f), (Alpha("dress1"), Alpha("dress2"), Alpha("dress3"), Alpha("dress4")));
		Do("click NextBtn", "wait 1.1");
		At(GameObject.Find("Hair").transform.position, 0, 0);
		Assert.False(Get<tk2dButton>("NextBtn").enabled);
		Do("send Scene3 HairBtn 3");
		Assert.Equal((0f, 0f, 1f, 0f, 0f), (Alpha("defaulthairgirl"), Alpha("hair1"), Alpha("hair3"), Alpha("hair2"), Alpha("hair4")));
		var log = Do("click NextBtn");
		Assert.True(log.IndexOf("ChartBoost") < log.IndexOf("Scene loaded: Scene4"));
		// Home starts with its button off, so this click loads nothing.
		Assert.DoesNotContain("Scene loaded", Do("click home"));
		Do("wait 4.5");
		At(GameObject.Find("man").transform.position, -3.32f, -0.34f);
		Assert.False(Get<ParticleSystem>("flowers").isPlaying);
		Do("wait 2.6");
		Assert.True(Get<ParticleSystem>("flowers").isPlaying);
		// dress2 and hair3 are children of Dollcharater, kept through the load because Engine's
		// Kept walks up the parent chain.
		At(GameObject.Find("Dollcharater").transform.position, 1.5f, -0.3f);
		Assert.Equal((1f, 1f), (Alpha("dress2"), Alpha("hair3")));
		log = Do("click home");
		Assert.Contains("AdMob interstitial", log);
		Assert.Contains("Scene loaded: MainMenu", log);
		// Find returns a real null here, so Assert.Null fits.
		Assert.Null(GameObject.Find("Dollcharater"));
	}

	[Fact]
	public void Scene3DressButtonOutOfRangeChangesNoDressButShowsNext()
	{
		// 7 is outside dress1 to dress4.
		Do("load Scene3", "send Scene3 Dressbtns 7");
		Assert.Equal((0f, 0f, 0f, 0f), (Alpha("dress1"), Alpha("dress2"), Alpha("dress3"), Alpha("dress4")));
		Assert.True(Get<tk2dButton>("NextBtn").enabled);
		Assert.Equal(1f, Alpha("NextBtn"));
	}

	[Fact]
	public void Scene4WithoutTheDollRetriesIntoSelection()
	{
		var log = Do("load Scene4", "wait 7.1", "click retry");
		// Engine.Call logs a caught exception by its type name, so any such name contains
		// Exception.
		Assert.DoesNotContain("Exception", log);
		Assert.Contains("AdMob interstitial", log);
		Assert.Contains("Scene loaded: SelectionScene", log);
	}

	[Fact]
	public void MistakenLinesGetAShortMessageAndThePlayerGoesOn()
	{
		// An unknown verb prints the usage line, which starts with "? ".
		Assert.StartsWith("? ", Do("jump play"));
		Assert.Contains("? no active object named nosuchthing", Do("drag nosuchthing play"));
		Assert.Contains("has no receiver", Do("send MainMenu Nothing"));
		Assert.Contains("Scene loaded: StoryScene", Do("click play"));
	}
}
