using UnityEngine;

/// <summary>
/// Enemy "geminis". It publishes its position for balla, takes the player's hits from the statics
/// that the player's scripts set, fires while the player charges, and punches within reach.
/// </summary>
public class IAENEMY : MonoBehaviour {

	public GameObject poder;
	private GameObject poderi;
	Animator animacion;
	private float Tiempo;
	private float Tiempod;

	/// <summary>
	/// Starts at 1000, as the player's life.
	/// </summary>
	private int vidaenemigo = 1000;

	public static float x;
	public static float y;
	public static bool kameja;
	public static bool gpuño;
	public static bool gpatada;
	public static bool nuevopoder;
	public static bool gokukit;

	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator>();
		// Statics outlive a level, so each fight starts afresh.
		nuevopoder = true;
		kameja = false;
		gpuño = false;
		gpatada = false;
		gokukit = false;
		cotrolador.cpuño = false;
	}

	// Update is called once per frame
	void Update () {
		x = transform.position.x;
		y = transform.position.y;

		if (gpuño) {
			vidaenemigo = vidaenemigo - 1;
			animacion.SetBool("golpeado", true);
			gpuño = false;
		}
		if (gpatada) {
			vidaenemigo = vidaenemigo - 1;
			animacion.SetBool("golpeado", true);
			gpatada = false;
		}
		if (kameja) {
			vidaenemigo = vidaenemigo - 2;
			animacion.SetBool("golpeado", true);
			kameja = false;
		}

		// One shot at a time: nuevopoder comes back when the shot hits, is blocked or is cancelled.
		if (gokukit && nuevopoder) {
			poderi = (GameObject)Instantiate(poder, new Vector2(x - 2, y), transform.rotation);
			poderi.rigidbody2D.AddForce(new Vector2(-300, rigidbody2D.velocity.y));
			nuevopoder = false;
		}

		if (cotrolador.dc > -2 && cotrolador.dc < 2) {
			animacion.SetBool("puño", true);
			cotrolador.cpuño = true;
		}

		if (vidaenemigo < 0) {
			animacion.SetBool("derrotado", true);
			Tiempod = Tiempod + 1*Time.deltaTime;
			if (Tiempod >= 1 && Tiempod < 3) {
				Application.LoadLevel(3);
			}
		}

		Tiempo = Tiempo + 1*Time.deltaTime;
		if (Tiempo >= 1 && Tiempo < 2) {
			animacion.SetBool("golpeado", false);
			animacion.SetBool("puño", false);
			Tiempo = 0;
		}
	}
}
