using UnityEngine;

public class CharacteLamp : MonoBehaviour {
    public Transform lamp;
    public int rand;

	// Update is called once per frame
	void Update () {
        rand = Random.Range(0, 1000);
        // Values 950 to 999 switch the lamp off, about 5% of frames.
        if (rand >=950)
        {
            lamp.active = false;
        }
        else 
        {
            lamp.active = true;
        }
	}
}
