/*
 * Drives one enemy dragon that patrols between four named scene waypoints, turns on the player
 * Target once it is within 40 units, and dies after three Bullet-tagged collisions. Update is the
 * hub: each frame it reads the fly_breath clip time, homes on Target while dead is set, runs
 * Attack and the bullet-distance check until count reaches 3, patrols while movment holds, and
 * then times the fire effect. The fields dead, mouthfire, time and count are shared by Update,
 * Attack and OnCollisionEnter, and Dam and audioplay throttle themselves with Time.time stamps.
 * The static gui_script.stopescene flag gates almost every method and so pauses the dragon. Start
 * must run before Update indexes pos, because it fills the waypoints by looking up the names
 * inerpoint1 to inerpoint4.
 */
using System;
using UnityEngine;

[Serializable]
public class dragon_iner_script : MonoBehaviour
{
	/// <summary>
	/// Bullet-tagged collisions taken so far; the first ends patrol, the third kills, and Update
	/// stops attacking once the count reaches 3.
	/// </summary>
	public int count;

	public Transform Target;

	/// <summary>
	/// Target distance truncated to an int, refreshed in Update just before Attack reads it; under
	/// 40 starts the attack.
	/// </summary>
	public int Distanc;

	public Texture tex;

	public bool kill1;

	/// <summary>
	/// Distance to the found bullet; devalue resets it to 100 every 0.02 s, so when no bullet
	/// exists a stale small distance cannot keep the close-bullet branch in Update live.
	/// </summary>
	public int DistBull;

	public GameObject bullet;

	/// <summary>
	/// While true, Update steers toward Target; set by Attack, by the close-bullet branch and by
	/// the first hit, and cleared on the third hit.
	/// </summary>
	public bool dead;

	public int i;

	public bool Active;

	public bool movment;

	public GameObject thisEffect;

	public GameObject here;

	/// <summary>
	/// Seconds since the last breath; Update zeroes it on every frame mouthfire is set, and Attack
	/// needs it to reach delaytime (2 s) before setting mouthfire again.
	/// </summary>
	private float time;

	private float delaytime;

	private float animtime;

	private bool mouthfire;

	public float smooth;

	public int speed;

	/// <summary>
	/// Indexed 1 to 4 by TargetPos; slot 0 stays null.
	/// </summary>
	public GameObject[] pos;

	public int TargetPos;

	public float delay;

	public float adelay;

	/// <summary>
	/// Start assigns movment, delaytime and TargetPos again, so inspector values for those are
	/// overwritten, while speed keeps its serialized value.
	/// </summary>
	public dragon_iner_script()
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
		// GameObject.Find returns null for a missing name, and the patrol code would then throw
		// when it reads pos[num].transform.
		for (int num = 1; num < 5; num++)
		{
			this.pos[num] = GameObject.Find("inerpoint" + num);
		}
		this.movment = true;
		this.delaytime = 2f;
		this.TargetPos = 1;
		this.DistBull = 100;
		// Checked only here: if the scene is stopped at Start, devalue is never scheduled.
		if (!gui_script.stopescene)
		{
			base.InvokeRepeating("devalue", 0f, 0.02f);
		}
	}

	public virtual void Update()
	{
		// Read on every frame, even when the clip is not playing; both fire-effect toggles at the
		// end of Update depend on it.
		this.animtime = base.GetComponent<Animation>()["fly_breath"].time;
		if (this.dead)
		{
			base.transform.LookAt(this.Target);
			// Faces Target and closes on a point 22 units past it on z at 40 units per second.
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
			// Active is never cleared, so this branch fires at most once; after 2 s
			// Walk_To_Player2 starts the Running2 drift.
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
		// Patrol only runs while movment is true and the scene is not stopped; the first hit clears
		// movment and nothing sets it back.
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
			// Arrival is tested against all four waypoints, within 3 units on x and z with height
			// ignored. Random.Range(1, 5) on ints yields 1 to 4; if it picks the waypoint just
			// reached, the dragon is still inside the box and rerolls on the next frame.
			if (this.transform.position.x <= this.pos[1].transform.position.x + 3f)
			{
				if (this.transform.position.x >= this.pos[1].transform.position.x - 3f)
				{
					if (this.transform.position.z <= this.pos[1].transform.position.z + 3f)
					{
						if (this.transform.position.z >= this.pos[1].transform.position.z - 3f)
						{
							this.TargetPos = UnityEngine.Random.Range(1, 5);
							// A leg from waypoint 1 to 3 plays fly and every other leg plays walk;
							// the blocks below do the same for 2 to 4, 3 to 1 and 4 to 2.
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
		// Once fly_breath is past 3.939 s, the fire effect is hidden.
		if (this.animtime > 3.939f)
		{
			MonoBehaviour.print("complet animation...");
			this.thisEffect.SetActive(false);
		}
		// On each frame mouthfire is set, fly_breath plays with StopAll and time is zeroed; once
		// the clip passes 0.6 s the effect is shown and mouthfire clears, so the 2 s cooldown
		// counts from that frame.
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
				// Only counts 1 and 3 act; a second hit, or any hit after the third, only
				// increments count.
				this.count++;
				if (this.count == 1)
				{
					// Patrol stops for good here, and the Running2 drift is swapped for
					// Walk_To_Player with its Running drift.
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
					// Third hit: cancels every scheduled movement, adds one to the score, drops
					// the body to y = 10 and destroys it after 3 s.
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
			// The float range is cast to int and truncates toward zero, so the sideways jolt is -9
			// to 9 units; for example -9.7 becomes -9.
			this.i = (int)UnityEngine.Random.Range(-10f, 10f);
			Vector3 position = base.transform.position;
			position.x = base.transform.position.x + this.i;
			base.transform.position = position;
			base.GetComponent<Animation>().Play("fly", PlayMode.StopAll);
			// Running repeats every 0.03 s until Attack or OnCollisionEnter cancels it.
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
			base.InvokeRepeating("Running2", 0f, 0.03f);
		}
	}

	public virtual void Running()
	{
		if (!gui_script.stopescene)
		{
			// Moves along local forward, which LookAt pointed at Target, by 5 units per second of
			// frame time on each call.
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
			// FindGameObjectWithTag gives null when no bullet exists, and Update then skips
			// measuring DistBull.
			this.bullet = GameObject.FindGameObjectWithTag("Bullet");
			if (this.Distanc < 40)
			{
				base.Invoke("animat", 0f);
				if (this.Distanc < 40)
				{
					// Inside 40 units: homing, a breath once cooled down, throttled damage and
					// sound, the drift invokes cancelled, and the full-screen overlay enabled.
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
				// Covers the whole screen with tex; nothing in this class resets kill1, so the
				// overlay stays once the dragon has come within range.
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
			// Zero means not started: the first call only stamps the time, so damage begins 0.2 s
			// after contact. If the first call comes at 10.0 s, HEALTH drops by 5 at 10.21 s and
			// the stamp moves to 10.21, giving 5 HP per 0.2 s while in range.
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
				// Same stamp scheme with a 1 s interval: the Target's AudioSource replays at most
				// once a second, and it is stopped at once when gui_script.kill is set.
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
