/*
 * Drives a flying enemy that patrols among scene objects named flypoint1 to flypoint4 until it is
 * first hit, then turns to chase Target and damage it up close. Update is the hub: it measures the
 * distance to Target and to a bullet, calls Attack, steers the patrol and runs the fire-breath
 * effect. Invoked callbacks (devalue, Walk_To_Player with Running, and their "2" twins, animat)
 * carry the timed movement. Collisions with "Bullet"-tagged objects count hits: the first stops
 * the patrol and starts the chase, and the third scores, drops the dragon and destroys it. Most
 * callbacks do nothing while gui_script.stopescene is set.
 */
using UnityEngine;

[System.Serializable]
public class fly_dragon_script1 : MonoBehaviour {
	/// <summary>
	/// Bullet hits so far. 1 starts the chase and 3 destroys the dragon; Update stops attacking
	/// once it reaches 3.
	/// </summary>
	public int count;
	public Transform Target;
	/// <summary>
	/// Distance to Target, truncated to int each frame (29.9 becomes 29). Attack compares it with
	/// 30 and 25.
	/// </summary>
	public int Distanc;
	public Texture tex;
	public bool kill1;
	/// <summary>
	/// Distance to the bullet. devalue resets it to 100 every 0.02 s, so a bullet that is gone
	/// cannot leave a small stale value.
	/// </summary>
	public int DistBull;
	public GameObject bullet;
	/// <summary>
	/// While true, Update flies the dragon toward a point 22 units past Target on z, at 40 units
	/// per second.
	/// </summary>
	public bool dead;
	public int i;
	/// <summary>
	/// Latch so the near-miss reaction in Update runs only once.
	/// </summary>
	public bool Active;
/// <summary>
/// The patrol runs only while this is true; the first bullet hit clears it.
/// </summary>
public bool  movment =  true;
private float time;
private float delaytime =  2;
private float animtime;
/// <summary>
/// Set by Attack once the 2-second cooldown has passed. Cleared after fly_breath passes 0.6 s and
/// the effect is shown.
/// </summary>
private bool mouthfire;
public GameObject thisEffect;

public GameObject here;

//movement		
public float smooth =  2F;
public int speed =  40;
public GameObject[] pos;
public int TargetPos =  1;
	
		public void  Start (){
		//movement
		pos =  new GameObject[5];
		for(int a = 1; a < 5; a++)
		{
			pos[a] = GameObject.Find("flypoint" + a);
		}	
		movment =  true;
		delaytime= 2;
		TargetPos = 1;
		DistBull =  100; 
		if(!gui_script.stopescene)
			InvokeRepeating("devalue", 0, 0.02f);
		}
		
