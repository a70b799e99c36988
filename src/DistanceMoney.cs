/*
 * Every two seconds, this measures how far the object moved horizontally and passes a
 * distance-based reward to Money.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DistanceMoney : MonoBehaviour
{
    private Vector3 ancien;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(DistanceRewardRoutine());
    }

    // Update is called once per frame
    void Update()
    {
    }

    public IEnumerator DistanceRewardRoutine()
    {
        ancien = transform.position;
        // On Attend 2 Secondes
        yield return new WaitForSeconds(2);
        Vector3 nouveau = transform.position;
        // Zeroing y on both points ignores vertical movement.
        ancien.y = nouveau.y = 0;

        // For example, 50 units moved gives (int)(50 * 0.2) = 10; fractions are truncated.
        Money.addMoneyForDistance((int)(Vector3.Distance(nouveau, ancien) * 0.2f));

        // A fresh coroutine repeats the two-second cycle.
        StartCoroutine(DistanceRewardRoutine());
    }
}
