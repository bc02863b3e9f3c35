using UnityEngine;

/// <summary>
/// Second enemy. It publishes its position for ballaa and takes the player's specials.
/// </summary>
public class IAENEMYA : MonoBehaviour {

	Animator animacion;
	private float Tiempo;
	private int vidaenemigo = 1000;

	public static float x;
	public static float y;
	public static bool kameja;

	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator>();
	}

	// Update is called once per frame
	void Update () {
		x = transform.position.x;
		y = transform.position.y;

		if (kameja) {
			vidaenemigo = vidaenemigo - 2;
			animacion.SetBool("golpeado", true);
			kameja = false;
		}
		if (vidaenemigo < 0) {
			animacion.SetBool("derrotado", true);
		}

		Tiempo = Tiempo + 1*Time.deltaTime;
		if (Tiempo >= 1 && Tiempo < 2) {
			animacion.SetBool("golpeado", false);
			Tiempo = 0;
		}
	}
}
