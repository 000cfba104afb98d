/*
 * On the first Player entry, plays the action sound and spawns a copy of _mob at this trigger's
 * position and rotation.
 */
using UnityEngine;

public class mob : MonoBehaviour {
	
	public Transform _mob;
	public AudioClip action;
	private bool _mobaction;
	
	void Start () {
		_mobaction=false;
	}
	
	void Update () {
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if (!_mobaction &&other.gameObject.tag=="Player"){
			_mobaction=true;
			audio.PlayOneShot(action);
			Instantiate(_mob, transform.position, transform.rotation);
		}
	}
}
