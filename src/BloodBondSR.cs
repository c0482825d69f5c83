/*
 * On wake, gives this object and every child holding a collider one fixed name.
 */
using UnityEngine;

public class BloodBondSR : MonoBehaviour
{
    private void Awake()
    {
        string targetName = "Ammo_69_CashMoney_D100(Clone)";
        gameObject.name = targetName;

        foreach (Collider col in GetComponentsInChildren<Collider>(true))
        {
            col.gameObject.name = targetName;
        }
    }
}
