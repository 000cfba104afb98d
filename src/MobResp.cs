/*
 * On the first Player entry, plays a sound and shows _mob; timer then counts seconds, and from 0.8
 * on the mob is hidden and deadEffect is shown.
 */
using UnityEngine;

public class MobResp : MonoBehaviour {
	
	public Transform _mob;
	public AudioClip action;
	private bool _mobaction;
	private float timer;
	public Transform deadEffect;
	
	// Use this for initialization
	void Start () {
		_mob.active=false;
		_mobaction=false;
		deadEffect.active=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(_mobaction)
		{
			timer+=Time.deltaTime;
		}
		// Before any entry, timer stays 0. Once past 0.8 it is never reset, so this block runs on
		// every later frame.
		if (timer>=0.8f)
		{
			_mob.active=false;
			deadEffect.active=true;
		}
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if (!_mobaction &&other.gameObject.tag=="Player"){
			_mobaction=true;
			audio.PlayOneShot(action);
			_mob.active=true;
		}
	}
}
