using UnityEngine;
using RootMotion.FinalIK;

/// <summary>
/// Adds nothing of its own to HObject.
/// </summary>
public class PlayerObject : HObject {
}
