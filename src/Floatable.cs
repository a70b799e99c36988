/*
 * Fetches the rigidbody into Body and sets its center of mass from CenterOfMassAnchor's local
 * position.
 */
using UnityEngine;

public class Floatable : MonoBehaviour
{
    public Transform CenterOfMassAnchor;

    [HideInInspector]
    public Rigidbody Body;

    internal void Start()
    {
        Body = GetComponent<Rigidbody>();

        Body.centerOfMass = CenterOfMassAnchor.localPosition;

    }

    void Update ()
    {

    }
}
