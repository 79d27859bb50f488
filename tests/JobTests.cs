/*
 * Drives the host's scenes through Program.Command as a player would, then checks scene changes,
 * clone counts, positions, score, health and the controls drawn. Each test begins with Open, which
 * resets shared settings, builds a scene through the host and runs its first frame so every Start
 * has run. Make drops prefab clones straight into the scene, and Engine's box overlap then raises
 * the contacts between them. Objects are found by name, and clones by the "(Clone)" suffix that
 * Instantiate appends. Score, health and ammo are static, so tests set them directly where an
 * assertion depends on them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (score, health, time scale), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	// Opens one of the host's scenes and runs its first frame, as the host does after a level load.
	static void Open(string scene)
	{
		// Reseeding makes Random.value give the same sequence in every test, so spawn timing
		// repeats.
		Random.InitState(1);
		// A test that ends paused would otherwise leave Time.timeScale at 0 and freeze the next
		// one.
		Time.timeScale = 1;
		Engine.quit = false;
		Input.acceleration = new Vector3(0, 0, 0);
		Program.Open(scene);
		Program.Command("frames 1");
	}

	static GameObject Find(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	static int Count(string name)
	{
		// Only clones count; the prefab itself keeps its plain name and is not in Engine.objects
		// anyway.
		return Engine.objects.Count(o => o.name == name + "(Clone)");
	}

	static T Script<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}

	static void Make(GameObject prefab, float x, float y, float z)
	{
		// Engine.Made records pairs that already overlap at creation, so a clone placed on top of
		// something raises no contact for it.
		Object.Instantiate(prefab, new Vector3(x, y, z), Quaternion.identity);
	}

	static float X(string name)
	{
		return Find(name).transform.position.x;
	}

	static float Y(string name)
	{
		return Find(name).transform.position.y;
	}

	[Fact]
	public void MainMenuOpensTheGameTheInstructionsAndQuits()
	{
		Open("MenuP");
		// The click runs one frame, and the level load at its end replaces the scene before the
		// assertion.
		Program.Command("click 400 330");
		Assert.Equal("terreno", Engine.scene);
		Open("MenuP");
		Program.Command("click 300 400");
		Assert.Equal("Instrucoes", Engine.scene);
		Open("MenuP");
		// Command returns "quit\n" only because Engine.quit was set during the click's frame.
		Assert.Equal("quit\n", Program.Command("click 400 450"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void InstructionsButtonGoesBackToTheMenu()
	{
		Open("Instrucoes");
		Program.Command("click 10 50");
		Assert.Equal("MenuP", Engine.scene);
	}

	[Fact]
	public void MusicPlaysAndRestartsWhenItEnds()
	{
		Open("MenuP");
		AudioSource audio = Find("Musica").GetComponent<AudioSource>();
		Assert.Equal("mainMusic", audio.clip.name);
		// 300 frames of 0.02 s is 6 seconds, longer than the 4-second clip the host gives, so the
		// clip is playing again by then.
		Program.Command("frames 300");
		Assert.True(audio.isPlaying);
	}

	[Fact]
	public void ShipMovesByKeysTiltAndButtons()
	{
		Open("terreno");
		// 25 frames move the ship from -10 to -6, that is 0.16 per frame; w, s and a below move at
		// the same rate (50 frames of s take y from 4 to -4).
		Program.Command("key d 25");
		Assert.Equal(-6, X("Nave"), 3);
		Program.Command("key w 25");
		Assert.Equal(4, Y("Nave"), 3);
		Program.Command("key s 50");
		Program.Command("key a 25");
		Assert.Equal(-4, Y("Nave"), 3);
		Assert.Equal(-10, X("Nave"), 3);
		Program.Command("tilt 1 0");
		// With tilt 1, 10 frames move the ship 5 units, 0.5 per frame.
		Program.Command("frames 10");
		Assert.Equal(-5, X("Nave"), 3);
		Program.Command("tilt 0 0");
		// Holding at y 100 moves the ship up 4 in 25 frames, and holding at y 450 moves it down 8
		// in 50 frames.
		Program.Command("hold 300 100 25");
		Assert.Equal(0, Y("Nave"), 3);
		Program.Command("hold 300 450 50");
		Assert.Equal(-8, Y("Nave"), 3);
	}

	[Fact]
	public void EnemyContactHurtsTheShipAndTheDeadEndEndsTheGame()
	{
		Open("terreno");
		// The clone starts 2 units ahead of the ship at x -10 and should hit it within 10 frames.
		Make(Script<Canhao>("Canhao").projetil, -8, 0, 0);
		Program.Command("frames 10");
		Assert.Equal(90, corpo.vidaHeroi);
		// At 0.16 per frame the ship starting at -10 first overlaps deadEnd at -20 when its x
		// drops below -19, after 57 frames, so 70 frames reach it.
		Program.Command("key a 70");
		Assert.Equal("fimJogo", Engine.scene);
	}

	[Fact]
	public void NoHealthEndsTheGame()
	{
		Open("terreno");
		corpo.vidaHeroi = 0;
		Program.Command("frames 1");
		Assert.Equal("fimJogo", Engine.scene);
	}

	[Fact]
	public void FireButtonShootsABalaThatFliesRightAndGoesAtTheWall()
	{
		Open("terreno");
		Program.Command("click 700 300");
		Program.Command("frames 10");
		// The shot fired by the one-frame click is at x 0 after 10 more frames; 30 more frames
		// take it into parede at 25.
		Assert.Equal(0, X("Bala(Clone)"), 3);
		Program.Command("frames 30");
		Assert.Null(Find("Bala(Clone)"));
	}

	[Fact]
	public void SpecialShotsUseTheAmmoAndNoShotWhilePaused()
	{
		Open("terreno");
		// With two special shots in stock, the first two clicks fire BalaAzul and the third, with
		// none left, fires a plain Bala.
		arma1.contMunicao = 2;
		Program.Command("click 700 300");
		Program.Command("click 700 300");
		Program.Command("click 700 300");
		Assert.Equal(2, Count("BalaAzul"));
		Assert.Equal(1, Count("Bala"));
		Assert.Equal(0, arma1.contMunicao);
		// Escape is held for one frame, so GetKeyDown sees it once and pauses; the next click then
		// fires nothing.
		Program.Command("key escape 1");
		Program.Command("click 700 300");
		Assert.Equal(1, Count("Bala"));
	}

	[Fact]
	public void CanhaoSpawnsAndCountsAsteroids()
	{
		Open("terreno");
		Program.Command("frames 500");
		Assert.True(Canhao.asteroides > 0);
		// Every asteroid counted is either still in the scene or replaced by a spark.
		Assert.Equal(Canhao.asteroides, Engine.objects.Count(o => o.name == "Asteroide(Clone)") + Count("Faisca"));
	}

	[Fact]
	public void Canhao2AndAWaitForTheirCounts()
	{
		Open("terreno");
		// Without Canhao, the ship and parede2, each spawn stays in the scene to be counted.
		foreach (string name in new[] { "Canhao", "Nave", "parede2" })
		{
			Object.Destroy(Find(name));
		}
		// Without Canhao, asteroides stays at the value set here, so each run tests one threshold:
		// 100 spawns neither kind, 150 spawns Asteroide3 only and 151 also spawns Bomba.
		Canhao.asteroides = 100;
		Program.Command("frames 2000");
		Assert.Equal(0, Count("Asteroide3") + Count("Bomba"));
		Canhao.asteroides = 150;
		Program.Command("frames 2000");
		Assert.True(Count("Asteroide3") > 0);
		Assert.Equal(0, Count("Bomba"));
		Canhao.asteroides = 151;
		Program.Command("frames 3000");
		Assert.True(Count("Bomba") > 0);
	}

	[Fact]
	public void BalaSplitsAnAsteroideInTwo()
	{
		Open("terreno");
		// The lane y -10 keeps the pair away from the ship and the cannons at y 0 and y 4; the
		// shot starts 3 units left of the asteroid.
		Make(Script<Canhao>("Canhao").projetil, 0, -10, 0);
		Make(Script<arma1>("Nave").projetil, -3, -10, 0);
		Program.Command("frames 3");
		Assert.Equal(0, Count("Asteroide"));
		Assert.Equal(2, Count("Asteroide2"));
		Assert.Equal(5, corpo.pontuacao);
	}

	[Fact]
	public void Asteroide3TakesThreeBalasOrOneBalaAzulThenSplitsInThree()
	{
		Open("terreno");
		GameObject asteroide3 = Script<Canhao2>("Canhao2").projetilOutro;
		Make(asteroide3, 0, -10, 0);
		for (int hit = 1; hit <= 3; hit++)
		{
			Assert.Equal(1, Count("Asteroide3"));
			Make(Script<arma1>("Nave").projetil, X("Asteroide3(Clone)") - 3, -10, 0);
			Program.Command("frames 3");
		}
		Assert.Equal(0, Count("Asteroide3"));
		Assert.Equal(3, Count("Asteroide2"));
		// Three Balas against Asteroide3 give 15 points in all, and one BalaAzul adds 5 more, to
		// 20.
		Assert.Equal(15, corpo.pontuacao);
		// The second asteroid goes in lane y -20, clear of the three pieces left in lane y -10.
		Make(asteroide3, 0, -20, 0);
		Make(Script<arma1>("Nave").balaAzul, -3, -20, 0);
		Program.Command("frames 6");
		Assert.Equal(0, Count("Asteroide3"));
		Assert.Equal(6, Count("Asteroide2"));
		Assert.Equal(20, corpo.pontuacao);
	}

	[Fact]
	public void Asteroide2DiesToOneHitAndAsteroidsGoAtTheShipAndTheWall()
	{
		Open("terreno");
		GameObject asteroide = Script<Canhao>("Canhao").projetil;
		Make(asteroide.GetComponent<asteroid>().asteroid2, 0, -10, 0);
		Make(Script<arma1>("Nave").projetil, -3, -10, 0);
		Make(asteroide, -8, 0, 0);
		// This one starts 2 units right of parede2 at -25, so it must move at least a unit left
		// before they overlap.
		Make(asteroide, -23, -20, 0);
		Program.Command("frames 10");
		Assert.Equal(0, Count("Asteroide2") + Count("Asteroide"));
		Assert.Equal(5, corpo.pontuacao);
		Assert.Equal(2, Count("Faisca"));
	}

	[Fact]
	public void PickupsGiveAmmoAndHealthAndVanish()
	{
		Open("terreno");
		asteroid grande = Script<Canhao>("Canhao").projetil.GetComponent<asteroid>();
		// Both pickups start 2 units ahead of the ship so they reach it within 10 frames.
		Make(grande.asteroid2.GetComponent<asteroid2>().superBala, -8, 0, 0);
		Make(grande.vida, -8, 0, 0);
		Program.Command("frames 10");
		Assert.Equal(10, arma1.contMunicao);
		Assert.Equal(130, corpo.vidaHeroi);
		Assert.Equal(0, Count("SuperBala") + Count("Vida"));
	}

	[Fact]
	public void BombFallsAndExplodesOnTheShip()
	{
		Open("terreno");
		Make(Script<a>("a").projetil, -10, 0, 3);
		Program.Command("frames 5");
		// The bomb falls from z 3 to 2 in 5 frames, 0.2 per frame; it overlaps the ship once z is
		// below 1, within the next 10 frames.
		Assert.Equal(2, Find("Bomba(Clone)").transform.position.z, 3);
		Program.Command("frames 10");
		Assert.Equal(0, Count("Bomba"));
		Assert.Equal(1, Count("Explosao"));
		Assert.Equal(90, corpo.vidaHeroi);
	}

	[Fact]
	public void HealthBarFollowsHealthAndScoreBoxShowsScore()
	{
		Open("terreno");
		corpo.vidaHeroi = 50;
		corpo.pontuacao = 15;
		Program.Command("frames 1");
		// The width is checked as a range because it is a float derived from health 50.
		Assert.Contains(GUI.drawn, control => control.rect.width > 52.1F && control.rect.width < 52.2F);
		Assert.Contains(GUI.drawn, control => control.text == "Score: 15");
	}

	[Fact]
	public void ShipBurnsAtThirtyHealthOrLess()
	{
		Open("terreno");
		corpo.vidaHeroi = 31;
		Program.Command("frames 1");
		Assert.Equal(0, Count("Fogo"));
		corpo.vidaHeroi = 30;
		Program.Command("frames 2");
		// At 30 health one Fogo appears per frame, so two frames give two.
		Assert.Equal(2, Count("Fogo"));
	}

	[Fact]
	public void PauseFreezesTimeAndItsMenuResumesOrQuits()
	{
		Open("terreno");
		Program.Command("key escape 1");
		// While paused, Time.timeScale is 0, so 10 frames of d leave the ship at -10.
		Program.Command("key d 10");
		Assert.Equal(-10, X("Nave"), 3);
		Assert.Contains(GUI.drawn, control => control.kind == "Box");
		Program.Command("click 400 230");
		Program.Command("key d 25");
		// After resuming, 25 frames of d move it 4 units again, as in the unpaused test.
		Assert.Equal(-6, X("Nave"), 3);
		Program.Command("click 90 60");
		Assert.Equal(0, Time.timeScale);
		Program.Command("click 400 300");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void GameOverShowsScoreAndKeepsTheHighScore()
	{
		// The stored high score is set before the scene opens, so the first frame shows 50 for a
		// score of 20.
		PlayerPrefs.SetInt("HighScore", 50);
		corpo.pontuacao = 20;
		Open("fimJogo");
		Assert.Equal("Score:20", Script<GUIText>("TextoScore").text);
		Assert.Equal("HighScore:50", Script<GUIText>("TextoHighScore").text);
		Assert.Equal(50, PlayerPrefs.GetInt("HighScore", 0));
		corpo.pontuacao = 70;
		// A score above the stored one replaces it in the same frame, both on screen and in
		// PlayerPrefs.
		Program.Command("frames 1");
		Assert.Equal("HighScore:70", Script<GUIText>("TextoHighScore").text);
		Assert.Equal(70, PlayerPrefs.GetInt("HighScore", 0));
		Program.Command("click 300 460");
		Assert.Equal("terreno", Engine.scene);
		Open("fimJogo");
		Program.Command("click 500 460");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SimpleGameOverShowsScoreRestartsAndQuits()
	{
		corpo.pontuacao = 20;
		Open("fimJogo");
		Assert.Equal("Score:20", Script<GUIText>("TextoScore1").text);
		Program.Command("click 350 410");
		Assert.Equal("terreno", Engine.scene);
		Open("fimJogo");
		Program.Command("click 450 410");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlanetsDriftAndTurnAndTheSightTurnsToItsTarget()
	{
		Open("terreno");
		Program.Command("frames 50");
		Transform planeta = Find("planeta").transform;
		// 50 frames are enough for planeta, starting at x 0, to drift past -4.
		Assert.True(planeta.position.x < -4);
		Assert.NotEqual(0, planeta.rotation.y);
		Assert.NotEqual(30, X("Planetas"));
		foreach (string name in new[] { "Planetas", "AtiradorGuiado" })
		{
			Transform sight = Find(name).transform;
			System.Numerics.Vector3 forward = System.Numerics.Vector3.Transform(System.Numerics.Vector3.UnitZ, (System.Numerics.Quaternion)sight.rotation);
			System.Numerics.Vector3 toShip = System.Numerics.Vector3.Normalize((System.Numerics.Vector3)Find("Nave").transform.position - (System.Numerics.Vector3)sight.position);
			// A dot product above 0.999 puts the sight's forward axis within about 2.6 degrees of
			// the ship.
			Assert.True(System.Numerics.Vector3.Dot(forward, toShip) > 0.999F, name);
		}
	}
}
