// The host's part of the game, in place of Unity: the four scenes that the scripts name (a few GameObjects
// each, with blank placeholder prefabs and no art), frames, typed input and the screen printed as text.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Open installs Build as Engine's builder before the first load, so LoadLevel calls made
		// later by the scripts can come back to it.
		Open("MenuP");
		string line;
		// Reads one command per line until input ends or a script calls Application.Quit, which
		// sets Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Console.Write(Command(line));
		}
		// Stored preferences such as a high score are written to their file only here, after the
		// loop ends.
		PlayerPrefs.Save();
	}

	public static void Open(string scene)
	{
		Engine.builder = Build;
		Engine.Load(scene);
	}

	// Runs one typed command and returns what it prints.
	public static string Command(string line)
	{
		// A blank line gives no words, so FirstOrDefault yields null and the help text is
		// returned; a missing or non-numeric argument makes the indexing or int.Parse throw.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "frames":
				Frames(int.Parse(words[1]));
				break;
			case "key":
				// The key stays held for N frames, then is released; Engine copies the held keys
				// into Input.last after every frame, so GetKeyDown is true only in the first of
				// them.
				Input.keys.Add(words[1]);
				Frames(int.Parse(words[2]));
				Input.keys.Remove(words[1]);
				break;
			case "click":
				// A click lasts exactly one frame, so any Button whose rect contains the point
				// returns true once.
				GUI.mouse = Point(words);
				GUI.click = true;
				Frames(1);
				GUI.click = false;
				break;
			case "hold":
				GUI.mouse = Point(words);
				// RepeatButton returns true in each of the N frames while held is set.
				GUI.held = true;
				Frames(int.Parse(words[3]));
				GUI.held = false;
				break;
			case "tilt":
				// Tilt stays in effect for all later frames until the next tilt command; it runs
				// no frame itself.
				Input.acceleration = Point(words);
				break;
			case "show":
				return Show();
			default:
				return "commands: frames N, key K N, click X Y, hold X Y N, tilt X Y, show\n";
		}
		// "quit" is reported after any frame that set Engine.quit, such as a click on a quit
		// button.
		return Engine.quit ? "quit\n" : "";
	}

	static Vector3 Point(string[] words)
	{
		return new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
	}

	static void Frames(int count)
	{
		// Stops early once quit is set, so no frame runs after Application.Quit.
		for (int i = 0; i < count && !Engine.quit; i++)
		{
			Engine.Frame();
		}
	}

	static string Show()
	{
		StringBuilder screen = new StringBuilder("scene " + Engine.scene + "\n");
		// Lists the controls drawn in the last frame's OnGUI pass, then every object in the scene;
		// prefabs were removed from Engine.objects, so they never appear.
		foreach ((string kind, Rect rect, string text) in GUI.drawn)
		{
			screen.Append(kind + " " + rect + (text == "" ? "" : " \"" + text + "\"") + "\n");
		}
		foreach (GameObject o in Engine.objects)
		{
			GUIText guiText = o.GetComponent<GUIText>();
			AudioSource audio = o.GetComponent<AudioSource>();
			screen.Append(o.name + " [" + o.tag + "] " + o.transform.position
				+ (guiText == null ? "" : " text \"" + guiText.text + "\"")
				+ (audio == null || !audio.isPlaying ? "" : " playing " + audio.clip.name) + "\n");
		}
		return screen.ToString();
	}

	public static void Build(string scene)
	{
		// Engine.Load calls this after emptying the scene; a name not listed builds nothing and
		// leaves the scene empty.
		switch (scene)
		{
			case "MenuP":
				new GameObject("Menu").AddComponent<Menu>();
				Musica();
				break;
			case "Instrucoes":
				new GameObject("MenuInstruções").AddComponent<MenuInstruções>();
				break;
			case "terreno":
				Terreno();
				break;
			case "fimJogo":
				MenuS menuS = new GameObject("MenuS").AddComponent<MenuS>();
				menuS.TextoScore = new GameObject("TextoScore").AddComponent<GUIText>();
				menuS.TextoHighScore = new GameObject("TextoHighScore").AddComponent<GUIText>();
				new GameObject("MenuS1").AddComponent<MenuS1>().TextoScore = new GameObject("TextoScore1").AddComponent<GUIText>();
				break;
		}
	}

	static void Terreno()
	{
		// Prefabs are built first and stored in script fields; Instantiate copies component
		// fields, so each Asteroide clone still refers to the same Asteroide2, Vida and Faisca
		// prefabs.
		GameObject faisca = Prefab("Faisca", "Untagged");
		GameObject vida = Prefab("Vida", "Untagged");
		vida.AddComponent<inconeAlien>();
		GameObject superBala = Prefab("SuperBala", "SuperBala");
		superBala.AddComponent<Superbala>();
		asteroid2 pequeno = Prefab("Asteroide2", "Inimigo").AddComponent<asteroid2>();
		pequeno.superBala = superBala;
		pequeno.faisca = faisca;
		asteroid grande = Prefab("Asteroide", "Inimigo").AddComponent<asteroid>();
		grande.asteroid2 = pequeno.gameObject;
		grande.vida = vida;
		grande.faisca = faisca;
		Asteroid3 outro = Prefab("Asteroide3", "Inimigo").AddComponent<Asteroid3>();
		outro.asteroidOutro = pequeno.gameObject;
		outro.vida = vida;
		outro.faisca = faisca;
		bala tiro = Prefab("Bala", "Bala").AddComponent<bala>();
		tiro.faisca = faisca;
		tiro.pedra = Prefab("Pedra", "Untagged");
		BalaEspecial balaAzul = Prefab("BalaAzul", "SuperBala").AddComponent<BalaEspecial>();
		balaAzul.faisca = faisca;
		Bomba bomba = Prefab("Bomba", "Inimigo1").AddComponent<Bomba>();
		bomba.explosao = Prefab("Explosao", "Untagged");

		// The ship sits at x -10, between deadEnd at -20 and the cannons at 20.
		GameObject nave = Place("Nave", "Jogador", -10, 0, 0);
		nave.AddComponent<corpo>();
		arma1 arma = nave.AddComponent<arma1>();
		arma.projetil = tiro.gameObject;
		arma.balaAzul = balaAzul.gameObject;
		nave.AddComponent<fogoCorpo>().fogo = Prefab("Fogo", "Untagged");
		nave.AddComponent<BarraVida>();
		nave.AddComponent<pause>();
		Place("Canhao", "Untagged", 20, 0, 0).AddComponent<Canhao>().projetil = grande.gameObject;
		Place("Canhao2", "Untagged", 20, 4, 0).AddComponent<Canhao2>().projetilOutro = outro.gameObject;
		Place("a", "Untagged", -10, 0, 20).AddComponent<a>().projetil = bomba.gameObject;
		foreach ((string name, float x) in new[] { ("parede", 25F), ("parede2", -25F), ("deadEnd", -20F) })
		{
			// A scale of (1, 100, 100) makes each wall a slab one unit thick that reaches 50 units
			// each way in y and z, so it covers every lane at its x.
			Place(name, name, x, 0, 0).transform.localScale = new Vector3(1, 100, 100);
		}
		// Scenery, above the walls and the lanes.
		Place("planeta", "Untagged", 0, 80, 0).AddComponent<planeta>();
		// At y 80 these make no contacts: a gap of 80 doubled is 160, more than 101, the summed
		// heights of a wall and a one-unit object.
		Place("Planetas", "Untagged", 30, 80, 0).AddComponent<Planetas>().target = nave.transform;
		Place("AtiradorGuiado", "Untagged", -30, 80, 0).AddComponent<AtiradorGuiado>().target = nave.transform;
		Musica();
	}

	static void Musica()
	{
		GameObject musica = new GameObject("Musica");
		musica.AddComponent<AudioSource>();
		// A 4-second clip lasts 200 frames of 0.02 s; isPlaying counts Engine frames, so
		// Time.timeScale does not stretch it.
		musica.AddComponent<b>().mainMusic = new AudioClip { name = "mainMusic", length = 4 };
	}

	static GameObject Place(string name, string tag, float x, float y, float z)
	{
		// The initializer sets the tag after the constructor has already added the object to
		// Engine.objects.
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	// Kept out of the scene until cloned.
	static GameObject Prefab(string name, string tag)
	{
		GameObject prefab = Place(name, tag, 0, 0, 0);
		// The constructor adds every GameObject to the scene, so the prefab is taken out again and
		// gets no Start, Update or contacts.
		Engine.objects.Remove(prefab);
		return prefab;
	}
}
