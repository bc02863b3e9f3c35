/*
 * Drives the player fighter: every frame it publishes its own and the geminis object's positions
 * through static fields, reads on-screen button presses, and turns them into Animator flags,
 * forces, spawned projectiles and flags on IAENEMY. Health lives in vidagoku and is shown by ten
 * icons removed at each 100-point drop; going below zero plays the defeat animation and loads
 * scene 3. A one-second timer in Update resets the action flags, so each move, block or hit state
 * lasts until the next tick. Ki is held in kitgoku.cadena, charged by the kit button and spent by
 * projectile attacks.
 */
using UnityEngine;

public class cotrolador : MonoBehaviour 
{

	private GameObject kamejai;
	private GameObject kameja2;
	private GameObject kameja3;
	private GameObject s4;
	private GameObject explosion;
	public GameObject explotar;
	
	
	public GameObject botoncubrir;
	public GameObject botonarriba;
	public GameObject botonabajo;
	public GameObject botonup;
	public GameObject botonpuño;
	public GameObject botonpoder1;
	public GameObject kpoder;
	public GameObject kpoder1;
	public GameObject kpoder3;
	public GameObject kpoder4;
	public GameObject botonkit;
	public GameObject botonpatada;
	public GameObject botonsy;
	
   private BoxCollider2D ballaregion;
	BoxCollider2D presionoarriba;
	BoxCollider2D presionoabajo;
	BoxCollider2D presionocubrir;
     BoxCollider2D presionoup;
     BoxCollider2D presionopuño;
    BoxCollider2D  presionopoder1;
    BoxCollider2D  presionokit;
	BoxCollider2D  presionopatada;
	BoxCollider2D  presionosy;

	Animator animacion;
	private float Tiempo;
	private float Tiempod;
	public GameObject quejido;
	GameObject iquejido;
	/// <summary>
	/// Static copies, refreshed every Update, of this fighter's and the geminis object's positions;
	/// dc is the horizontal gap xc - x.
	/// </summary>
	public static float x = 0;
	public static float xc;
	public static float dc;
	public static float y;
	public static float yc;
	GameObject cellposition;

   /// <summary>
   /// Health, 1000 at start: a projectile hit costs 2 and a registered punch 1.
   /// </summary>
   private int vidagoku = 1000;

	/// <summary>
	/// Power phase: 0 at start, moved to 1 and then 3 by the sy button; it picks which prefab the
	/// power button fires.
	/// </summary>
	private int fasesy;
	private int kigoku;
	private int kit;
	private int kitotal;
	private int poderkameja;
	
	/// <summary>
	/// True when no groan or explosion effect is alive; these gate spawning so at most one of each
	/// exists per timer cycle.
	/// </summary>
	bool quejidodestruido = true;
	bool cubrir;
	private bool explosiondestruida = true;

	public GameObject vida1;
	public GameObject vida2;
	public GameObject vida3;
	public GameObject vida4;
	public GameObject vida5;
	public GameObject vida6;
	public GameObject vida7;
	public GameObject vida8;
	public GameObject vida9;
	public GameObject vida10;



	// Use this for initialization
	void Start () 
	{
		
	
		presionosy = botonsy.GetComponent<BoxCollider2D>();
		presionopatada = botonpatada.GetComponent<BoxCollider2D>();
		presionocubrir = botoncubrir.GetComponent< BoxCollider2D>();
		presionokit= botonkit.GetComponent<BoxCollider2D>();
		presionopoder1 = botonpoder1.GetComponent<BoxCollider2D>();
		presionopuño = botonpuño.GetComponent<BoxCollider2D>();
     	presionoarriba = botonarriba.GetComponent<BoxCollider2D>();
      	presionoabajo = botonabajo.GetComponent<BoxCollider2D>();
		// Looked up by name once; Update reads its position each frame, so the scene must contain
		// an object named geminis.
		cellposition = GameObject.Find("geminis");
        
		animacion = GetComponent <Animator>();
			
		


	}
	/// <summary>
	/// cpuño is only read and cleared in this class; while it is true and the fighter is not
	/// blocking, Update applies punch damage.
	/// </summary>
	public static bool cpuño;
	public static bool cpatada;
	bool enkit;
	bool tocado;
	
