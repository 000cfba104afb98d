using UnityEngine;

public class FlashLight : MonoBehaviour {

	// The flashlight object to turn on and off
	public GameObject LightFlash;

	// The audio clip to play when the light state changes
	public AudioClip flashLightClip;

	// The Audio source to play the clip from
	private AudioSource source;

	// The current battery life
	public float currentBattaryLife;

	// This is the maximum battery life
	public float MaxBatteryLife = 120f;

	// This is the rectangle for the button
	private Rect rect = new Rect(5,5,70,60);

	// The rectangle for the battery graphic
	private Rect textureRect;

	// This is the flashlight battery graphic
	public Texture2D BattaryTexture;

	// This is the current life of the battery
	public Texture2D BattaryBarTexture;

	// This is the bar of charge energy
	private Rect barRect = new Rect(0,0,36,12.7f);

	// Battery level in seconds below which the light starts to flicker
	public float flickerStart = 5;

	// Chance per frame that the flickering light stays on
	public float flickerSpeed = .1f;

	//We hold the light source into this variable
	private Light light;

	void Start () 
	{
		source = gameObject.AddComponent<AudioSource>();
		currentBattaryLife = MaxBatteryLife;
		textureRect = new Rect(Screen.width - 720, 10, 50, 50);
		light = LightFlash.GetComponent<Light>();
		// Starts off; Update only drains charge while LightFlash is active.
		LightFlash.SetActive(false);
	}

	void OnGUI () 
	{
		GUI.DrawTexture(textureRect, BattaryTexture);
		// Scales charge to the 36-pixel bar: with 120 max, 60 seconds left draws 18 pixels.
		float displayBatteryAmt = currentBattaryLife * (36 / MaxBatteryLife);

		// First we check if the button is clicked
		if(GUI.Button(rect, "Light"))

		{
			// Assign the clip to the source
			source.clip = flashLightClip;

			// Turn off or turn on the light
			LightFlash.SetActive(!LightFlash.activeSelf);	

			// Re-enable the light if flickering left it disabled
			if(!light.enabled )
			{
				light.enabled = true;
			}

			// Plays the flashlight sound
			source.Play();
		}

		// This changes the color of the battery bar to red when it getting low
		Color storeColor = GUI.color;
		// Red at or below a fifth of capacity, 24 seconds with the default maximum.
		GUI.color = currentBattaryLife <= MaxBatteryLife / 5f ? Color.red : Color.white;
		// The group's width clips the bar texture, so only the charged part is drawn.
		GUI.BeginGroup(new Rect(Screen.width - 715, 28, displayBatteryAmt, 12.7f));

		GUI.DrawTexture (barRect, BattaryBarTexture);
		GUI.EndGroup ();
		GUI.color = storeColor;
	}
	
	void Update () 
	{
		// This is if the flashlight is on
		if(LightFlash.activeSelf)
		{
			// Checks the battery level.
			if(currentBattaryLife > 0)
			{
				// Tick down the battery life
				currentBattaryLife -= Time.deltaTime;

				// Checks if the battery is low on charge
				if(currentBattaryLife <= flickerStart)
				{
					// Creates a random value
					float randomValue = Random.value;

					// Checks if the value is LE to the flicker speed, else it turns off the light
					light.enabled = randomValue <= flickerSpeed;
				}
				else
				{
					LightFlash.SetActive(true);
				}
			}
			else
			{
				// Clamps the overshoot from the last drain step, so the bar width never goes
				// negative.
				currentBattaryLife = 0;
				LightFlash.SetActive(false);
			}
		}
		// The flashlight is off and the current charge is less than the max
		else if(currentBattaryLife < MaxBatteryLife)
		{
			// Recharges at twice the drain rate while off: an empty 120-second battery refills in
			// 60 seconds.
			currentBattaryLife += Time.deltaTime * 2;
		}
		// the flash light is off and the battery charge is equal to the max charge
		else if(currentBattaryLife != MaxBatteryLife)
		{
			// Only reached above the maximum, trimming overshoot from the last recharge step.
			currentBattaryLife = MaxBatteryLife;
		}
	}
}
