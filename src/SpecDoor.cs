/*
 * Opens the door once. Use must be pressed within MaxDistance of the Player while the state is
 * close and the timeout has run out; then the open sound and animation play. Only Start sets the
 * state to close.
 */
using UnityEngine;

public class SpecDoor : MonoBehaviour {
	
	State state;
	private enum State
	{
		open = 0,
		close,
		inbetween
	}
	
	public AnimationClip open;
	public AnimationClip close;
	public AudioClip openDoor;
	public AudioClip closeDoor;
	
	private float Timeout;
	float MaxDistance=3;
	
	// Use this for initialization
	void Start () {
		state=State.close;
	}
	
	// Update is called once per frame
	void Update () {
		// Timeout stops counting down once it goes negative, so it settles just below zero and the
		// Timeout<=0 check below passes.
		if(Timeout >= 0){
				Timeout-=Time.deltaTime;
		}
		
		GameObject Player = GameObject.FindGameObjectWithTag("Player");
		if (Input.GetButtonDown("Use")&Vector3.Distance (transform.position, Player.transform.position) < MaxDistance&Timeout<=0 
		    &&state==State.close)
		{
			Timeout=4.0f;
			audio.PlayOneShot(openDoor);
			state=State.open;
			animation.Play(open.name);
		}
	}
}
