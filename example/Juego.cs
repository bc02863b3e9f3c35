// The host's part of the engine for the scripts in src/: it builds the levels they load (0 the start
// menu, 4 the fight, 3 the game-over menu), runs frames through Engine.Frame, takes typed lines as
// input and prints the screen as text.
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Juego
{
	/// <summary>
	/// Level last passed to Cargar; Pantalla prints it and the tests compare it.
	/// </summary>
	public static int nivel;

	public static void Main()
	{
		Cargar(0);
		Console.WriteLine(Pantalla());
		string linea;
		// Stops when a script has asked to quit or when input ends, since ReadLine gives null at
		// end of input.
		while (!Application.quitRequested && (linea = Console.ReadLine()) != null)
		{
			Linea(linea);
			Console.WriteLine(Pantalla());
		}
	}

	/// <summary>
	/// With enEscena false the object never enters Engine.scene, so Engine.Frame runs none of its
	/// scripts and GameObject.Find never returns it; it is only a template for Instantiate.
	/// </summary>
	static GameObject Objeto(string nombre, float x, float y, bool enEscena = true)
	{
		GameObject g = new GameObject(nombre);
		g.transform.position = new Vector3(x, y, 0);
		if (enEscena) Engine.scene.Add(g);
		return g;
	}

	// Fighters and projectiles; a projectile is a prefab, out of the scene until instantiated.
	static GameObject Cuerpo(string nombre, float x, bool enEscena = true)
	{
		GameObject g = Objeto(nombre, x, 0, enEscena);
		// Templates get no Animator, so their clones have none and Pantalla lists them by position
		// rather than by animation flags.
		if (enEscena) g.AddComponent<Animator>();
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<BoxCollider2D>();
		return g;
	}

	static GameObject Especial(string nombre, GameObject explotar)
	{
		GameObject g = Cuerpo(nombre, 0, false);
		g.AddComponent<choquepoderes>().explotar = explotar;
		return g;
	}

	// The region in front of an enemy that its balla script moves, in the path of the player's specials.
	static void Region<T>(string nombre) where T : MonoBehaviour, new()
	{
		GameObject g = Objeto(nombre, 0, 0);
		// Offset (0, 2) with the default 1 by 1 size puts the box two units above the object,
		// spanning y 1.5 to 2.5.
		g.AddComponent<BoxCollider2D>().offset = new Vector2(0, 2);
		g.AddComponent<T>();
	}

	public static void Cargar(int n)
	{
		// Engine.Unload runs every script's OnDestroy before the scene is emptied.
		Engine.Unload();
		// Clearing these keeps an old menu's labels from matching in Linea, a stale level request
		// from reloading at once, and a held touch from carrying into the new level.
		GUI.buttons.Clear();
		Application.levelRequested = -1;
		Input.touches = new Touch[0];
		Input.mouseButtonDown = false;
		nivel = n;
		if (n == 0)
		{
			Objeto("menu", 0, 0).AddComponent<start>();
			Objeto("admob", 0, 0).AddComponent<admobScript>();
		}
		if (n == 3) Objeto("menu", 0, 0).AddComponent<gameover>();
		if (n == 4)
		{
			Objeto("camara", 0, 0).AddComponent<Camera>();
			GameObject explotar = Objeto("explotar", 0, 0, false);
			cotrolador c = Cuerpo("goku", -3).AddComponent<cotrolador>();
			c.explotar = explotar;
			c.quejido = Objeto("quejido", 0, 0, false);
			c.kpoder = Especial("kameja1", explotar);
			c.kpoder1 = Especial("kameja2", explotar);
			c.kpoder3 = Especial("kameja3", explotar);
			c.kpoder4 = Especial("poderssy4", explotar);
			// Each name must match a public GameObject field of cotrolador: GetField returns null
			// for any other name and SetValue then throws NullReferenceException.
			string[] botones = { "botoncubrir", "botonarriba", "botonabajo", "botonpuño", "botonpoder1", "botonkit", "botonpatada", "botonsy" };
			for (int i = 0; i < botones.Length; i++)
			{
				// x = -7 + 2i lays the eight buttons at x = -7, -5, … 7 along y = -4.
				GameObject b = Objeto(botones[i], -7 + 2 * i, -4);
				b.AddComponent<BoxCollider2D>().size = new Vector2(1.5f, 1);
				typeof(cotrolador).GetField(botones[i]).SetValue(c, b);
			}
			// Segments vida1 to vida10 sit at x = -8 to 1; Pantalla counts whatever objects named
			// vida… remain.
			for (int i = 1; i <= 10; i++) typeof(cotrolador).GetField("vida" + i).SetValue(c, Objeto("vida" + i, -9 + i, 4.5f));
			GameObject poder = Cuerpo("podergara21", 0, false);
			poder.AddComponent<choquepoderescell>();
			Cuerpo("geminis", 3).AddComponent<IAENEMY>().poder = poder;
			Region<balla>("balla");
			Cuerpo("enemigoa", 6).AddComponent<IAENEMYA>();
			Region<ballaa>("ballaa");
			// Barriers 1 wide and 10 tall at x = ±8.5 close both sides of the field.
			foreach (float x in new[] { -8.5f, 8.5f })
			{
				GameObject b = Objeto("barrera", x, 0);
				b.AddComponent<BoxCollider2D>().size = new Vector2(1, 10);
				b.AddComponent<barrera>();
			}
			GameObject ck = Objeto("ck", 0, 4.5f);
			ck.AddComponent<Text>();
			ck.AddComponent<kitgoku>();
		}
		// One frame runs every Start and OnGUI so GUI.buttons is filled before Pantalla prints; if
		// that frame asks for a level, Frame calls Cargar again.
		Frame();
	}

	// One frame; true when it loaded another level.
	static bool Frame()
	{
		Engine.Frame();
		// -1 means no level was asked for during the frame.
		if (Application.levelRequested < 0) return false;
		Cargar(Application.levelRequested);
		return true;
	}

	static void Tocar(Vector3 punto, int frames)
	{
		Input.mousePosition = punto;
		for (int i = 0; i < frames; i++)
		{
			// Only the first frame is Began with the mouse down, so GUI.Button sees one press
			// while touch-reading scripts see a hold lasting all n frames.
			Input.touches = new[] { new Touch { phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary } };
			Input.mouseButtonDown = i == 0;
			// Stops early once the level changed or quit was asked, so the remaining frames never
			// press the new level.
			if (Frame() || Application.quitRequested) break;
		}
		Input.touches = new Touch[0];
		Input.mouseButtonDown = false;
	}

	// A button's name and the frames to hold it, "wait N", or a public method of a script in the level.
	public static void Linea(string linea)
	{
		string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0) return;
		int n;
		// A missing or non-numeric count means one frame, so "wait" alone advances a single frame.
		if (p.Length < 2 || !int.TryParse(p[1], out n)) n = 1;
		Rect r;
		// Both lookups happen before dispatch; GetComponent gives only the first MonoBehaviour of
		// each object, so a method on a later script on the same object is never found.
		GameObject boton = GameObject.Find(p[0]);
		MonoBehaviour script = Engine.scene.Select(g => g.GetComponent<MonoBehaviour>())
			.FirstOrDefault(s => s != null && Metodo(s, p[0]) != null);
		// Checked in this order: wait, a menu label drawn last frame, a collider object clicked
		// through the camera (level 4 only), then a method by name, e.g. ShowInterstitial.
		if (p[0] == "wait")
			for (int i = 0; i < n && !Frame(); i++) { }
		else if (GUI.buttons.TryGetValue(p[0], out r))
			Tocar(new Vector3(r.x + r.width / 2, Screen.height - r.y - r.height / 2, 0), n);
		else if (boton != null && boton.GetComponent<BoxCollider2D>() != null && Camera.main != null)
			Tocar(Camera.main.WorldToScreenPoint(boton.transform.position), n);
		else if (script != null)
			Metodo(script, p[0]).Invoke(script, null);
		else
			Console.WriteLine(p[0] + ": desconocido");
	}

	static MethodInfo Metodo(MonoBehaviour s, string nombre)
	{
		// Only public, parameterless instance methods declared on the script's own class qualify,
		// so the private Start and Update can never be typed.
		return s.GetType().GetMethod(nombre, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
	}

	public static string Pantalla()
	{
		StringBuilder s = new StringBuilder("-- nivel " + nivel);
		if (GUI.buttons.Count > 0) s.Append(" | botones: " + string.Join(" ", GUI.buttons.Keys));
		if (nivel == 4) s.Append(" | vida: " + Engine.scene.Count(g => g.name.StartsWith("vida")));
		foreach (GameObject g in Engine.scene)
		{
			Text t = g.GetComponent<Text>();
			Animator a = g.GetComponent<Animator>();
			if (t != null) s.Append("\n" + t.text);
			// Only flags that are currently true are listed.
			if (a != null) s.Append("\n" + g.name + ": " + string.Join(" ", a.parameters.Where(kv => kv.Value).Select(kv => kv.Key)));
			// Clones with a Rigidbody2D are the fired projectiles; their positions are printed to
			// two decimals.
			if (g.name.EndsWith("(Clone)") && g.rigidbody2D != null)
				s.Append("\n" + g.name + " en (" + g.transform.position.x.ToString("0.00") + ", " + g.transform.position.y.ToString("0.00") + ")");
		}
		return s.ToString();
	}
}
