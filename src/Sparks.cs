using UnityEngine;

public class Sparks : MonoBehaviour {
	
	private float respawnTimer;
	public float LifeTime=0.3f;
	
	void Update (){
		respawnTimer+=Time.deltaTime;
		if (respawnTimer>=LifeTime)
		{
			// Deactivates the object LifeTime seconds after it starts updating; respawnTimer is
			// never reset.
			active=false;
		}
	}
}
