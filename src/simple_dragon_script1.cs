/*
 * Hit-and-chase enemy with no patrol: it holds position until a bullet passes near it, it is hit,
 * or Target comes within 40 units, and then it chases Target. Attack uses one 40-unit range, where
 * it starts the chase, breathes fire after a 2-second cooldown and applies throttled damage and
 * sound. Collisions with "Bullet"-tagged objects are counted; the third adds to the score and
 * destroys the dragon.
 */
using UnityEngine;

[System.Serializable]
public class simple_dragon_script1 : MonoBehaviour {
	public int count;
	public Transform Target;
	public int Distanc;
	public Texture tex;
	public bool kill1;
	public int DistBull;
	public GameObject bullet;
	public bool dead;
	public int i;
	public bool Active;
	public	bool movment =  true;	
	private float delaytime =  2;
	private float time;
	private float animtime;
	private bool mouthfire;
	public GameObject thisEffect;
	public GameObject here;

		public void Start ()
		{
		// 100 keeps the near-miss check in Update false until a bullet is actually measured.
		// devalue restores it every 0.02 s.
		DistBull =  100; 
		delaytime= 2;
		if(!gui_script.stopescene)		
	    InvokeRepeating("devalue", 0, 0.02f);

		}
		
		public void Update () {
		
		animtime = GetComponent<Animation>()["fly_breath"].time ;		
		
		// The chase goal sits 22 units beyond Target on z. MoveTowards at 40 units per second
		// stops exactly on it.
		if(dead==true){
				transform.LookAt(Target); 
					transform.position = Vector3.MoveTowards(transform.position,new Vector3(Target.position.x , Target.position.y , Target.position.z + 22), Time.deltaTime * 40);
		}
		
		if(!gui_script.stopescene && count < 3)
		{
			
		Distanc =  (int)Vector3.Distance(Target.position, transform.position);
		Attack();
		if ( bullet)
			DistBull =  (int)Vector3.Distance(bullet.transform.position, transform.position);	
		// A bullet within 10 units before any hit starts the chase, only once thanks to the Active
		// latch. It also schedules Walk_To_Player2 2 s later.
		if(DistBull < 10){
			if(dead==false){
				if(Active==false){
				Active= true;
				CancelInvoke("Running");
				CancelInvoke("Walk_To_Player");
				Invoke("Walk_To_Player2", 2);
				print("dead");
				dead=true;
				}
				
			}	
		}
		
		}
		
		time += Time.deltaTime; 
		
		if(animtime > 3.939f)
		{
			print("complet animation...");
			thisEffect.SetActive (false);
		}
		
		
		// fly_breath is requested every frame until 0.6 s of it has played and the effect appears.
		// Resetting time here restarts the 2-second cooldown that Attack checks.
		if(mouthfire==true)
		{
			GetComponent<Animation>().Play("fly_breath", PlayMode.StopAll);
			
				if(animtime > 0.6f){
					print("animtime enter...");
					thisEffect.SetActive (true);
					mouthfire = false;
				}
			time = 0;
		}
		
			
	}

public void OnCollisionEnter (Collision collision) {
	
		
		if(!gui_script.stopescene)
		{
		if (collision.other.tag == "Bullet") {
				
					count++;
						// First hit: the chase starts, and Walk_To_Player runs now after the "2"
						// chain is cancelled, so only one Running loop is active.
						if(count == 1){
							this.movment =  false;
							dead=true;
							CancelInvoke("Walk_To_Player2");
							CancelInvoke("Running2");
							Invoke("Walk_To_Player", 0);
												
						}
						else if(count == 3){
							// Third hit: the score goes up, all timed movers stop, the height is
							// set to 10 for the fall animation, and the dragon is destroyed 3 s
							// later.
							dead=false;
							gui_script.currentscore++;
							CancelInvoke("Attack");
							CancelInvoke("Running");
							CancelInvoke("Walk_To_Player");
							CancelInvoke("Walk_To_Player2");
							CancelInvoke("Running2");
							GetComponent<Animation>().Play("fallToGround", PlayMode.StopAll);
							transform.position = new Vector3(transform.position.x  , 10, transform.position.z );

							// Finally, destroy the gameObject that the script is attached to

							Destroy(this.gameObject, 3);
						}
		 			}
		}
	}
		public void Walk_To_Player() {
			
			if(!gui_script.stopescene)
			{
		transform.LookAt(Target);
		// Truncation toward zero: 9.7 gives 9 and -0.4 gives 0, so the x jump is nearly always
		// within -9 to 9.
		i = (int)Random.Range(-10f, 10f);
		Vector3 position = transform.position;
		position.x = transform.position.x + i;
		transform.position = position;
			GetComponent<Animation>().Play("fly", PlayMode.StopAll);		
		InvokeRepeating("Running", 0, 0.03f);

			}

	}
	