	// Update is called once per frame
void Update ()
 {
	 // Snapshot of the shared ki counter, taken before input so the power branches compare against
	 // the value at the start of the frame.
	 kigoku = kitgoku.cadena;
		
		x = transform.position.x;
		y = transform.position.y;
		xc = cellposition.transform.position.x;
		yc = cellposition.transform.position.y;
		// Positive when the target is to the right; punches and kicks land only when the target is
		// within 2 either way.
		dc = xc - x;
		
		tocandopantalla();
		

		// Tiempo counts seconds; when it reaches 1 everything below resets and it returns to 0,
		// giving a cycle of about one second in which each action state holds.
		Tiempo = Tiempo + 1*Time.deltaTime;
		if(Tiempo >= 1 && Tiempo < 2)
		{


		animacion.SetBool("cubrir",false);
	animacion.SetBool("gmove",false);
	animacion.SetBool("atras", false);
	animacion.SetBool("puño", false);
	animacion.SetBool("parado", true);
	animacion.SetBool("kameja", false);
	animacion.SetBool("kit", false);
	animacion.SetBool("patada", false);
	 animacion.SetBool("golpeado", false);
	cpuño=false;
	cubrir=false;	
	tocado=false;
	podergk=false;
	
		if(!explosiondestruida)
		{
		Destroy(explosion);
		explosiondestruida=true;
		}

		if(!quejidodestruido)
		{
		Destroy(iquejido);
		quejidodestruido=true;
		
		}

		
		 Tiempo = 0;
		// Ends the charge state on both sides, so the enemy flag and the power gate both see it
		// off.
		IAENEMY.gokukit=false;
		enkit=false;
		}

		// A punch lands only when not blocking; since cpuño stays true until the next tick, the
		// quejidodestruido gate limits damage to 1 per cycle.
		if(cpuño && !cubrir)
		{
		 animacion.SetBool("golpeado",true);

		if(quejidodestruido)  
		{
	
        vidagoku = vidagoku - 1;
        // The groan effect marks that this cycle's punch damage is already taken; the tick
        // destroys it.
        iquejido = (GameObject)Instantiate(quejido, new Vector2(transform.position.x , transform.position.y),transform.rotation);
        quejidodestruido =false;
		}


		}
		
	
       
	
       
        
		}


/// <summary>
/// Three projectile names are handled the same way: damage 2 unless blocking, remove the
/// projectile, signal IAENEMY.nuevopoder, push this body left, spawn one explosion and lock out
/// actions through tocado.
/// </summary>
void OnTriggerEnter2D(Collider2D other) {
	if(other.name == "podercell(Clone)" ) 
				{	
					if(!cubrir)
					{
					vidagoku=vidagoku-2;
					animacion.SetBool("golpeado",true);
					}
					Destroy(other.gameObject);
					animacion.SetBool("gmove",false);
					IAENEMY.nuevopoder=true;
					
					rigidbody2D.AddForce(new Vector2 (-100, rigidbody2D.velocity.y));

					if(explosiondestruida)
					{
					explosion = (GameObject)Instantiate(explotar, new Vector2(transform.position.x , transform.position.y),transform.rotation) ;
		            
					}
					explosiondestruida=false;
					tocado=true;
				}				
		
		 if (other.name == "poder1gara(Clone)")
                  {
                    if(!cubrir)
					{
					vidagoku=vidagoku-2;
					animacion.SetBool("golpeado",true);
					}
					Destroy(other.gameObject);
					animacion.SetBool("gmove",false);
					IAENEMY.nuevopoder=true;
					
					rigidbody2D.AddForce(new Vector2 (-100, rigidbody2D.velocity.y));

					if(explosiondestruida)
					{
					explosion = (GameObject)Instantiate(explotar, new Vector2(transform.position.x , transform.position.y),transform.rotation) ;
		            
					}
					explosiondestruida=false;
					tocado=true;


                  }
		  if (other.name == "podergara21(Clone)")
                  {
                    if(!cubrir)
					{
					vidagoku=vidagoku-2;
					animacion.SetBool("golpeado",true);
					}
					Destroy(other.gameObject);
					animacion.SetBool("gmove",false);
					IAENEMY.nuevopoder=true;
					
					rigidbody2D.AddForce(new Vector2 (-100, rigidbody2D.velocity.y));

					if(explosiondestruida)
					{
					explosion = (GameObject)Instantiate(explotar, new Vector2(transform.position.x , transform.position.y),transform.rotation) ;
		            
					}
					explosiondestruida=false;
					
					tocado=true;


                  }
	
						
	}

bool podergk;
	public void tocandopantalla()
	{

// Each 100-point step below full removes one icon: e.g. 51 projectile hits take 1000 to 898, under
// 900, removing vida10; exactly 900 keeps it.
if(vidagoku<900){
 Destroy(vida10);
			}
if(vidagoku<800){
 Destroy(vida9);
			}
if(vidagoku<700){
 Destroy(vida8);
			}
if(vidagoku<600){
 Destroy(vida7);
			}
if(vidagoku<500){
 Destroy(vida6);
			}
if(vidagoku<400){
 Destroy(vida5);
			}
if(vidagoku<300){
 Destroy(vida4);
			}
if(vidagoku<200){
 Destroy(vida3);
			}
if(vidagoku<100){
 Destroy(vida2);
			}
// Below zero the last icon goes and the fighter is locked into the defeat pose.
if(vidagoku<0){
 Destroy(vida1);
 	animacion.SetBool("cubrir",false);
	animacion.SetBool("gmove",false);
	animacion.SetBool("atras", false);
	animacion.SetBool("puño", false);
	animacion.SetBool("parado", true);
	animacion.SetBool("kameja", false);
	animacion.SetBool("kit", false);
	animacion.SetBool("patada", false);
	animacion.SetBool("golpeado", false);
	animacion.SetBool("derrotado",true);

	// Tiempod only advances while defeated; once it reaches 1 second, scene 3 is requested on each
	// frame while it stays under 3.
	Tiempod = Tiempod + 1*Time.deltaTime;
	
if(Tiempod >= 1 && Tiempod < 3)
		{
Application.LoadLevel(3);

}
			}

		
			
			int fingers = 0;
			foreach (Touch touch in Input.touches) {
					if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) fingers++;
			}
		
