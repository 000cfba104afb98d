/*
 * The first Use press within 3 units of the Player plays the open animation and starts timeout. A
 * later Use press, once timeout is at least 1 second, hides the key and KirpichDoor and shows
 * KirpichStena.
 */
using UnityEngine;

public class Table : MonoBehaviour {
	
	public AnimationClip open;
	public AnimationClip close;
	public Transform key;
	public Transform KirpichDoor;
	public Transform KirpichStena;

	private bool state;
	float timeout;
	
	void Start () {
		KirpichDoor.active=true;
		KirpichStena.active=false;
		key.active=true;
		state=false;
	}
	
	void Update ()
	{
 		// Counting stops once timeout passes 2, which still keeps it at or above 1 for the second
 		// Use check.
 		if (state&timeout<=2){
			timeout+=Time.deltaTime;
		}
		
		GameObject Player = GameObject.FindGameObjectWithTag("Player");
		if (Input.GetButtonDown("Use")&Vector3.Distance(transform.position, Player.transform.position) < 3&!state)
		{
			state=true;
			animation.Play(open.name);
		}
		if (Input.GetButtonDown("Use")&Vector3.Distance(transform.position, Player.transform.position) < 3&timeout >= 1)
		{
			KirpichDoor.active=false;
			KirpichStena.active=true;
			key.active=false;
		}
	}
}
