/*
 * Moves its object among four scene objects named flypoint1 to flypoint4 and picks a new random
 * one whenever it reaches any of them. Start fills pos once; Update then steers toward
 * pos[TargetPos], rerolls TargetPos on arrival and logs it every frame.
 */
using UnityEngine;

[System.Serializable]
public class movment : MonoBehaviour {

	public GameObject pointa;
	public GameObject pointb;
	public GameObject pointc;
	public GameObject pointd;
	public bool pA =  true;
	public bool pB;
	public bool pC;
	public bool pD;
	public float smooth =  2F;
	public int speed =  15;
	public GameObject[] pos;
	public int TargetPos =  1;
	public void Start ()
	{
		// Slot 0 stays null, so indexes 1 to 4 line up with the flypoint names and the values of
		// TargetPos. A flypoint not found by name leaves its slot null.
		pos =  new GameObject[5];
		for(int a = 1; a < 5; a++)
		{
			pos[a] = GameObject.Find("flypoint" + a);
		}	
		
		TargetPos = 1;
	}
	
	public void Update ()
	{		
		 print("position.."+TargetPos);
		
		// Rotation eases toward the target with a slerp factor of deltaTime × 2, while position
		// moves straight at speed (15) units per second. Because facing lags behind travel, the
		// heading keeps catching up after each reroll.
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
		
		
		// The arrival box spans 6 by 6 units on x and z around each point, bounds included. Height
		// is ignored, so a point far above or below still counts as reached. Example: an object at
		// x 52, z 9 is inside the box of a flypoint at x 50, z 10.
		if(!(transform.position.x > pos[1].transform.position.x + 3))
		{
			if(!(transform.position.x < pos[1].transform.position.x - 3)){
				if(!(transform.position.z > pos[1].transform.position.z + 3))
				{
					if(!(transform.position.z < pos[1].transform.position.z - 3)){
						// The upper bound of the int overload is exclusive, so TargetPos is 1 to 4.
						TargetPos = Random.Range(1,5);
					}
				}
			}
		}
		// All four boxes are checked every frame, not only the current target's. Passing through
		// any point's box rerolls TargetPos, and up to four draws can happen in one frame. While
		// inside a box a new pick is made each frame until a different point pulls the object out.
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
}