		public void  Update (){
		//dragon animation
		animtime = GetComponent<Animation>()["fly_breath"].time;
		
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
		// A bullet within 10 units, seen before any hit and only once, sets dead to start the
		// chase. It also cancels the chase movers and schedules Walk_To_Player2 2 s later.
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
		if(movment==true && !gui_script.stopescene) {
		    // Turns toward pos[TargetPos] with a slerp factor of deltaTime × 2 and moves there at
		    // speed units per second. A TargetPos outside 1 to 4 moves nothing.
		    if(TargetPos == 1){
				Vector3 targetpoint1 = pos[1].transform.position;
				Quaternion rotationpoint1 = Quaternion.LookRotation(targetpoint1 - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotationpoint1, Time.deltaTime * 2f);
			  	transform.position = Vector3.MoveTowards(transform.position, pos[1].transform.position, Time.deltaTime * speed);
				
			}
			else if(TargetPos == 2){
				Vector3 targetpoint2 = pos[2].transform.position;
				Quaternion rotationpoint2 = Quaternion.LookRotation(targetpoint2 - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotationpoint2, Time.deltaTime * 2f);
			 	transform.position = Vector3.MoveTowards(transform.position, pos[2].transform.position, Time.deltaTime * speed);
				
			}
			else if(TargetPos == 3){
				Vector3 targetpoint3 = pos[3].transform.position;
				Quaternion rotationpoint3 = Quaternion.LookRotation(targetpoint3 - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotationpoint3, Time.deltaTime * 2f);
			    transform.position = Vector3.MoveTowards(transform.position, pos[3].transform.position, Time.deltaTime * speed);
				
			}
		
			else if(TargetPos == 4){
				Vector3 targetpoint4 = pos[4].transform.position;
				Quaternion rotationpoint4 = Quaternion.LookRotation(targetpoint4 - transform.position, Vector3.up);
				transform.rotation = Quaternion.Slerp(transform.rotation, rotationpoint4, Time.deltaTime * 2f);
			    transform.position = Vector3.MoveTowards(transform.position, pos[4].transform.position, Time.deltaTime * speed);
				
			}
			
			
			// The arrival test ignores height: being within 3 units of a point on both x and z,
			// bounds included, draws a new target from 1 to 4. Example: at x 101, z 48, with
			// flypoint1 at x 100, z 50, the dragon is inside. The same point can be drawn again,
			// and a new draw is made every frame while inside, so the dragon leaves only after a
			// different point is drawn.
			if(!(transform.position.x > pos[1].transform.position.x + 3))
			{
				if(!(transform.position.x < pos[1].transform.position.x - 3)){
					if(!(transform.position.z > pos[1].transform.position.z + 3))
					{
						if(!(transform.position.z < pos[1].transform.position.z - 3)){
							TargetPos = Random.Range(1,5);
						}
					}
				}
			}
			if(!(transform.position.x > pos[2].transform.position.x + 3))
			{
				if(!(transform.position.x < pos[2].transform.position.x - 3)){
					if(!(transform.position.z > pos[2].transform.position.z + 3))
					{
						if(!(transform.position.z < pos[2].transform.position.z - 3)){
							TargetPos = Random.Range(1,5);
						}
					}
				}
			}
			if(!(transform.position.x > pos[3].transform.position.x + 3))
			{
				if(!(transform.position.x < pos[3].transform.position.x - 3)){
					if(!(transform.position.z > pos[3].transform.position.z + 3))
					{
						if(!(transform.position.z < pos[3].transform.position.z - 3)){
							TargetPos = Random.Range(1,5);
						}
					}
				}
			}
			
			if(!(transform.position.x > pos[4].transform.position.x + 3))
			{
				if(!(transform.position.x < pos[4].transform.position.x - 3)){
					if(!(transform.position.z > pos[4].transform.position.z + 3))
					{
						if(!(transform.position.z < pos[4].transform.position.z - 3)){
							TargetPos = Random.Range(1,5);
						}
					}
				}
			}

			
			
		}
		
		
		time += Time.deltaTime; 
		
		// Past 3.939 s of fly_breath the effect object is hidden again.
		if(animtime > 3.939f)
		{
			print("complet animation...");
			thisEffect.SetActive (false);
		}
		
		
		// fly_breath is requested every frame while mouthfire is set, so animtime can pass 0.6 s.
		// Resetting time on each of those frames restarts the 2-second cooldown that Attack
		// checks.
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
						// First hit: the patrol stops, the chase starts, and Walk_To_Player runs
						// at once after the "2" chain is cancelled, so only one Running loop moves
						// the dragon. A second hit only counts.
						if(count == 1){
							this.movment =  false;
							dead=true;
							
							CancelInvoke("Walk_To_Player2");
							CancelInvoke("Running2");
							Invoke("Walk_To_Player", 0);
												
						}
						else if(count == 3){
							// Third hit: the score goes up, every timed mover is cancelled, the
							// dragon is placed at height 10 to fall, and it is destroyed 3 s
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
							Destroy(this.gameObject, 3);
						}
		 			}
		}
	}

		public void Walk_To_Player(){
			if(!gui_script.stopescene){
		transform.LookAt(Target);
		// Casting the float range to int truncates toward zero (7.8 becomes 7, -3.6 becomes -3).
		// The sideways jump is nearly always -9 to 9 units, and 0 is the most likely value.
		i = (int)Random.Range(-10f, 10f);
		Vector3 position = transform.position;
		position.x = transform.position.x + i;
		transform.position = position;
			GetComponent<Animation>().Play("fly", PlayMode.StopAll);		
		// Running repeats every 0.03 s until Attack, the near-miss reaction or the third hit
		// cancels it.
		InvokeRepeating("Running", 0, 0.03f);
			}
	}
	
	
		/// <summary>
		/// Same as Walk_To_Player but it starts Running2, so each chain can be cancelled by name
		/// without stopping the other.
		/// </summary>
		public void Walk_To_Player2(){
			if(!gui_script.stopescene){
		transform.LookAt(Target);
		i = (int)Random.Range(-10f, 10f);
		Vector3 position = transform.position;
		position.x = transform.position.x + i;
		transform.position = position;
			GetComponent<Animation>().Play("fly", PlayMode.StopAll);		
		InvokeRepeating("Running2", 0, 0.03f);
			}
	}

		public void Running(){
			
			if(!gui_script.stopescene){
				
			
			// Each call moves 5 × the frame's deltaTime along the dragon's own forward axis.
			transform.Translate(Vector3.forward * Time.deltaTime * 5);}

		}

		public void Running2(){
				
			if(!gui_script.stopescene){
			
			transform.Translate(Vector3.forward * Time.deltaTime * 5);}

		}
		
	
	
		/// <summary>
		/// The bullet lookup takes one object tagged "Bullet", or null when there is none. Between
		/// 25 and 30 units, animat plays fly. Under 25, the animat just scheduled is cancelled
		/// before it can run, and damage and sound are throttled. Example: at Distanc 27 the dragon
		/// flies; at Distanc 20 it breathes fire if time ≥ 2.
		/// </summary>
		public void Attack(){
			if(!gui_script.stopescene){
							bullet = GameObject.FindGameObjectWithTag("Bullet");
					if(Distanc < 30 ){
											Invoke("animat" , 0);
							if(Distanc < 25){
								if(time >= delaytime)
								mouthfire=true;
							
							Dam();
							audioplay();
							CancelInvoke("animat");
							CancelInvoke("Running");
							CancelInvoke("Running2");
							
							// Nothing in this class clears kill1, so the full-screen overlay stays
							// on once set.
							kill1 =  true;
						}
					}
					}
		}
		
		public void animat(){
		if(!gui_script.stopescene){
			GetComponent<Animation>().Play("fly", PlayMode.StopAll);
			}
		}

		public void OnGUI() {
		if(!gui_script.stopescene){
			if ( kill1 ==  true )
				GUI.DrawTexture(new Rect(0, 0, Screen.width , Screen.height), tex);
		}
		}
		
		public void devalue(){
			if(!gui_script.stopescene){
			 DistBull =  100;
			 }
		}
		
		
		public float delay= 0;
	/// <summary>
	/// A delay of 0 means there is no stamp yet, so the first call only stamps. Example: a first
	/// call at 5.0 s sets delay to 5.0 and deals nothing; a call at 5.2 s takes 5 HEALTH and
	/// restamps. That caps damage at 5 per 0.2 s.
	/// </summary>
	public void Dam() {
	if(!gui_script.stopescene){
			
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
/// Stamps the same way as Dam with a 1-second gap. It plays Target's AudioSource when
/// main_menu.soundbool is set and stops it in the same call if gui_script.kill is set.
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
