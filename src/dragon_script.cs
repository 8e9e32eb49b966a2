/*
 * Runs a patrolling enemy dragon that attacks the player Target inside 40 units and is destroyed
 * after three Bullet-tagged collisions. Start looks up the waypoints point1 to point4 by name and
 * schedules the DistBull reset, and Update must not run before that because it indexes pos. Each
 * frame Update reads the fly_breath clip time, homes on Target while dead is set, calls Attack and
 * checks the bullet distance until count reaches 3, patrols while movment holds, and then shows or
 * hides the fire effect. OnCollisionEnter advances the hit count and swaps the scheduled drift
 * invokes. gui_script.stopescene pauses almost every step.
 */
using System;
using UnityEngine;

[Serializable]
public class dragon_script : MonoBehaviour
{
	/// <summary>
	/// Bullet hits taken: the first ends patrol, the third kills, and once it reaches 3 Update no
	/// longer calls Attack.
	/// </summary>
	public int count;

	public Transform Target;

	/// <summary>
	/// Integer-truncated distance to Target, updated in Update right before Attack uses it.
	/// </summary>
	public int Distanc;

	public Texture tex;

	public bool kill1;

	/// <summary>
	/// Bullet distance; devalue sets it back to 100 every 0.02 s so that a vanished bullet's last
	/// small distance stops counting.
	/// </summary>
	public int DistBull;

	public GameObject bullet;

	/// <summary>
	/// While set, Update turns toward Target and closes on it; the third hit clears it.
	/// </summary>
	public bool dead;

	public int i;

	public bool Active;

	public bool movment;

	public GameObject thisEffect;

	public GameObject here;

	/// <summary>
	/// Time since the last breath; zeroed while mouthfire is set, and Attack waits for delaytime
	/// before setting mouthfire again.
	/// </summary>
	private float time;

	private float delaytime;

	private float animtime;

	private bool mouthfire;

	public float smooth;

	public int speed;

	/// <summary>
	/// Slots 1 to 4 hold the waypoints; slot 0 stays empty.
	/// </summary>
	public GameObject[] pos;

	public int TargetPos;

	public float delay;

	public float adelay;

	/// <summary>
	/// Start sets movment, delaytime and TargetPos again, so only speed and the other fields keep
	/// inspector values.
	/// </summary>
	public dragon_script()
	{
		this.movment = true;
		this.delaytime = 2f;
		this.smooth = 2f;
		this.speed = 40;
		this.TargetPos = 1;
	}

	public virtual void Start()
	{
		this.pos = new GameObject[5];
		for (int num = 1; num < 5; num++)
		{
			// A name that GameObject.Find cannot resolve leaves null here, which makes the patrol
			// code throw.
			this.pos[num] = GameObject.Find("point" + num);
		}
		this.movment = true;
		this.delaytime = 2f;
		this.TargetPos = 1;
		this.DistBull = 100;
		// If the scene is stopped when Start runs, the DistBull reset is never scheduled.
		if (!gui_script.stopescene)
		{
			base.InvokeRepeating("devalue", 0f, 0.02f);
		}
	}

