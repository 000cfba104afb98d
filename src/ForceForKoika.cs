/*
 * The first frame a Player stays in the trigger, it plays KoikaAction and knocks this rigidbody
 * along -Z with a spin about Z.
 */
using UnityEngine;

public class ForceForKoika : MonoBehaviour {
    enum EventDoorState {awakeTrigger ,inTrigger}
    public AudioClip KoikaAction;
    public Transform koikaPref;
    /// <summary>
    /// Starts as awakeTrigger, the enum's first value, so the push can happen only once.
    /// </summary>
    EventDoorState state;

    // Update is called once per frame
    void Update () {
	}

    public void OnTriggerStay(Collider other)
    {
        if (other.CompareTag("Player") & state == EventDoorState.awakeTrigger )
        {
            audio.PlayOneShot(KoikaAction);
            state = EventDoorState.inTrigger;
            
            rigidbody.AddForce(0, 0, -35000);
            rigidbody.AddTorque(0, 0, 30000);
        }
    }
}
