/*
 * Shows a "Locked" button when the Player-tagged object is within MaxDistance (2 units) of this
 * object, drawn with MySkin2, whose box text Awake makes transparent.
 */
using UnityEngine;

public class CloseDoor : MonoBehaviour {
    enum StateDoor { net, da}

    public float CurTimeout;
    public float Timeout;
    public GUISkin MySkin2;
    float TimeProiavleniia;
    float TimeIschezania;
    public Transform door;
    StateDoor state;
    float MaxDistance = 2;


    void Awake()
    {
        MySkin2.box.normal.textColor = Color.clear;
        state = StateDoor.da;
    }

    void Update () {

    }

    void OnGUI()
    {
        GameObject target = GameObject.FindGameObjectWithTag("Player");

        GUI.skin = MySkin2;
        // The Player is looked up again on every OnGUI call. At 1920x1080 the button sits at x =
        // 960 + 384 = 1344, y = 540 + 72 = 612, using integer division.
        if (Vector3.Distance(transform.position, target.transform.position) < MaxDistance)
        { GUI.Button(new Rect(Screen.width / 2 + Screen.width / 5, Screen.height / 2 + Screen.height / 15, 100, 100), "Locked");}
    }
}
