using UnityEngine;

public class SparksForLamps : MonoBehaviour {
	
	private float respawnTimer;
	public Transform sparks;
	public float LifeTime=0.4f;
	
	void Update (){
		respawnTimer+=Time.deltaTime;
		if (respawnTimer>=LifeTime)
		{
			// Destroys the whole spawned spark object LifeTime seconds after it appears.
			Destroy(gameObject);
		}
	}
}