	public virtual void Update()
	{
		this.animtime = base.GetComponent<Animation>()["fly_breath"].time;
		if (this.dead)
		{
			base.transform.LookAt(this.Target);
			// Aims 22 units beyond Target on z at 40 units per second.
			this.transform.position = Vector3.MoveTowards(this.transform.position, new Vector3(this.Target.position.x, this.Target.position.y, this.Target.position.z + 22f), Time.deltaTime * 40f);
		}
		if (!gui_script.stopescene && this.count < 3)
		{
			this.Distanc = (int)Vector3.Distance(this.Target.position, base.transform.position);
			this.Attack();
			if (this.bullet)
			{
				this.DistBull = (int)Vector3.Distance(this.bullet.transform.position, base.transform.position);
			}
			// One-shot, because Active is never reset; Walk_To_Player2 runs after 2 s and starts
			// the Running2 drift.
			if (this.DistBull < 10 && !this.dead && !this.Active)
			{
				this.Active = true;
				base.CancelInvoke("Running");
				base.CancelInvoke("Walk_To_Player");
				base.Invoke("Walk_To_Player2", 2f);
				MonoBehaviour.print("dead");
				this.dead = true;
			}
		}
		// Steering eases rotation toward pos[TargetPos] at a Slerp factor of deltaTime times 2 and
		// moves at speed units per second.
		if (this.movment && !gui_script.stopescene)
		{
			if (this.TargetPos == 1)
			{
				Quaternion quaternion = Quaternion.LookRotation(this.pos[1].transform.position - this.transform.position, Vector3.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion, Time.deltaTime * 2f);
				this.transform.position = Vector3.MoveTowards(this.transform.position, this.pos[1].transform.position, Time.deltaTime * this.speed);
			}
			else if (this.TargetPos == 2)
			{
				Quaternion quaternion2 = Quaternion.LookRotation(this.pos[2].transform.position - this.transform.position, Vector3.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion2, Time.deltaTime * 2f);
				this.transform.position = Vector3.MoveTowards(this.transform.position, this.pos[2].transform.position, Time.deltaTime * this.speed);
			}
			else if (this.TargetPos == 3)
			{
				Quaternion quaternion3 = Quaternion.LookRotation(this.pos[3].transform.position - this.transform.position, Vector3.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion3, Time.deltaTime * 2f);
				this.transform.position = Vector3.MoveTowards(this.transform.position, this.pos[3].transform.position, Time.deltaTime * this.speed);
			}
			else if (this.TargetPos == 4)
			{
				Quaternion quaternion4 = Quaternion.LookRotation(this.pos[4].transform.position - this.transform.position, Vector3.up);
				this.transform.rotation = Quaternion.Slerp(this.transform.rotation, quaternion4, Time.deltaTime * 2f);
				this.transform.position = Vector3.MoveTowards(this.transform.position, this.pos[4].transform.position, Time.deltaTime * this.speed);
			}
			// Each waypoint counts as reached within 3 units on x and z, whatever the height.
			// Random.Range(1, 5) on ints yields 1 to 4, and rolling the same waypoint makes the
			// dragon reroll on the next frame while it stays in the box.
			if (this.transform.position.x <= this.pos[1].transform.position.x + 3f)
			{
				if (this.transform.position.x >= this.pos[1].transform.position.x - 3f)
				{
					if (this.transform.position.z <= this.pos[1].transform.position.z + 3f)
					{
						if (this.transform.position.z >= this.pos[1].transform.position.z - 3f)
						{
							this.TargetPos = UnityEngine.Random.Range(1, 5);
							// Flies only on the leg from 1 to 3, and walks otherwise; the later
							// blocks fly on 2 to 4, 3 to 1 and 4 to 2.
							if (this.TargetPos == 3)
							{
								base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
							}
							else
							{
								base.GetComponent<Animation>().Play("walk", PlayMode.StopAll);
							}
						}
					}
				}
			}
			if (this.transform.position.x <= this.pos[2].transform.position.x + 3f)
			{
				if (this.transform.position.x >= this.pos[2].transform.position.x - 3f)
				{
					if (this.transform.position.z <= this.pos[2].transform.position.z + 3f)
					{
						if (this.transform.position.z >= this.pos[2].transform.position.z - 3f)
						{
							this.TargetPos = UnityEngine.Random.Range(1, 5);
							if (this.TargetPos == 4)
							{
								base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
							}
							else
							{
								base.GetComponent<Animation>().Play("walk", PlayMode.StopAll);
							}
						}
					}
				}
			}
			if (this.transform.position.x <= this.pos[3].transform.position.x + 3f)
			{
				if (this.transform.position.x >= this.pos[3].transform.position.x - 3f)
				{
					if (this.transform.position.z <= this.pos[3].transform.position.z + 3f)
					{
						if (this.transform.position.z >= this.pos[3].transform.position.z - 3f)
						{
							this.TargetPos = UnityEngine.Random.Range(1, 5);
							if (this.TargetPos == 1)
							{
								base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
							}
							else
							{
								base.GetComponent<Animation>().Play("walk", PlayMode.StopAll);
							}
						}
					}
				}
			}
			if (this.transform.position.x <= this.pos[4].transform.position.x + 3f)
			{
				if (this.transform.position.x >= this.pos[4].transform.position.x - 3f)
				{
					if (this.transform.position.z <= this.pos[4].transform.position.z + 3f)
					{
						if (this.transform.position.z >= this.pos[4].transform.position.z - 3f)
						{
							this.TargetPos = UnityEngine.Random.Range(1, 5);
							if (this.TargetPos == 2)
							{
								base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
							}
							else
							{
								base.GetComponent<Animation>().Play("walk", PlayMode.StopAll);
							}
						}
					}
				}
			}
		}
		this.time += Time.deltaTime;
		// Hides the effect once fly_breath has run past 3.939 s.
		if (this.animtime > 3.939f)
		{
			MonoBehaviour.print("complet animation...");
			this.thisEffect.SetActive(false);
		}
		// While mouthfire holds, fly_breath plays and time is zeroed; after 0.6 s of clip the
		// effect appears and mouthfire clears, which starts the 2 s cooldown.
		if (this.mouthfire)
		{
			base.GetComponent<Animation>().Play("fly_breath", PlayMode.StopAll);
			if (this.animtime > 0.6f)
			{
				MonoBehaviour.print("animtime enter...");
				this.thisEffect.SetActive(true);
				this.mouthfire = false;
			}
			this.time = 0f;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (!gui_script.stopescene)
		{
			if (collision.other.tag == "Bullet")
			{
				// Count 2 and counts above 3 change nothing but the counter.
				this.count++;
				if (this.count == 1)
				{
					// Ends patrol permanently, because only the constructor and Start set movment,
					// and replaces the Running2 drift with the Running drift.
					this.movment = false;
					this.dead = true;
					base.CancelInvoke("Walk_To_Player2");
					base.CancelInvoke("Running2");
					base.Invoke("Walk_To_Player", 0f);
				}
				else if (this.count == 3)
				{
					this.dead = false;
					gui_script.currentscore++;
					base.CancelInvoke("Attack");
					base.CancelInvoke("Running");
					base.CancelInvoke("Walk_To_Player");
					base.CancelInvoke("Walk_To_Player2");
					base.CancelInvoke("Running2");
					// Third hit: scores, stops all movement invokes, plays fallToGround at y = 10
					// and destroys the object 3 s later.
					base.GetComponent<Animation>().Play("fallToGround", PlayMode.StopAll);
					base.transform.position = new Vector3(base.transform.position.x, 10f, base.transform.position.z);
					UnityEngine.Object.Destroy(base.gameObject, 3f);
				}
			}
		}
	}

	public virtual void Walk_To_Player()
	{
		if (!gui_script.stopescene)
		{
			base.transform.LookAt(this.Target);
			// Truncating the float gives an integer x jolt of -9 to 9; for example 9.8 becomes 9.
			this.i = (int)UnityEngine.Random.Range(-10f, 10f);
			Vector3 position = base.transform.position;
			position.x = base.transform.position.x + this.i;
			base.transform.position = position;
			base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
			base.InvokeRepeating("Running", 0f, 0.03f);
		}
	}

	public virtual void Walk_To_Player2()
	{
		if (!gui_script.stopescene)
		{
			base.transform.LookAt(this.Target);
			this.i = (int)UnityEngine.Random.Range(-10f, 10f);
			Vector3 position = base.transform.position;
			position.x = base.transform.position.x + this.i;
			base.transform.position = position;
			base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
			// Running2 repeats every 0.03 s until a hit or Attack cancels it.
			base.InvokeRepeating("Running2", 0f, 0.03f);
		}
	}

	public virtual void Running()
	{
		if (!gui_script.stopescene)
		{
			// Each call moves 5 units per second of frame time along the facing that LookAt set.
			this.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
		}
	}

	public virtual void Running2()
	{
		if (!gui_script.stopescene)
		{
			this.transform.Translate(Vector3.forward * Time.deltaTime * 5f);
		}
	}

	public virtual void Attack()
	{
		if (!gui_script.stopescene)
		{
			// Null when no Bullet-tagged object exists, in which case Update leaves DistBull to
			// devalue.
			this.bullet = GameObject.FindGameObjectWithTag("Bullet");
			if (this.Distanc < 40 && this.Distanc < 40)
			{
				// In range: homing, a breath after the cooldown, throttled damage and sound, the
				// drift invokes cancelled, and the overlay flag set.
				this.dead = true;
				if (this.time >= this.delaytime)
				{
					this.mouthfire = true;
				}
				this.Dam();
				this.audioplay();
				base.CancelInvoke("animat");
				base.CancelInvoke("Running");
				base.CancelInvoke("Running2");
				this.kill1 = true;
			}
		}
	}

	public virtual void animat()
	{
		if (!gui_script.stopescene)
		{
			base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
		}
	}

	public virtual void OnGUI()
	{
		if (!gui_script.stopescene)
		{
			if (this.kill1)
			{
				// Full-screen tex overlay; kill1 is never cleared in this class.
				GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.tex);
			}
		}
	}

	public virtual void devalue()
	{
		if (!gui_script.stopescene)
		{
			this.DistBull = 100;
		}
	}

	public virtual void Dam()
	{
		if (!gui_script.stopescene)
		{
			// The first call only stamps the time; after that HEALTH loses 5 each time 0.2 s has
			// passed. With a stamp at 4.0 s, a call at 4.2 s deals damage and restamps at 4.2.
			if (this.delay == 0f)
			{
				this.delay = Time.time;
			}
			if (this.delay + 0.2f <= Time.time)
			{
				gui_script.HEALTH -= 5;
				this.delay = Time.time;
			}
		}
	}

	public virtual void audioplay()
	{
		if (!gui_script.stopescene)
		{
			if (main_menu.soundbool)
			{
				// A 1 s throttle on replaying the Target's AudioSource, which is stopped straight
				// away when gui_script.kill is set.
				if (this.adelay == 0f)
				{
					this.adelay = Time.time;
				}
				if (this.adelay + 1f <= Time.time)
				{
					this.Target.GetComponent<AudioSource>().Play();
					MonoBehaviour.print("nva");
					this.adelay = Time.time;
					if (gui_script.kill)
					{
						this.Target.GetComponent<AudioSource>().Stop();
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
