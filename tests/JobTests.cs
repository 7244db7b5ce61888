/*
 * Plays the title and house levels that the host builds, driving them with Host.Run commands and,
 * where no command fits, by setting Input fields and calling PlayerLoop.Frame directly. Each test
 * begins with Host.Start, most through House, so the objects of an earlier test are destroyed,
 * while the static flags and input carry over. Results are read back through Host.Find, Host.Row
 * and Camera.main.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static state (csVariablesGlobales, Input), so no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the levels that example/ builds with the host's own commands.
public class JobTests
{
	static void Play(params string[] lines)
	{
		foreach (string line in lines) Host.Run(line);
	}

	// The house level, after its first frame.
	static void House()
	{
		Host.Start();
		PlayerLoop.Load("main");
		Play("wait 1");
	}

	static GameObject Find(string name) { return Host.Find(name); }
	static Light TVLight { get { return Find("TVLight").GetComponent<Light>(); } }
	static Camera View { get { return Camera.main; } }

	/// <summary>
	/// Signed yaw from -180 to 180, unlike Show's 0 to 360: forward (1, 0, 0) gives 90.
	/// </summary>
	static double Yaw()
	{
		Vector3 f = View.transform.forward;
		return Math.Atan2(f.x, f.z) * 180 / Math.PI;
	}

	static bool Animating(int row) { return Host.Row(row).GetComponent<Animator>().enabled; }

	[Fact]
	public void TitleLoadsMainOnlyOnceClickedAndTurned()
	{
		// 300 frames are five seconds at the stub's fixed 1/60 s; without a click the title stays,
		// and the load after it happens at the end of a frame.
		Host.Start();
		Play("wait 300");
		Assert.Equal("title", PlayerLoop.level);
		Play("click Title", "wait 300");
		Assert.Equal("main", PlayerLoop.level);
	}

	[Fact]
	public void LevelStartClearsFlagsAndStoredObjects()
	{
		House();
		// The remote clicked three times and then the TV set the cord flag among others, and
		// storing the Box fills the list, so the reloaded level has something to clear.
		Play("click Match", "click Wrench", "click MicroWave", "click KeyDungeon", "click RemoteControl",
			"click RemoteControl", "click RemoteControl", "click TV", "store Box");
		House();
		Assert.DoesNotContain(typeof(csVariablesGlobales).GetFields(BindingFlags.Public | BindingFlags.Static), f => f.GetValue(null) is true);
		Assert.Empty(csVariablesGlobales.ListaObjetos);
	}

	[Fact]
	public void KeysTurnTheViewAQuarterAtAGivenSpeed()
	{
		House();
		// 30 frames are half a second, so the quarter turn is expected part way then and done by
		// 120 frames.
		Play("key A", "wait 30");
		Assert.InRange(Yaw(), 20, 40);
		Play("wait 90");
		Assert.Equal(90, Yaw(), 1);
		Play("key D", "wait 120");
		Assert.Equal(0, Yaw(), 1);
	}

	[Fact]
	public void ScrollZoomsWithinThirtyAndSixty()
	{
		House();
		// A scroll of 1 is expected to narrow the view from 60 to 45, and larger scrolls to stop
		// at 30 and at 60.
		Play("scroll 1");
		Assert.Equal(45, View.fieldOfView, 3);
		Play("scroll 5");
		Assert.Equal(30, View.fieldOfView);
		Play("scroll -10");
		Assert.Equal(60, View.fieldOfView);
	}

	[Fact]
	public void RemoteDimsTheTVLightTwiceThenIsDone()
	{
		House();
		Play("click RemoteControl");
		Assert.Equal(3.7f, TVLight.range, 3);
		Play("click RemoteControl");
		Assert.Equal(2.4f, TVLight.range, 3);
		Assert.False(csVariablesGlobales.ControlRemotoActivado);
		Play("click RemoteControl");
		Assert.True(csVariablesGlobales.ControlRemotoActivado);
	}

	[Fact]
	public void TVGivesTheCordOnlyOnceTheRemoteIsDone()
	{
		House();
		Play("click TV");
		Assert.False(csVariablesGlobales.CordonActivado);
		Assert.False(TVLight.enabled);
		Play("click RemoteControl", "click RemoteControl", "click RemoteControl", "wait 1");
		Assert.True(TVLight.enabled);
		Play("click TV", "wait 5");
		Assert.True(csVariablesGlobales.CordonActivado);
		Assert.False(TVLight.enabled);
	}

	[Fact]
	public void LampLightsOnlyWithTheCord()
	{
		House();
		Play("click Lamp");
		Assert.False(Find("LampLight").activeSelf);
		Play("click RemoteControl", "click RemoteControl", "click RemoteControl", "click TV", "click Lamp");
		Assert.True(Find("LampLight").activeSelf);
	}

	[Fact]
	public void ClickedObjectsAreCollectedUnlessSomethingStandsInFront()
	{
		House();
		// Placed halfway along the ray from the camera to Match at (-3, 0, 5), where z = 2.5 gives
		// x = -1.5, so the box is hit first and the Match is not collected.
		Find("Box").transform.position = new Vector3(-1.5f, 0, 2.5f);
		Play("click Match");
		Assert.False(csVariablesGlobales.CerillosActivado);
		Assert.NotNull(Find("Match"));
		Find("Box").transform.position = new Vector3(-2, -1, 5);
		Play("click Match", "click Wrench", "click MicroWave", "click KeyDungeon");
		Assert.True(csVariablesGlobales.CerillosActivado && csVariablesGlobales.LlaveInglesaActivada
			&& csVariablesGlobales.Microondas && csVariablesGlobales.LlaveActivada);
		Assert.All(new[] { "Match", "Wrench", "MicroWave", "KeyDungeon" }, name => Assert.Null(Find(name)));
	}

	[Fact]
	public void SinkWorksOnlyWithTheWrench()
	{
		House();
		Play("key A", "wait 120", "click Lavatorio");
		Assert.False(csVariablesGlobales.LavatorioActivado);
		Play("key D", "wait 120", "click Wrench", "key A", "wait 120", "click Lavatorio");
		Assert.True(csVariablesGlobales.LavatorioActivado);
	}

	[Fact]
	public void ShowerShowsTheBathSaltOnTheThirdClick()
	{
		House();
		Assert.False(Find("BathSalt").activeSelf);
		Play("key A", "wait 120", "click Shower", "click Shower");
		Assert.False(Find("BathSalt").activeSelf);
		Play("click Shower");
		Assert.True(Find("BathSalt").activeSelf);
	}

	[Fact]
	public void StoredObjectsDropLastFirstOnePerPress()
	{
		House();
		GameObject match = Find("Match"), wrench = Find("Wrench");
		// Storing Plane is expected to add nothing, so only the match and wrench are listed, in
		// the order stored.
		Play("store Match", "store Plane", "store Wrench");
		Assert.False(match.activeSelf);
		Assert.Equal(new[] { match, wrench }, csVariablesGlobales.ListaObjetos);
		// The middle button held over two frames drops one object.
		Input.held[2] = true;
		PlayerLoop.Frame();
		PlayerLoop.Frame();
		Input.held[2] = false;
		PlayerLoop.Frame();
		Assert.True(wrench.activeSelf);
		Assert.Equal(new Vector3(0, -1, 2), wrench.transform.position);
		Assert.Equal(new[] { match }, csVariablesGlobales.ListaObjetos);
		Play("drop");
		Assert.True(match.activeSelf);
		Assert.Empty(csVariablesGlobales.ListaObjetos);
	}

	[Fact]
	public void DraggedBoxFollowsTheMouseSidewaysWithTheCursorHidden()
	{
		House();
		Play("drag Box 100");
		Transform box = Find("Box").transform;
		// Focal is 300 / tan 30° ≈ 519.6 and the box sits at depth 5, so 100 pixels move it 100 ×
		// 5 / 519.6 ≈ 0.96, from x = -2 to about -1.04.
		Assert.Equal(-2 + 100 * 5 / (300 / Math.Tan(Math.PI / 6)), box.position.x, 3);
		Assert.True(Cursor.visible);
		// Pressed off its centre, the box keeps its place under the cursor instead of jumping.
		float x = box.position.x;
		Input.mousePosition.x += 30;
		Input.held[0] = true;
		PlayerLoop.Frame();
		Input.mousePosition.y += 50;
		PlayerLoop.Frame();
		Assert.Equal(x, box.position.x, 3);
		Assert.Equal(-1, box.position.y);
		Assert.False(Cursor.visible);
		Input.held[0] = false;
		PlayerLoop.Frame();
		Assert.True(Cursor.visible);
	}

	[Fact]
	public void InventoryStacksRowsOfKnownItemsWithSprites()
	{
		House();
		GUI gui = Find("Inventory").GetComponent<GUI>();
		Assert.Equal(0, Find("ItemContainer").GetComponent<UnityEngine.UI.Image>().color.a);
		gui.cordSprite = null;
		// sword is expected to be skipped as unknown, and cord because its sprite was cleared,
		// leaving three rows 50 apart (height 40 plus spacing 10) from y = -20.
		Play("add wrench", "add sword", "add cord", "add match", "add keyDungeon");
		string[] rows = Enumerable.Range(0, 4).Select(i => Host.Row(i) == null ? null : Host.Row(i).tagname + " "
			+ Host.Row(i).GetComponent<RectTransform>().anchoredPosition.y + " "
			+ Host.Row(i).transform.FindChild("Image").GetComponent<UnityEngine.UI.Image>().sprite.name).ToArray();
		Assert.Equal(new[] { "wrench -20 wrench", "match -70 match", "keyDungeon -120 keyDungeon", null }, rows);
	}

	[Fact]
	public void InventoryRowsHighlightAndOneIsSelected()
	{
		House();
		Play("add wrench", "add match");
		Assert.False(Animating(0));
		Play("row 0 over");
		Assert.True(Animating(0));
		Play("row 0 out", "row 1 down");
		Assert.False(Animating(0));
		Assert.True(Animating(1));
		Play("row 0 down");
		Assert.False(Animating(1));
		Play("row 0 out");
		Assert.True(Animating(0));
	}

	[Fact]
	public void CandleHaloStartsAfterTheFirstFrame()
	{
		House();
		Assert.True(Find("Candle").GetComponent<Halo>().enabled);
		Assert.True(Find("Candle").GetComponent<Animator>().enabled);
	}
}
