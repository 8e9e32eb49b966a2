/*
 * An enemy that chases and claws the player Target. Each frame Update measures its distance to
 * Target, and Attack plays the attack animation within 30 units and takes gui_script.HEALTH within
 * 6. When a "Bullet"-tagged object comes within 10 units, a delayed run toward the player starts
 * through Walk_To_Player2 and a repeating Running2. The first bullet hit plays getHit and restarts
 * the run through Walk_To_Player and Running, and the second hit scores a point and destroys the
 * enemy. Every step is skipped while gui_script.stopescene is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Loinscript : MonoBehaviour
{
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

	public float delay;

	public float adelay;

	public virtual void Start()
	{
		if (pauseGame.p == false)
		{
			// DistBull is only remeasured while a bullet exists, so resetting it to 100 every 0.02
			// s stops a stale short distance from lingering once the bullet is gone.
			InvokeRepeating("devalue", 0, 0.02f);
		}
	}

	public virtual void Update()
	{
		if (dead)
		{
			// While dead is true the enemy faces Target and closes in at 5 units per second, on
			// top of any Running or Running2 translation.
			transform.LookAt(Target);
			transform.position = Vector3.MoveTowards(transform.position, Target.position, Time.deltaTime * 5);
		}
		// count < 2 stops all chasing and attacking after the second hit.
		if (!gui_script.stopescene && count < 2)
		{
			// The distance is truncated, so 5.9 becomes 5 and passes the < 6 claw check in Attack.
			Distanc = (int)Vector3.Distance(Target.position, transform.position);
			Attack();
			if (bullet)
			{
				DistBull = (int)Vector3.Distance(bullet.transform.position, transform.position);
			}
			// Active is never cleared in this class, so this reaction to a nearby bullet fires at
			// most once per enemy.
			if (DistBull < 10)
			{
				if (!dead)
				{
					if (!Active)
					{
						Active = true;
						CancelInvoke("Running");
						CancelInvoke("Walk_To_Player");
						Invoke("Walk_To_Player2", 2);
						dead = true;
					}
				}
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (!gui_script.stopescene)
		{
			if (collision.other.tag == "Bullet")
			{
				print("bullet");
				count++;
				// A first hit interrupts the run with getHit and resumes running after 1 s. A
				// second hit cancels every pending timer so nothing moves the corpse.
				if (count == 1)
				{
					CancelInvoke("Walk_To_Player2");
					CancelInvoke("Running2");
					GetComponent<Animation>().Play("getHit", PlayMode.StopAll);
					Invoke("Walk_To_Player", 1);
				}
				else
				{
					if (count == 2)
					{
						dead = false;
						gui_script.currentscore += 1;
						CancelInvoke("Attack");
						CancelInvoke("Running");
						CancelInvoke("Walk_To_Player");
						CancelInvoke("Walk_To_Player2");
						CancelInvoke("Running2");
						GetComponent<Animation>().Play("death", PlayMode.StopAll);
						// The 4 s delay lets the death animation play before the object is
						// removed.
						UnityEngine.Object.Destroy(gameObject, 4);
					}
				}
			}
		}
	}

	public virtual void Walk_To_Player()
	{
		if (!gui_script.stopescene)
		{
			transform.LookAt(Target);
			// The float in [-10, 10] is truncated toward zero, so any value from -0.9 to 0.9 gives
			// no sideways jump.
			i = (int)UnityEngine.Random.Range(-10f, 10f);
			transform.position = transform.position + new Vector3(i, 0, 0);
			GetComponent<Animation>().Play("run", PlayMode.StopAll);
			InvokeRepeating("Running", 0, 0.03f);
		}
	}

	public virtual void Walk_To_Player2()
	{
		if (!gui_script.stopescene)
		{
			transform.LookAt(Target);
			i = (int)UnityEngine.Random.Range(-10f, 10f);
			transform.position = transform.position + new Vector3(i, 0, 0);
			GetComponent<Animation>().Play("run", PlayMode.StopAll);
			InvokeRepeating("Running2", 0, 0.03f);
		}
	}

	public virtual void Running()
	{
		if (!gui_script.stopescene)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * 5);
		}
	}

	public virtual void Running2()
	{
		if (!gui_script.stopescene)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * 5);
		}
	}

	public virtual void Attack()
	{
		if (!gui_script.stopescene)
		{
			bullet = GameObject.FindGameObjectWithTag("Bullet");
			if (Distanc < 30)
			{
				// A zero-delay Invoke schedules animat. Within 6 units that pending call is
				// cancelled, because the claw combo is played directly and damage applied.
				Invoke("animat", 0);
				if (Distanc < 6)
				{
					GetComponent<Animation>().Play("clawsAttackCombo", PlayMode.StopAll);
					Dam();
					audioplay();
					CancelInvoke("animat");
					CancelInvoke("Running");
					CancelInvoke("Running2");
					// kill1 is never cleared here, so once set, OnGUI keeps covering the screen
					// with tex.
					kill1 = true;
				}
			}
		}
	}

	public virtual void animat()
	{
		if (!gui_script.stopescene)
		{
			GetComponent<Animation>().Play("clawsAttackCombo", PlayMode.StopAll);
		}
	}

	public virtual void OnGUI()
	{
		if (!gui_script.stopescene)
		{
			if (kill1)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
			}
		}
	}

	public virtual void devalue()
	{
		if (!gui_script.stopescene)
		{
			DistBull = 100;
		}
	}

	public virtual void Dam()
	{
		if (!gui_script.stopescene)
		{
			// A zero delay marks the first call. For example, first contact at t = 10 stores 10,
			// and the first 5 damage lands at t = 10.2, then every 0.2 s while in range.
			if (delay == 0)
			{
				delay = Time.time;
			}
			if (delay + 0.2f <= Time.time)
			{
				gui_script.HEALTH -= 5;
				delay = Time.time;
			}
		}
	}

	public virtual void audioplay()
	{
		if (!gui_script.stopescene)
		{
			if (main_menu.soundbool)
			{
				// This uses the same throttle as Dam but with a 1 s gap. The sound is played on
				// Target's AudioSource and stopped at once if gui_script.kill is set.
				if (adelay == 0)
				{
					adelay = Time.time;
				}
				if (adelay + 1 <= Time.time)
				{
					Target.GetComponent<AudioSource>().Play();
					print("nva");
					adelay = Time.time;
					if (gui_script.kill)
					{
						Target.GetComponent<AudioSource>().Stop();
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