		/// <summary>
		/// Twin of Walk_To_Player that starts Running2, so the two chains can be cancelled
		/// separately.
		/// </summary>
		public void Walk_To_Player2() {
			
			if(!gui_script.stopescene)
			{
		transform.LookAt(Target);
		i = (int)Random.Range(-10f, 10f);
		Vector3 position = transform.position;
		position.x = transform.position.x + i;
		transform.position = position;
			GetComponent<Animation>().Play("fly", PlayMode.StopAll);		
		InvokeRepeating("Running2", 0, 0.03f);

			}

	}

		public void Running() {
	if(!gui_script.stopescene)
				{
					
					
			transform.Translate(Vector3.forward * Time.deltaTime * 5);
				}
			
		}

		public void Running2() {
	if(!gui_script.stopescene)
				{
			
					transform.Translate(Vector3.forward * Time.deltaTime * 5);
				}
		}
	
	
		public void Attack() {
	if(!gui_script.stopescene)
				{
						
					bullet = GameObject.FindGameObjectWithTag("Bullet");
					// Both checks use 40, so the inner branch always runs and the animat scheduled
					// just above is cancelled before it fires. Example: at Distanc 35 dead becomes
					// true and damage applies; at Distanc 40 nothing happens.
					if(Distanc < 40 ){
						Invoke("animat" , 0);
							if(Distanc < 40){
								dead=true;
								if(time >= delaytime)
									mouthfire=true;
							Dam();
							audioplay();
							CancelInvoke("animat");
							CancelInvoke("Running");
							CancelInvoke("Running2");
						
							// Nothing in this class resets kill1, so the full-screen texture stays
							// drawn from then on.
							kill1 =  true;
							}
					}
					
				}
		}
		
		public void animat() {
			if(!gui_script.stopescene)
			GetComponent<Animation>().Play("fly", PlayMode.StopAll);
		}

		public void OnGUI() {
	if(!gui_script.stopescene)
				{
			if ( kill1 ==  true )
				GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), tex);
				}
		}
		
		public void devalue() {
			if(!gui_script.stopescene)
			 DistBull =  100;
			 
		}
	
	public float delay= 0;

	/// <summary>
	/// Example: a first call at 8.0 s only stamps delay = 8.0. A call at 8.1 s deals nothing; a
	/// call at 8.2 s takes 5 HEALTH and restamps.
	/// </summary>
	public void Dam() {
	if(!gui_script.stopescene)
	{
	// timestamp: record the time if no timestamp
	
	if(delay == 0) 
		delay = Time.time;
	
	// only make damage 200ms after previous
	
	if(delay + 0.2f <= Time.time) {
		
		gui_script.HEALTH -= 5;
		
		
		// timestamp: record the time
		
		delay = Time.time;
		}
		}
	}
	//sounds
public float adelay= 0;
/// <summary>
/// Plays Target's AudioSource at most once per second while main_menu.soundbool is set. The first
/// call only stamps adelay, and gui_script.kill stops the sound in the same call that started it.
/// </summary>
public void audioplay()
{
	if(!gui_script.stopescene){
	if(main_menu.soundbool)
		{
			if(adelay == 0) 
				adelay = Time.time;
			if(adelay + 1 <= Time.time) {
			Target.GetComponent<AudioSource>().Play();
			print("nva");
			adelay = Time.time;
			
				if(gui_script.kill)
				{
					Target.GetComponent<AudioSource>().Stop();
				}
			}
		}
	}
}
}
