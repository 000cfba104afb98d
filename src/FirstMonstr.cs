/*
 * Awake hides three objects. The first time a Player-tagged collider enters the trigger, it shows
 * them and destroys this object.
 */
using UnityEngine;

public class FirstMonstr : MonoBehaviour {
    public GameObject monster;
    public GameObject cub;
    public GameObject cub1;
    private bool triggerEnter;
    // Use this for initialization
    void Awake () 
    {
        monster.SetActive(false);
        cub.SetActive(false);
        cub1.SetActive(false);
    }
	
	void FixedUpdate () 
    {
        
    }

    private void OnTriggerEnter(Collider all)
    {
        if (!triggerEnter && all.CompareTag("Player"))
        {
            // Destroy only takes effect at the end of the frame, so this flag stops a second entry
            // in that frame from running again.
            triggerEnter = true;
            monster.SetActive(true);
            cub.SetActive(true);
            cub1.SetActive(true);
            Destroy(gameObject);
        }
    }
}
