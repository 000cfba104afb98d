/*
 * Requests a cross-fade to the idle clip on every frame.
 */
using UnityEngine;

public class animmobloop : MonoBehaviour {
	
	public AnimationClip idle;
	
	void Start () {
	}
	
	void Update () {
		animation.CrossFade(idle.name);
	}
}
