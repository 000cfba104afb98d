using UnityEngine;

public class Sparks : MonoBehaviour {
	
	private float lifeTimer;
	public float LifeTime=0.3f;
	
	void Update (){
		lifeTimer+=Time.deltaTime;
		if (lifeTimer>=LifeTime)
		{
			// Deactivates the object LifeTime seconds after it starts updating; lifeTimer is
			// never reset.
			active=false;
		}
	}
}
