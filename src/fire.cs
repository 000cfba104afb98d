/*
 * Handles a weapon. A left click fires a bullet while the magazine is loaded and no reload is
 * running. The Reload weapon button refills the magazine from inventory. OnGUI shows both counts
 * at the top right. Update first derives RaznicaAmmo, the magazine's missing rounds, and
 * ReloadTimer blocks both shooting and reloading for 1.5 seconds.
 */
using UnityEngine;

public class fire : MonoBehaviour {
	
	public int BulletSpeed=5000;
	public Transform bullet;
	public Transform BulletSpawn;
	public Transform MuzzleFlash;
	public int CurAmmoCount=3;
	public int MaxAmmoCount=6;
	public int inventoryAmmoCount;
	private int RaznicaAmmo;
	
	public AudioClip Fire;
	public AudioClip Reloaded;
	public GUISkin MySkin;
	
	private float ReloadTimer;
	
	int AmmoBoxWidth = 200;
	int AmmoBoxHeight = 75;
	
	private float MuzzleFlashLifetime;
	
	Rect location;
	// Use this for initialization
	void Start () {
		MuzzleFlash.active=false;
	}
	
	// Update is called once per frame
	void Update () {
		RaznicaAmmo=MaxAmmoCount-CurAmmoCount;
		if (Input.GetMouseButtonDown(0) && CurAmmoCount>0 && ReloadTimer<=0){
			Shoot();
		}
		
		if (MuzzleFlashLifetime<=0)
		{
			MuzzleFlash.active=false;
		}
		
		else
			{	
				MuzzleFlashLifetime-=Time.deltaTime;
			}
		if (Input.GetButtonDown("Reload weapon") && inventoryAmmoCount>0 && ReloadTimer<=0){
			// Example: max 6 and current 3 leave 3 missing; with 2 in inventory, the else branch
			// moves 2, giving a magazine of 5 and an inventory of 0.
			if (inventoryAmmoCount>=RaznicaAmmo)
			{
				CurAmmoCount+=RaznicaAmmo;
				inventoryAmmoCount-=RaznicaAmmo;
			}
			else
			{
				CurAmmoCount+=inventoryAmmoCount;
				inventoryAmmoCount=0;
			}
			
			ReloadTimer=1.5f;
			ReloadTimer-=Time.deltaTime;
			audio.PlayOneShot(Reloaded);
			animation.Play("ReloadAnim");
		}
		if (ReloadTimer>0)
		{
			ReloadTimer-=Time.deltaTime;
		}
	}
	
	void Shoot(){
		animation.Play("ShootFire");
	  	// Spawns at the scene object named BulletSpawn, looked up by name rather than taken from
	  	// the field, and pushes the bullet along this object's forward axis.
	  	Transform BulletClone = Instantiate (bullet, GameObject.Find("BulletSpawn").transform.position, Quaternion.identity) as Transform;
		BulletClone.rigidbody.AddForce(transform.forward * BulletSpeed);
		CurAmmoCount=CurAmmoCount-1;
		audio.PlayOneShot(Fire);
		MuzzleFlash.active=true;
		MuzzleFlashLifetime=0.1f;
	}
	
	void OnGUI() {
		GUI.skin = MySkin;
      	GUI.Label(new Rect((Screen.width - AmmoBoxWidth), 0, AmmoBoxWidth, AmmoBoxHeight), 
		"Ammo:" + CurAmmoCount + "/" + inventoryAmmoCount);
    }
}
