/*
 * Holds public fields for a leg IK setup: Final IK AimIK references, offset vectors, layer masks,
 * lift ranges, blend weights and RaycastHit slots, followed by a serializable class of texture
 * settings. Neither class has any methods, so nothing here reads, validates or updates these
 * values. Unity saves the public fields and shows them in the inspector, and other code must read
 * and write them directly.
 */
using UnityEngine;
using RootMotion.FinalIK;

/// <summary>
/// With no Unity message methods such as Update, attaching this component does nothing by itself.
/// </summary>
public class FootIkController : MonoBehaviour
{
    public AimIK LeftFootAim;

    public AimIK RightFootAim;

    public Vector3 LeftFootOffset;

    public Vector3 RightFootOffset;

    /// <summary>
    /// Each LayerMask is a bitmask where bit n selects layer n, so layerMask and RaycastLayers must
    /// each be set separately.
    /// </summary>
    public LayerMask layerMask;

    public LayerMask RaycastLayers;

    public float GroundHeightMin;

    public float GroundHeightMax;

    public float FootLiftSpeed;

    public float FootSmoothing;

    public float RaycastDistance;

    public float HeightBlend;

    /// <summary>
    /// RaycastHit is a struct, so assigning one of these fields copies the hit data instead of
    /// sharing it.
    /// </summary>
    public RaycastHit LeftFootHit;

    /// <summary>
    /// This field and rayHit are private and lack SerializeField, so Unity neither saves nor shows
    /// them, and they start at their default values.
    /// </summary>
    private RaycastHit raycastHit;

    public Vector3 hitPoint;

    private Vector3 rayHit;

    public AimIK LeftToeAim;

    public AimIK RightToeAim;

    public Vector3 LeftToeOffset;

    public Vector3 RightToeOffset;

    public LayerMask LeftToeLayers;

    public LayerMask RightToeLayers;

    public float LeftToeLiftMin;

    public float LeftToeLiftMax;

    public float RightToeLiftMin;

    public float RightToeLiftMax;

    public float LeftToeBlend;

    public float RightToeBlend;

    public RaycastHit LeftToeHit;

    public RaycastHit RightToeHit;

    public Vector3 LeftHeelOffset;

    public Vector3 RightHeelOffset;

    public AimIK LeftHeelAim;

    public AimIK RightHeelAim;

    public Vector3 LeftHeelNormal;

    public Vector3 RightHeelNormal;

    public LayerMask LeftHeelLayers;

    public LayerMask RightHeelLayers;

    public float LeftHeelLiftMin;

    public float LeftHeelLiftMax;

    public float RightHeelLiftMin;

    public float RightHeelLiftMax;

    public float LeftHeelBlend;

    public float RightHeelBlend;

    public RaycastHit LeftHeelHit;

    public RaycastHit RightHeelHit;

    public Vector3 LeftAnkleOffset;

    public Vector3 RightAnkleOffset;

    public AimIK LeftAnkleAim;

    public AimIK RightAnkleAim;

    public AimIK LeftKneeAim;

    public AimIK RightKneeAim;

    public Vector3 LeftKneeOffset;

    public Vector3 RightKneeOffset;

    public Vector3 LeftKneeNormal;

    public Vector3 RightKneeNormal;

    public LayerMask LeftKneeLayers;

    public LayerMask RightKneeLayers;

    public LayerMask LeftHipLayers;

    public LayerMask RightHipLayers;

    public float LeftKneeLiftMin;

    public float LeftKneeLiftMax;

    public float RightKneeLiftMin;

    public float RightKneeLiftMax;

    public float LeftHipLiftMin;

    public float LeftHipLiftMax;

    public float RightHipLiftMin;

    public float RightHipLiftMax;

    public float LeftHipBlend;

    public float RightHipBlend;

    public float PelvisLiftMin;

    public float PelvisLiftMax;

    public RaycastHit LeftHipHit;

    public RaycastHit RightHipHit;

    public RaycastHit PelvisHit;

    public RaycastHit RootHit;

    public Vector3 LeftSpineOffset;

    public Vector3 RightSpineOffset;

    public Vector3 PelvisOffset;

    public Vector3 RootOffset;
}
/// <summary>
/// System.Serializable lets Unity store instances of this class inside a field of another
/// serialized object and edit them in the inspector.
/// </summary>
[System.Serializable]
public class TextureImportSettings
{
    /// <summary>
    /// MaxWidth and MaxHeight are plain ints with no bounds check here, so zero or negative values
    /// are kept as given.
    /// </summary>
    public int MaxWidth;
    public int MaxHeight;
    public bool IsReadable;
    public bool GenerateMips;
    public FilterMode FilterModeA;
    public FilterMode FilterModeB;
    public bool UseAlpha;
    public bool Compressed;
    public TextureWrapMode WrapModeA;
    public TextureWrapMode WrapModeB;
    public TextureCombine.Old.ShaderProperties[] ShaderPropertiesA;
    public TextureCombine.Old.ShaderProperties[] ShaderPropertiesB;
}
