using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts a coroutine that loops for as long as this component runs, spawning a random car prefab
/// in a random lane at y 6 every 0.8 seconds.
/// </summary>
public class SpawnCars : MonoBehaviour
{
    public GameObject[] cars;
    /// <summary>
    /// These are x centres of the four lanes.
    /// </summary>
    private float[] positions = { 1.33f, 0.45f, -0.39f, -1.26f };

    void Start()
    {
        StartCoroutine(spawn());
    }
    IEnumerator spawn()
    {
        while (true)
        {
            // The integer Random.Range excludes its upper bound, so both indexes stay in range.
            // The first car appears before any wait.
            Instantiate(cars[Random.Range(0, cars.Length)], new Vector3(positions[Random.Range(0, positions.Length)], 6f, 0f), Quaternion.Euler(new Vector3(90f, 180f, 0)));
            yield return new WaitForSeconds(0.8f);
        }
    }
}
