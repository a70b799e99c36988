/*
 * Each time this object is enabled, it deactivates itself again after DelaySeconds seconds.
 */
using UnityEngine;
using System.Collections;

public class AutoDisable : MonoBehaviour
{
    public float DelaySeconds;

    void OnEnable()
    {
        StartCoroutine(autoDisable());
    }

    IEnumerator autoDisable()
    {
        yield return new WaitForSeconds(DelaySeconds);
        gameObject.SetActive(false);
    }
}
