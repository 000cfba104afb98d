/*
 * Hides mobResp at load, then plays Horror6 and shows mobResp whenever a Player-tagged collider
 * enters this trigger.
 */
using UnityEngine;

public class MobAction : MonoBehaviour {
	
	public AudioClip Horror6;
	public Transform mobResp;
	
	void Awake()
	{
		mobResp.active=false;
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag=="Player")
		{
			audio.PlayOneShot(Horror6);
			mobResp.active=true;
		}
	}
}
