using UnityEngine;

public class TaxiTrigger : MonoBehaviour
{
    public GameObject SpawnIndicator;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any collider entering starts the next round before this cab is removed.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        TaxiManager.Instance.SpawnTaxi();
        Destroy(gameObject);
    }
}
