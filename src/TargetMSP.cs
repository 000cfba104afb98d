/*
 * Stands the target up when the player is within 10 units, until it has taken more than five hits.
 * It lies flat at -90 on X otherwise.
 */
using UnityEngine;

public class TargetMSP : MonoBehaviour {

    public int hit = 0;
    private void Update()
    {
        // TargetSocle.target is set in TargetSocle.Start.
        float distance = Vector3.Distance(transform.position, TargetSocle.target.transform.position);
        if (distance < 10 && hit <= 5)
        {
            // Each frame moves 30% of the remaining angle toward upright.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(0, 0, 0), 0.3f);
        }
        else if (distance >= 10)
        {
            transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(-90, 0, 0), 0.5f);
            // Leaving range resets the hit count, so the target rises again on the next approach.
            hit = 0;
        }
        else if (hit > 5 && distance < 10)
        {
            transform.localRotation = Quaternion.Slerp(transform.localRotation, Quaternion.Euler(-90,0, 0), 0.5f);
        }
    }

    /// <summary>
    /// PowerofWeapon is ignored; each call counts as one hit.
    /// </summary>
    public void Hit(int PowerofWeapon) 
    { 
        hit++; 
    }
}
