/*
 * Hides zvuk on Awake, then shows it once on the first Player trigger entry and destroys this
 * object.
 */
using UnityEngine;

public class FirstMonstr1 : MonoBehaviour
{
    public GameObject zvuk;
    private bool triggerEnter;
    void Awake()
    {
        zvuk.SetActive(false);
    }

    void FixedUpdate()
    {

    }

    private void OnTriggerEnter(Collider all)
    {
        if (!triggerEnter && all.CompareTag("Player"))
        {
            triggerEnter = true;
            zvuk.SetActive(true);
            Destroy(gameObject);
        }
    }
}
