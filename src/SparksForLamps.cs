/*
 * Destroys its own GameObject after LifeTime seconds of updates (0.4 by default).
 */
using UnityEngine;

public class SparksForLamps : MonoBehaviour {
	
	private float lifeTimer;
	public Transform sparks;
	public float LifeTime=0.4f;
	
	void Update (){
		lifeTimer+=Time.deltaTime;
		if (lifeTimer>=LifeTime)
		{
			Destroy(gameObject);
		}
	}
}
