/*
 * Holds target transforms for a full-body pose, and ApplyPose pins a FinalIK FullBodyBipedIK rig
 * to them at full weight.
 */
using UnityEngine;
using RootMotion.FinalIK;

public class PlayerPoser : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ApplyPose(FullBodyBipedIK ik)
    {
        // Snaps the rig root onto BodyTarget before any effectors are set.
        ik.transform.position = BodyTarget.position;
        ik.transform.rotation = BodyTarget.rotation;

        ik.solver.bodyEffector.target = BodyTarget;
        ik.solver.bodyEffector.positionWeight = 1f;

        // The feet get position weight only, while the hands below also match rotation.
        ik.solver.leftFootEffector.target = LeftFootTarget;
        ik.solver.leftFootEffector.positionWeight = 1f;

        ik.solver.rightFootEffector.target = RightFootTarget;
        ik.solver.rightFootEffector.positionWeight = 1f;

        ik.solver.rightHandEffector.target = RightHandTarget;
        ik.solver.rightHandEffector.positionWeight = 1f;
        ik.solver.rightHandEffector.rotationWeight = 1f;

        ik.solver.leftHandEffector.target = LeftHandTarget;
        ik.solver.leftHandEffector.positionWeight = 1f;
        ik.solver.leftHandEffector.rotationWeight = 1f;

        // Both hand bones need a HandPoser component, or GetComponent returns null and these
        // assignments throw.
        ik.references.leftHand.GetComponent<HandPoser>().poseRoot = LeftHandTarget;
        ik.references.leftHand.GetComponent<HandPoser>().weight = 1f;

        ik.references.rightHand.GetComponent<HandPoser>().poseRoot = RightHandTarget;
        ik.references.rightHand.GetComponent<HandPoser>().weight = 1f;
    }

    //目标对象
    public Transform BodyTarget;
    /// <summary>
    /// Every one of these targets must be assigned before ApplyPose is called.
    /// </summary>
    public Transform LeftFootTarget;
    public Transform RightFootTarget;
    public Transform LeftHandTarget;
    public Transform RightHandTarget;
}
