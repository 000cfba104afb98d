/*
 * Shows par and plays auPar when a Player enters; one second after the first entry, both emitters'
 * emission drops to zero so their particles stop.
 */
using UnityEngine;

public class Par : MonoBehaviour {
	
	public Transform par;
	public float Timeout;
	public bool actionPar;
	public AudioClip auPar;
	public ParticleEmitter par1;
	public ParticleEmitter par2;
	
	void Awake()
	{
		par.active=false;
	}
	
	void Update	(){
		if (actionPar){
			Timeout+=Time.deltaTime;
			if (Timeout>=1)
			{
				par1.maxEmission=0;
				par1.minEmission=0;
				par2.maxEmission=0;
				par2.minEmission=0;
			}
		}
	}

	public void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player")){
			audio.PlayOneShot(auPar);
			actionPar=true;
			par.active=true;}
	}
}
