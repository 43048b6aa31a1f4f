/*
 * Runs test.cs against the example's scene through Engine, pressing buttons by gazing at them and
 * checking the children and slots that Shown reports. A gaze of s seconds runs s / 0.25 frames, so
 * "2 ..." is eight frames.
 */
using System.Linq;
using Xunit;

// Each test runs test.cs in the example's scene, pressing buttons by gazing at them as the example does.
public class ViewerTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so every test starts from a fresh scene with
	/// every child hidden and every slot plain.
	/// </summary>
	private readonly Engine engine = new Engine ();

	/// <summary>
	/// Runs the lines in order, each one a gaze followed by looking away, and fails at once if any
	/// line names no button.
	/// </summary>
	private string[] Gaze(params string[] lines) {
		foreach (string line in lines)
			Assert.True (engine.Gaze (line));
		return engine.Shown ().ToArray ();
	}

	[Fact]
	public void GazePressesEveryTwoSecondsUntilTheGazeLeaves() {
		test button = engine.Button ("nextGlassOvalado", null);
		button.PointerEnter ();
		// Seven frames are 1.75 seconds, one frame short of the two seconds that first show a
		// child.
		for (int frame = 0; frame < 7; frame++)
			Engine.Frame (button);
		Assert.Empty (engine.Shown ());
		Engine.Frame (button);
		Assert.Equal (new[] { "Ovalado: 1" }, engine.Shown ());
		for (int frame = 0; frame < 8; frame++)
			Engine.Frame (button);
		Assert.Equal (new[] { "Ovalado: 5" }, engine.Shown ());
		// After looking away, sixteen more frames must leave the shown child unchanged.
		button.PointerDown ();
		for (int frame = 0; frame < 16; frame++)
			Engine.Frame (button);
		Assert.Equal (new[] { "Ovalado: 5" }, engine.Shown ());
	}

	[Fact]
	public void AnInterruptedGazeKeepsItsTime() {
		// 1.5 seconds is six frames; the later 0.5 seconds adds two, reaching the eight frames
		// only if the first gaze's time carries over.
		Assert.Empty (Gaze ("1.5 nextGlassOvalado"));
		Assert.Equal (new[] { "Ovalado: 1" }, Gaze ("0.5 nextGlassOvalado"));
	}

	[Fact]
	public void FramesStepAndWrapBothWays() {
		// Shown skips parents with no shown child, so a single entry means no other parent shows
		// anything.
		Assert.Equal (new[] { "Redondo: 1" }, Gaze ("2 nextGlassRedondo"));
		Assert.Equal (new[] { "Redondo: 20" }, Gaze ("2 nextGlassRedondo"));
		Assert.Equal (new[] { "Redondo: 24" }, Gaze ("4 nextGlassRedondo"));
		Assert.Equal (new[] { "Redondo: 1" }, Gaze ("2 nextGlassRedondo"));
		Assert.Equal (new[] { "Redondo: 24" }, Gaze ("2 backGlassRedondo"));
	}

	[Fact]
	public void ContactsStepAndWrapBothWaysAndClear() {
		Assert.Equal (new[] { "ContCuadrado: 1" }, Gaze ("2 nextContactCuadrado"));
		Assert.Equal (new[] { "ContCuadrado: 7" }, Gaze ("4 nextContactCuadrado"));
		Assert.Equal (new[] { "ContCuadrado: 1" }, Gaze ("2 nextContactCuadrado"));
		Assert.Equal (new[] { "ContCuadrado: 7" }, Gaze ("2 backContactCuadrado"));
		Assert.Equal (new[] { "ContCuadrado: 4" }, Gaze ("2 backContactCuadrado"));
		Assert.Empty (Gaze ("2 clearContactCuadrado"));
	}

	[Fact]
	public void AFrameAndAContactOfAShapeNeverShowTogether() {
		Assert.Equal (new[] { "ContAlargado: 1" }, Gaze ("2 nextGlassAlargado", "2 nextContactAlargado"));
		Assert.Equal (new[] { "Alargado: 1" }, Gaze ("2 backGlassAlargado"));
	}

	[Fact]
	public void RecolouringTheFrameSetsTheSlotsOrRenderersOfItsRow() {
		// Entries such as 23[1]=red are slots of child 23 that no longer hold plain, while 22 is
		// the shown child.
		Assert.Equal (new[] { "Redondo: 22 23[0]=red 23[1]=red 23[3]=red 23[5]=red 23[6]=red" }, Gaze ("6 nextGlassRedondo", "2 changeMaterialRedondo red"));
		Assert.Equal (new[] { "Ovalado: 1 2[0]=red 4[0]=red", "Redondo: 22 23[0]=red 23[1]=red 23[3]=red 23[5]=red 23[6]=red" }, Gaze ("2 nextGlassOvalado", "2 changeMaterialOvalado red"));
	}

	[Fact]
	public void RecolouringChangesNothingWhenNoFrameIsShown() {
		Assert.Equal (new[] { "ContDiamante: 1" }, Gaze ("2 nextContactDiamante", "2 changeMaterialDiamante red", "2 changeFiltrolDiamante red"));
	}

	[Fact]
	public void RecolouringOvaladosSixthFrameSetsTwoSlotsOfChild36() {
		Assert.Equal (new[] { "Ovalado: 35 36[0]=red 36[1]=red" }, Gaze ("12 nextGlassOvalado", "2 changeMaterialOvalado red"));
	}

	[Fact]
	public void RecolouringCuadradosFirstFrameLeavesTheSecondModelAlone() {
		Assert.Equal (new[] { "Cuadrado: 31 19[0]=red 22[0]=red" }, Gaze ("2 nextGlassCuadrado", "2 changeMaterialCuadrado red", "2 nextGlassCuadrado"));
	}

	[Fact]
	public void TintingTheLensesSetsTheSlotsOrRenderersOfItsRow() {
		Assert.Equal (new[] { "Redondo: 20 21[3]=blue" }, Gaze ("4 nextGlassRedondo", "2 changeFiltrolRedondo blue"));
		Assert.Equal (new[] { "Ovalado: 1 3[0]=blue", "Redondo: 20 21[3]=blue" }, Gaze ("2 nextGlassOvalado", "2 changeFiltroOvalado blue"));
	}
}
