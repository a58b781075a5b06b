using UnityEngine;
using System.Collections;

public class PresoScript : MonoBehaviour {

	/// Area donde el usuario puede dar touch	
	public GameObject noTouchZone;
	
	// sounds
	private AudioSource audioSalto;
	private AudioSource audioScream;
	
	// variables 
	private float jumpForce;
	private float speedRun;
	private float speedIncrement;
	private int nextLevelDelta;
	private float nextLevelTimeIncrement;
	
	// variables control
	private bool onPause;
	private float currentVSpeed;
	private Vector3 currentPos;
	
	private int level;
	
	// control de muerte
	private bool onGameOver;
	
	// control salto
	private bool doJump;
	
	// bandera que detiene stoemar el siguiente nivel repetidamente
	private bool loadingNextLevel = false;
	
	// referencia a las vidad del objeto hijo cargado en GameOverCamera
	private GameObject oLife;
	
	// para hacer correr al preso
	private Animator anim;
	
	void Awake () {
		
		DecafManager.presoPos = transform.position;

		AudioSource[] audios = GetComponents<AudioSource>();
		audioSalto = audios[0];
		audioScream = audios[1];
		
		level = DecafManager.getLevel();

		// ref
		nextLevelDelta = DecafManager.nextLevelDelta;
		nextLevelTimeIncrement = DecafManager.nextLevelTimeIncrement;
		
		// preso
		speedRun = DecafManager.speedRun;
		jumpForce = DecafManager.jumpForce;
		
		speedIncrement = DecafManager.speedIncrement;
		
		loadingNextLevel = false;
		
		anim = GetComponent<Animator>();
	}
	
	// verificar si el preso puede saltar
	void FixedUpdate () {
		
		if (onGameOver) { return; }
		
		// esta pausado el preso?
		if (DecafManager.pauseOn & !onPause) {
			
			onPause = true;
			
			currentVSpeed = rigidbody2D.velocity.y;
			currentPos = transform.position;
		}
		
		// se acaba la pausa?
		if (DecafManager.pauseOn == false & onPause == true) {
			onPause = false;
		}
		
		// continua pausa?
		if (onPause) {
			
			// While paused, the runner is pinned to the saved position each physics step and kept
			// from sliding.
			rigidbody2D.velocity = new Vector2(0,currentVSpeed);
			transform.position = currentPos;
			
			return;
		}
			
		// compartimos la posicion del preso
		DecafManager.presoPos = transform.position;
		rigidbody2D.velocity = new Vector2(speedRun,rigidbody2D.velocity.y);
		
		if (!loadingNextLevel) {
			
			// pasamos al siguiente nivel?
			if (transform.position.x > (nextLevelDelta+3)) {
				
				loadingNextLevel=true;
				Application.LoadLevel(5);
				
			} else if (transform.position.x > 0) {
				DecafManager.setScore(transform.position.x);
				// Time speeds up with level and distance. At level 2, an increment of 0.1, x 50
				// and a speedIncrement of 100, the scale is 1 + 0.2 + 0.5 = 1.7.
				DecafManager.setTimeScale(1 + (level * nextLevelTimeIncrement) + (transform.position.x/speedIncrement) );
			}
		}
	}
	
	/// Matar al preso
	IEnumerator OnCollisionEnter2D(Collision2D theCollider){
		
		// The onGameOver check lets only the first hit on a "Pared" wall start the death sequence.
		if (theCollider.gameObject.tag == "Pared" && !onGameOver) {
			
			onGameOver = true;
			rigidbody2D.velocity = new Vector2(0,0);
			rigidbody2D.AddForce(new Vector2(0,jumpForce));
			
			// pausa
			yield return StartCoroutine( DecafManager.pauseFor(0.25f) );
			
			var oPresoMuriendo = Resources.Load<GameObject>("Preso/Preso.Muriendo");
			var pos = gameObject.transform.position;
			pos.x = pos.x -0.1f;
			
			gameObject.renderer.enabled = false;
			
			Instantiate(oPresoMuriendo,pos,Quaternion.identity);
			
			
			if (DecafManager.soundOn) {
				audioScream.Play();
			}
			
			// pausa
			yield return StartCoroutine( DecafManager.pauseFor(1.50f) );
			
			// On the last life the game goes to scene 3. Otherwise one life is taken, the score
			// reset, and the level restarted with its base time scale.
			if (DecafManager.lifes == 1) {
				Application.LoadLevel(3);
			} else {
				DecafManager.lifes-=1;
				DecafManager.setScore(0);
				DecafManager.setTimeScale(1+(level * nextLevelTimeIncrement) );
				Application.LoadLevel(6);
			}
		}
	}
		
	void Update () {

		if (isGrounded()) {
			anim.Play("aCorrer");
		}
		
		if (!isGrounded()) {
			if (rigidbody2D.velocity.y >= 0) {
				anim.Play("aSaltar");
			}
		}
		
		if (!isGrounded()) {
			if (rigidbody2D.velocity.y < 0) {
				anim.Play("aCaer");
			}
		}

		// saltar
		if (isGrounded() && doJump) {
			
			doJump = false;
			
			if (DecafManager.soundOn) {
				audioSalto.Play();
			}
			
			// Vertical speed is zeroed before the jump force, so every jump reaches the same
			// height whatever the fall speed.
			this.rigidbody2D.velocity = new Vector2(speedRun,0);
			rigidbody2D.AddForce(new Vector2(0,jumpForce));
		}
		
		// salto touch
		/// mejoramos la capacidad del usuario de tocar
		if (DecafManager.isTouchOutside(noTouchZone)) {
			onAction();
		}
		
		// salto teclado
		if (Input.GetButtonDown("Jump")) {
			onAction();
		}
	
	}
	
	private void onAction () {
		
		// check if game on pause
		if (onPause) { return; }
		
		// Jumps are ignored before x -4 and after the level end.
		if (transform.position.x < -4 || transform.position.x > nextLevelDelta) { return; }
		
		// input jump enable
		doJump = true;
		
	}
	
	// telling if player is grounded or not
	private bool isGrounded() {
		
		Vector3 orig = transform.position;
		
		// The ray starts at the bottom edge of the sprite and only hits layer 12.
		orig.y = transform.position.y - renderer.bounds.size.y / 2;
		
		RaycastHit2D hit = Physics2D.Raycast(orig,-Vector2.up, Mathf.Infinity, layerMask: 1 << 12);
		float distance  = Mathf.Abs(hit.point.y - orig.y);
		
		// Grounded when the hit point is within a hair of the sprite's bottom edge, as a runner
		// at rest may stand a tiny gap above the floor.
		return distance < 0.05f; 
	}
}
