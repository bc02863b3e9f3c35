/*
 * Drives the game without a screen by calling Juego.Cargar and Juego.Linea directly, then inspects
 * Engine.scene and the scripts' fields. The scene, GUI.buttons, the Application flags and the
 * scripts' statics are all static and outlive a test, so every test starts by loading a level,
 * which empties the scene. Private fields are read by reflection, and fired projectiles are
 * counted by their exact "(Clone)" names. At the fixed 0.02-second frame, "wait 50" is one second
 * of game time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test plays a level that the example builds, through typed lines and the stand-in's frames.
public class PruebasJuego
{
	readonly StringWriter salida = new StringWriter();

	public PruebasJuego()
	{
		// The ad scripts print their events, so the ad test reads them back from this writer;
		// xUnit builds a new instance for each test, so each test gets an empty writer.
		Console.SetOut(salida);
		// Salir sets this static, and Tocar stops on it, so a value left by an earlier test would
		// cut the next test's presses short.
		Application.quitRequested = false;
	}

	static void Jugar(params string[] lineas)
	{
		foreach (string l in lineas) Juego.Linea(l);
	}

	static int Vida<T>(string campo) where T : MonoBehaviour
	{
		// First throws InvalidOperationException when no object in the scene carries a T.
		T script = Engine.scene.Select(g => g.GetComponent<T>()).First(s => s != null);
		return (int)typeof(T).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
	}

	static int Cuantos(string nombre)
	{
		return Engine.scene.Count(g => g.name == nombre);
	}

	[Fact]
	public void MenusJugarCargaLaPeleaYSalirTermina()
	{
		foreach (int menu in new[] { 0, 3 })
		{
			Juego.Cargar(menu);
			Jugar("Jugar");
			Assert.Equal(4, Juego.nivel);
			Juego.Cargar(menu);
			Jugar("Salir");
			Assert.True(Application.quitRequested);
			Application.quitRequested = false;
		}
	}

	[Fact]
	public void AvanzarRetrocederYCubrirseDelDisparo()
	{
		Juego.Cargar(4);
		Transform goku = GameObject.Find("goku").transform;
		Jugar("botonarriba", "wait 10");
		Assert.True(goku.position.x > -3);
		float x = goku.position.x;
		Jugar("botonabajo 10", "wait 20");
		Assert.True(goku.position.x < x);

		Juego.Cargar(4);
		Jugar("botonkit", "botoncubrir 40");
		Assert.Equal(1000, Vida<cotrolador>("vidagoku"));
		Jugar("wait 60");
		Assert.Equal(998, Vida<cotrolador>("vidagoku"));
	}

	[Fact]
	public void CargarSube100PorFrameYElEspecialGasta1000()
	{
		Juego.Cargar(4);
		Jugar("botonpoder1");
		Assert.Equal(0, Cuantos("kameja1(Clone)"));
		// Eleven held frames are expected to give 1100, and one special to leave 100, a cost of
		// 1000.
		Jugar("botonkit 11");
		Assert.Equal(1100, kitgoku.cadena);
		Jugar("wait 90", "botonpoder1");
		Assert.Equal(1, Cuantos("kameja1(Clone)"));
		Assert.Equal(100, kitgoku.cadena);
	}

	[Fact]
	public void PuñoYPatadaSoloAlAlcance()
	{
		Juego.Cargar(4);
		Jugar("botonpuño", "botonpatada");
		Assert.Equal(1000, Vida<IAENEMY>("vidaenemigo"));
		// IAENEMY takes 1 life per punch and 1 per kick, so both landing gives 1000 - 2 = 998.
		Jugar("botonarriba 3", "wait 73", "botonabajo 10", "botonpuño", "botonpatada");
		Assert.Equal(998, Vida<IAENEMY>("vidaenemigo"));
	}

	[Fact]
	public void TransformarseConMasDe50000CambiaElEspecial()
	{
		Juego.Cargar(4);
		Jugar("botonkit 700", "botonsy", "wait 50", "botonpoder1");
		Assert.Equal(1, Cuantos("kameja2(Clone)"));

		// In phase 3, transforming again with less than 100000 keeps phase 3.
		Juego.Cargar(4);
		Jugar("botonkit 1100", "botonsy", "wait 50");
		for (int i = 0; i < 5; i++) Jugar("botonpoder1", "wait 60");
		Jugar("botonkit", "botonsy", "wait 50", "botonpoder1");
		// Every clone still in the scene is counted, so all six shots must survive the waits.
		Assert.Equal(6, Cuantos("kameja3(Clone)"));
		Assert.Equal(0, Cuantos("kameja2(Clone)"));
	}

	[Fact]
	public void ElPuñoEnemigoQuitaVidaYSegmentosHastaElNivel3()
	{
		Juego.Cargar(4);
		// 10000 frames are 200 seconds of game time.
		Jugar("botonarriba 3", "wait 73", "botonabajo 10", "wait 10000");
		Assert.Equal(0, Cuantos("vida10"));
		Assert.Equal(1, Cuantos("vida1"));
		Assert.Equal(4, Juego.nivel);
		Jugar("wait 42000");
		Assert.Equal(3, Juego.nivel);
	}

	[Fact]
	public void ElEnemigoDisparaUnaVezPorCargaYCaeDerrotado()
	{
		Juego.Cargar(4);
		Jugar("botonkit", "botonkit 5");
		// Charging again fires no second shot, since IAENEMY fires only while nuevopoder is true.
		Assert.Equal(1, Cuantos("podergara21(Clone)"));
		Jugar("wait 30");
		Assert.True(Vida<cotrolador>("vidagoku") < 1000);
		Assert.Equal(1, Cuantos("podergara21(Clone)"));

		Juego.Cargar(4);
		// If each held frame lands one punch, 1001 hits take vidaenemigo from 1000 to -1; IAENEMY
		// then loads level 3 once Tiempod reaches one second, 50 frames, inside the 60 waited.
		Jugar("botonarriba 3", "wait 73", "botonabajo 10", "botonpuño 1001", "wait 60");
		Assert.Equal(3, Juego.nivel);
	}

	[Fact]
	public void ChoqueDePoderesBarreraYRegionesBalla()
	{
		Juego.Cargar(4);
		Jugar("botonkit 21", "wait 30", "botonpoder1");
		// 21 frames charge 2100; the special spends 1000, leaving 1100, and it must clash with the
		// enemy's shot so that neither remains.
		Assert.Equal(1100, kitgoku.cadena);
		Assert.Equal(0, Cuantos("kameja1(Clone)") + Cuantos("podergara21(Clone)"));
		Assert.True(IAENEMY.nuevopoder);

		Jugar("wait 100", "botonpoder1", "wait 120");
		Assert.Equal(100, kitgoku.cadena);
		Assert.Equal(0, Cuantos("kameja1(Clone)"));
		// Each enemy takes 2 per special, so both end at 998.
		Assert.Equal(998, Vida<IAENEMY>("vidaenemigo"));
		Assert.Equal(998, Vida<IAENEMYA>("vidaenemigo"));
	}

	[Fact]
	public void AnunciosCarganAlEmpezarYElIntersticialSeMuestraUnaVez()
	{
		Juego.Cargar(0);
		Jugar("ShowInterstitial", "ShowInterstitial");
		string[] lineas = salida.ToString().Split('\n').Select(l => l.Trim()).ToArray();
		Assert.Contains("HandleAdLoaded event received.", lineas);
		Assert.Contains("HandleInterstitialLoaded event received.", lineas);
		Assert.Single(lineas, "HandleInterstitialOpened event received");
		Assert.Contains("Interstitial is not ready yet.", lineas);

		Jugar("ShowBanner", "Jugar");
		// [^2] picks the second-last printed line, which is written while Cargar(4) unloads the
		// menu.
		Assert.EndsWith("[ad] destroyed: banner ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID (SmartBanner, Top)", salida.ToString().Trim().Split('\n')[^2].Trim());
	}
}
