/*
 * On the first Player entry, plays the crash and horror sounds and switches the emitLamp material
 * from the Emit shader to Diffuse with the Diffuse texture. It then hides all six lamp objects and
 * spawns SparksObject at the object named SparkSpawn.
 */
using UnityEngine;

public class lampAction : MonoBehaviour {
	
	public AudioClip AudioLampCrash;
	public AudioClip HorrorActionLamp;
	public Transform Lamp;
	public Transform Lamp1;
	public Transform Lamp2;
	public Transform Lamp3;
	public Transform Lamp4;
	public Transform Lamp5;
	public Material emitLamp;
	public Texture2D Diffuse;
	public Transform SparksObject;
	public float respTime;
	
	private LampMode _mode;
	private enum LampMode
	{
		awake=0,
		intrigger=1
	}
	
	private float lifeTime=5;
	
	void Start()
	{
		_mode=LampMode.awake;
		// emitLamp is a material asset reference, so changing its shader affects every renderer
		// that uses the material.
		emitLamp.shader=Shader.Find("Emit");
		Lamp.active=true;
		Lamp1.active=true;
	}
	
	void Update()
	{
	}
	
	public void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("Player")&_mode==LampMode.awake)
		{
			_mode=LampMode.intrigger;
			audio.PlayOneShot(AudioLampCrash);
			audio.PlayOneShot(HorrorActionLamp);
			emitLamp.mainTexture=Diffuse;
			emitLamp.shader=Shader.Find("Diffuse");
			Lamp.active=false;
			Lamp1.active=false;
			Lamp2.active=false;
			Lamp3.active=false;
			Lamp4.active=false;
			Lamp5.active=false;
			GameObject SparkSpawn=GameObject.Find("SparkSpawn");
			Instantiate(SparksObject, SparkSpawn.transform.position, Quaternion.identity);
		}
	}
}
