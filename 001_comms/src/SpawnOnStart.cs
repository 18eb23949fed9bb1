/*
 * On Start, waits ten seconds in a coroutine, then instantiates the serialized object and parents
 * it under this object.
 */
using System.Collections;
using UnityEngine;

public class SpawnOnStart : MonoBehaviour
{
    [SerializeField]
    Object ObjectToSpawn;

    void Start()
    {
        StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        yield return new WaitForSeconds(10);
        Logger.DebugCh("combiners", "Waited for 10 seconds before spawning the showroom colliders");

        if (ObjectToSpawn != null)
        {
            // A non-GameObject result becomes null, so it is created but never parented.
            var spawnedObject = Instantiate(ObjectToSpawn) as GameObject;
            Logger.DebugCh("combiners", "Instantiate colliders");
            if (spawnedObject != null)
            {
                // Passing false keeps the spawned object's local transform values relative to the
                // new parent.
                spawnedObject.transform.SetParent(transform, false);
                Logger.DebugCh("combiners", "Instantiate set parent");
            }
        }
    }
}