       // In both the touch and the mouse case, the position tested comes from Input.mousePosition,
       // converted to world space by the main camera.
       if(fingers > 0 || Input.GetMouseButtonDown(0)) 
	   {
		  
		 Vector3 wp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
 Vector2 touchPos = new Vector2(wp.x, wp.y);

        // Each button is tested separately, so a point inside overlapping hit areas triggers
        // several actions in the same frame.
        bool presionandoarriba = presionoarriba.OverlapPoint(touchPos);
        bool presionandoabajo = presionoabajo.OverlapPoint(touchPos);
        bool presionandocubrir= presionocubrir.OverlapPoint(touchPos);
        bool presionandopuño = presionopuño.OverlapPoint(touchPos);
		   bool presionandopoder1 = presionopoder1.OverlapPoint(touchPos);
		   	bool presionandokit = presionokit.OverlapPoint(touchPos);
		   	bool presionandopatada = presionopatada.OverlapPoint(touchPos);
			bool presionandosy = presionosy.OverlapPoint(touchPos);


        	// Adds 50 of x force on every frame the button is held.
        	if (presionandoarriba && !tocado)
			{
			animacion.SetBool("kameja", false);
			animacion.SetBool("gmove", true);
			animacion.SetBool("gsalta", false);
			
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", false);
		
			

			rigidbody2D.AddForce(new Vector2(50, rigidbody2D.velocity.y));
			}
			
			
		 if (presionandoabajo && !tocado)
			{
			animacion.SetBool("kameja", false);
		
		animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			
			animacion.SetBool("atras", true);
			animacion.SetBool("parado", false);
		
			rigidbody2D.AddForce(new Vector2(-15, rigidbody2D.velocity.y));
			}
				
			
			
		  // Blocking is allowed even while tocado; cubrir stays true until the next tick and
		  // cancels punch and projectile damage.
		  if (presionandocubrir)
			{
			animacion.SetBool("kameja", false);
		
			
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			
			animacion.SetBool("atras", false);
			animacion.SetBool("parado", true);
				animacion.SetBool("cubrir", true);
			cubrir=true;


			}

             if (presionandopuño && !tocado)
			{
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", true);
			
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", true);
			animacion.SetBool("kameja", false);

			
			
				// The range check is strict: with xc 5, x 3.5 gives dc 1.5 and lands, while x 3
				// gives dc 2 and misses.
				if (dc > -2 && dc < 2) {
					IAENEMY.gpuño = true;
				}
			
			

			}
			// A power shot needs ki above 1000 (exactly 1000 is refused), no charge and no shot
			// this cycle; e.g. ki 1500 fires and leaves 500.
			if (presionandopoder1 &&  fasesy == 0 && kigoku > 1000 && !enkit && !podergk)	
			{
			
			kitgoku.cadena = kigoku - 1000;
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", true);
		
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", true);
			// Spawned 2 units ahead and pushed right with x force 300; setting podergk also stops
			// the later phase branches in this frame.
			kamejai = (GameObject)Instantiate(kpoder, new Vector2(transform.position.x + 2, transform.position.y),transform.rotation) ;
			kamejai.rigidbody2D.AddForce(new Vector2(300, rigidbody2D.velocity.y));
			poderkameja=0; 
			podergk=true;
			}
			if (presionandopoder1  && fasesy == 1 && kigoku > 1000 && !enkit && !podergk)	
			{

			kitgoku.cadena = kigoku - 1000;
			animacion.SetBool ("atras", false);
		
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", true);
			kameja2 = (GameObject)Instantiate(kpoder1, new Vector2(transform.position.x + 2, transform.position.y), transform.rotation);
			kameja2.rigidbody2D.AddForce(new Vector2(300, rigidbody2D.velocity.y));
			poderkameja=0;
			podergk=true;
			}

			if (presionandopoder1  && fasesy == 3 && kigoku > 1000 && !enkit && !podergk)	
			{
			animacion.SetBool ("atras", false);
			kitgoku.cadena = kigoku - 1000;
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", true);
			kameja3 = (GameObject)Instantiate(kpoder3, new Vector2(transform.position.x + 2, transform.position.y), transform.rotation);
			kameja3.rigidbody2D.AddForce(new Vector2(300, rigidbody2D.velocity.y));
			poderkameja=0;
			podergk=true;

			}
			
		   if (presionandopoder1  && fasesy == 4 && kigoku > 1000 && !enkit && !podergk)	
			{			
			animacion.SetBool ("atras", false);
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", true);
			s4 = (GameObject)Instantiate(kpoder4, new Vector2(transform.position.x + 2, transform.position.y), transform.rotation);
			s4.rigidbody2D.AddForce(new Vector2(300, rigidbody2D.velocity.y));
			poderkameja=0;
			podergk=true;

			}
			// Charging runs on every frame the button is held: each frame adds 100 ki, so 10
			// frames add 1000.
			if (presionandokit && !tocado)
			{
			kit = kit + 1;

			
	
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", true);
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", false);
			animacion.SetBool("kit", true);

			poderkameja=poderkameja + 1;

			
			IAENEMY.gokukit=true;
			enkit=true;
			
			// The re-read matters: a shot earlier in this frame may have spent 1000, e.g. 1500
			// down to 500, and the charge must then give 600, not 1600 from the stale copy.
			kigoku = kitgoku.cadena;



			kitgoku.cadena = kigoku + 100;

			// kitotal records the total just after this charge and is what the sy button checks;
			// spending ki later does not lower it until the next charge.
			kitotal=kitgoku.cadena;
			
			} 
			 if (presionandopatada && !tocado)
			{
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", true);
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", false);
			animacion.SetBool("kit", false);
			animacion.SetBool("patada", true);
			
			
				if (dc > -2 && dc < 2) {
					IAENEMY.gpatada = true;
				}
						

			}
			// Reaching phase 1 from phase 0 needs kitotal above 50000; phase 3 then needs above
			// 100000. No branch sets phase 2.
			if  (presionandosy && fasesy == 0 && kitotal > 50000 )
			{
				fasesy=1;
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", false);
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", false);
			animacion.SetBool("kit", false);
			animacion.SetBool("patada", false);
			animacion.SetBool("sy1", true);
			

			}
			// After this step the power button fires kpoder3 instead of kpoder1; the timer tick
			// never resets fasesy, so a phase change lasts.
			if (presionandosy && fasesy == 1 && kitotal > 100000)
			{
				fasesy=3;
			animacion.SetBool ("atras", false);
			animacion.SetBool("parado", false);
			animacion.SetBool("gmove", false);
		
			animacion.SetBool("gsalta", false);
			animacion.SetBool("puño", false);
			animacion.SetBool("kameja", false);
			animacion.SetBool("kit", false);
			animacion.SetBool("patada", false);
			animacion.SetBool("sy3", true);
			}

			
			
}
	}
}
