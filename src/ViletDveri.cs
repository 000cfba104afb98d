/*
 * On the first Player entry, plays a sound and pushes this object's rigidbody along negative X
 * with a spin about Z; the state change then blocks repeats.
 */
using UnityEngine;

public class ViletDveri : MonoBehaviour {
	
	public AudioClip ViletDoorAction;

	private EventDoorState state;
	private enum EventDoorState
	{
		awakeTrigger=0,
		inTrigger=1
	}
	
	void Update (){
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player")&state==EventDoorState.awakeTrigger)
		{
			audio.PlayOneShot(ViletDoorAction);
			state=EventDoorState.inTrigger;
			rigidbody.AddForce(-25000,0,0);
			rigidbody.AddTorque(0,0,5000);
		}
	}
}
