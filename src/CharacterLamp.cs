using UnityEngine;

public class CharacterLamp : MonoBehaviour {
    public Transform lamp;
    public float MinRandom = 950;
    public int rand;

	// Update is called once per frame
	void Update () {
        rand = Random.Range(0, 1000);
        // Values from MinRandom up switch the lamp off: left at 950, about 5% of frames.
        if (rand >=MinRandom)
        {
            lamp.active = false;
        }
        else 
        {
            lamp.active = true;
        }
	}
}
