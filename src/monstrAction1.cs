/*
 * After 0.8 seconds of updates, spawns deadEffect at the object named DeadEffectSpawn with this
 * object's rotation, then destroys this object.
 */
using UnityEngine;

public class monstrAction1 : MonoBehaviour {
	
	private float lifeTimer;
	private float mob_timeLife=0.8f;
	public Transform deadEffect;
	
	void Update () {
		if (lifeTimer<=mob_timeLife)
		{
			lifeTimer+=Time.deltaTime;
		}
		if(lifeTimer>=mob_timeLife)
		{
			GameObject DeadEffectSpawn=GameObject.Find("DeadEffectSpawn");
			Instantiate(deadEffect, DeadEffectSpawn.transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
