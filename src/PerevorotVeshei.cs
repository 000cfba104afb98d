/*
 * Player entry plays a sound and moves from awakeTrigger to inTrigger. Each frame in that state
 * adds 5 to timer and takes 5 from the lamp's MinRandom. At 690 the two item sets swap, and at
 * 1300 the state becomes okTrigger, which adds 5 to MinRandom per frame while it is at most 985.
 */
using UnityEngine;

public class PerevorotVeshei : MonoBehaviour {
	
	public Transform awakeItems;
	public Transform inTriggerItems;
	public AudioClip horror;
	public CharacterLamp lamprandom;
	
	private TriggerState state;
	private enum TriggerState
	{
		awakeTrigger=0,
		inTrigger=1,
		okTrigger=2
	}
	
	public float timer;
	
	void Awake()
	{
		awakeItems.active=true;
		inTriggerItems.active=false;
	}
	
	void Update()
	{
		if (state==TriggerState.inTrigger)
		{
			// These steps are per frame, not per second, so reaching 1300 takes 260 frames and
			// lowers MinRandom by 1300 in total.
			timer+=5f;
			lamprandom.MinRandom-=5f;
			
		}
		if (timer>=690f)
		{
			awakeItems.active=false;
			inTriggerItems.active=true;
		}
		if (timer>=1300f)
		{
			state=TriggerState.okTrigger;
		}
		if (state==TriggerState.okTrigger&lamprandom.MinRandom<=985)
		{
			lamprandom.MinRandom+=5f;
		}
	}
	
	public void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player")&state==TriggerState.awakeTrigger)
		{
			audio.PlayOneShot(horror);
			state=TriggerState.inTrigger;
		}
	}
}
