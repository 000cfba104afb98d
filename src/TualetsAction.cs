/*
 * On the first Player entry, cross-fades doors 1 to 4 to dor1 and doors 5 and 6 to dor2, plays
 * horAction, then sets state so that later entries do nothing.
 */
using UnityEngine;

public class TualetsAction : MonoBehaviour {
	
	private bool state;
	public Transform doors1;
	public Transform doors2;
	public Transform doors3;
	public Transform doors4;
	public Transform doors5;
	public Transform doors6;
	public AnimationClip dor1;
	public AnimationClip dor2;
	public AudioClip horAction;
	
	void Awake()
	{
		state=false;
	}
	
	void Start () {
	}
	
	void Update () {
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("Player")&!state)
		{
			doors1.animation.CrossFade(dor1.name);
			doors2.animation.CrossFade(dor1.name);
			doors3.animation.CrossFade(dor1.name);
			doors4.animation.CrossFade(dor1.name);
			doors5.animation.CrossFade(dor2.name);
			doors6.animation.CrossFade(dor2.name);
			audio.PlayOneShot(horAction);
			state=true;
		}
	}
}
