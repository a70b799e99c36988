#pragma warning disable 414

using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Being a MonoBehaviour, it exists only as a component on a GameObject; its public fields are
/// saved with the scene or prefab, while private fields without SerializeField and all static
/// fields are not saved.
/// </summary>
public class VehicleAnimator2 : MonoBehaviour
{
	/// <summary>
	/// MainAnimator is the saved Inspector value, while mainAnimator is a separate unsaved private
	/// field, so it starts null on every load and stays null unless code assigns it; the same split
	/// holds for each capitalised/lowercase pair below.
	/// </summary>
	public Animator MainAnimator;
	private Animator mainAnimator;
	public float SteerSpeed;
	private float steerSpeed;
	public float LeanAmount;
	private float leanAmount;
	/// <summary>
	/// Twenty-six bone slots filled by hand in the Inspector; any slot left unassigned stays null.
	/// </summary>
	public Transform BoneTransform01;
	public Transform BoneTransform02;
	public Transform BoneTransform03;
	public Transform BoneTransform04;
	public Transform BoneTransform05;
	public Transform BoneTransform06;
	public Transform BoneTransform07;
	public Transform BoneTransform08;
	public Transform BoneTransform09;
	public Transform BoneTransform10;
	public Transform BoneTransform11;
	public Transform BoneTransform12;
	public Transform BoneTransform13;
	public Transform BoneTransform14;
	public Transform BoneTransform15;
	public Transform BoneTransform16;
	public Transform BoneTransform17;
	public Transform BoneTransform18;
	public Transform BoneTransform19;
	public Transform BoneTransform20;
	public Transform BoneTransform21;
	public Transform BoneTransform22;
	public Transform BoneTransform23;
	public Transform BoneTransform24;
	public Transform BoneTransform25;
	public Transform BoneTransform26;
	/// <summary>
	/// Plain floats with no clamping or Range attribute, so any value typed in the Inspector,
	/// negative or above one, is kept as entered.
	/// </summary>
	public float HipWeight;
	private float hipWeight;
	public float ShoulderWeight;
	private float shoulderWeight;
	public float HeadWeight;
	private float headWeight;
	public float FootWeight;
	private float footWeight;
	/// <summary>
	/// Until set in the Inspector or by code, these Quaternion fields hold all-zero components,
	/// which is not the identity rotation and is not a valid rotation to apply.
	/// </summary>
	public Quaternion HipRotation;
	private Quaternion hipRotation;
	public Vector3 HipPosition;
	private Vector3 hipPosition;
	public Quaternion ChestRotation;
	private Quaternion chestRotation;
	public Vector3 ChestPosition;
	private Vector3 chestPosition;
	public Quaternion HeadRotation;
	private Quaternion headRotation;
	public Vector3 HeadPosition;
	private Vector3 headPosition;
	public Quaternion LeftShoulderRotation;
	private Quaternion leftShoulderRotation;
	public Vector3 LeftShoulderPosition;
	private Vector3 leftShoulderPosition;
	public Quaternion RightShoulderRotation;
	private Quaternion rightShoulderRotation;
	public Vector3 RightShoulderPosition;
	private Vector3 rightShoulderPosition;
	public Quaternion LeftHandRotation;
	private Quaternion leftHandRotation;
	public Vector3 LeftHandPosition;
	private Vector3 leftHandPosition;
	public CarController VehicleData;
	private CarController vehicleData;
	public EVP.VehicleController PrimaryController;
	private EVP.VehicleController primaryController;

	public Animator FullBodyAnimator;
	/// <summary>
	/// Static, so a single value is shared by every VehicleAnimator2 instance and survives scene
	/// loads; being internal, any code in the same assembly can read or overwrite it, and because
	/// static fields are never saved it starts null after each domain load.
	/// </summary>
	internal static Animator SharedFullBodyAnimator;
	public Animator UpperBodyAnimator;
	internal static Animator SharedUpperBodyAnimator;
	public float WalkBlend;
	internal static float SharedWalkBlend;
	public float RunBlend;
	internal static float SharedRunBlend;
	public float CrouchBlend;
	internal static float SharedCrouchBlend;
	public float AimBlend;
	internal static float SharedAimBlend;
	/// <summary>
	/// Twenty-six IK target slots, the same count as the bone slots, each paired with a static twin
	/// that is shared across instances.
	/// </summary>
	public Transform IkTarget01;
	internal static Transform SharedIkTarget01;
	public Transform IkTarget02;
	internal static Transform SharedIkTarget02;
	public Transform IkTarget03;
	internal static Transform SharedIkTarget03;
	public Transform IkTarget04;
	internal static Transform SharedIkTarget04;
	public Transform IkTarget05;
	internal static Transform SharedIkTarget05;
	public Transform IkTarget06;
	internal static Transform SharedIkTarget06;
	public Transform IkTarget07;
	internal static Transform SharedIkTarget07;
	public Transform IkTarget08;
	internal static Transform SharedIkTarget08;
	public Transform IkTarget09;
	internal static Transform SharedIkTarget09;
	public Transform IkTarget10;
	internal static Transform SharedIkTarget10;
	public Transform IkTarget11;
	internal static Transform SharedIkTarget11;
	public Transform IkTarget12;
	internal static Transform SharedIkTarget12;
	public Transform IkTarget13;
	internal static Transform SharedIkTarget13;
	public Transform IkTarget14;
	internal static Transform SharedIkTarget14;
	public Transform IkTarget15;
	internal static Transform SharedIkTarget15;
	public Transform IkTarget16;
	internal static Transform SharedIkTarget16;
	public Transform IkTarget17;
	internal static Transform SharedIkTarget17;
	public Transform IkTarget18;
	internal static Transform SharedIkTarget18;
	public Transform IkTarget19;
	internal static Transform SharedIkTarget19;
	public Transform IkTarget20;
	internal static Transform SharedIkTarget20;
	public Transform IkTarget21;
	internal static Transform SharedIkTarget21;
	public Transform IkTarget22;
	internal static Transform SharedIkTarget22;
	public Transform IkTarget23;
	internal static Transform SharedIkTarget23;
	public Transform IkTarget24;
	internal static Transform SharedIkTarget24;
	public Transform IkTarget25;
	internal static Transform SharedIkTarget25;
	public Transform IkTarget26;
	internal static Transform SharedIkTarget26;
	/// <summary>
	/// Eight blend values, each with a static twin; like the weights above, nothing here limits
	/// their range.
	/// </summary>
	public float BlendValue01;
	internal static float SharedBlendValue01;
	public float BlendValue02;
	internal static float SharedBlendValue02;
	public float BlendValue03;
	internal static float SharedBlendValue03;
	public float BlendValue04;
	internal static float SharedBlendValue04;
	public float BlendValue05;
	internal static float SharedBlendValue05;
	public float BlendValue06;
	internal static float SharedBlendValue06;

	public float BlendValue07;
	internal static float SharedBlendValue07;
	public float BlendValue08;
	internal static float SharedBlendValue08;
	/// <summary>
	/// Twelve rotation and twelve position targets, declared two rotations then two positions at a
	/// time; the static rotations also start as all-zero quaternions.
	/// </summary>
	public Quaternion TargetRotation01;
	internal static Quaternion SharedTargetRotation01;
	public Quaternion TargetRotation02;
	internal static Quaternion SharedTargetRotation02;
	public Vector3 TargetPosition01;
	internal static Vector3 SharedTargetPosition01;
	public Vector3 TargetPosition02;
	internal static Vector3 SharedTargetPosition02;
	public Quaternion TargetRotation03;
	internal static Quaternion SharedTargetRotation03;
	public Quaternion TargetRotation04;
	internal static Quaternion SharedTargetRotation04;
	public Vector3 TargetPosition03;
	internal static Vector3 SharedTargetPosition03;
	public Vector3 TargetPosition04;
	internal static Vector3 SharedTargetPosition04;
	public Quaternion TargetRotation05;
	internal static Quaternion SharedTargetRotation05;
	public Quaternion TargetRotation06;
	internal static Quaternion SharedTargetRotation06;
	public Vector3 TargetPosition05;
	internal static Vector3 SharedTargetPosition05;
	public Vector3 TargetPosition06;
	internal static Vector3 SharedTargetPosition06;
	public Quaternion TargetRotation07;
	internal static Quaternion SharedTargetRotation07;
	public Quaternion TargetRotation08;
	internal static Quaternion SharedTargetRotation08;
	public Vector3 TargetPosition07;
	internal static Vector3 SharedTargetPosition07;
	public Vector3 TargetPosition08;
	internal static Vector3 SharedTargetPosition08;
	public Quaternion TargetRotation09;
	internal static Quaternion SharedTargetRotation09;
	public Quaternion TargetRotation10;
	internal static Quaternion SharedTargetRotation10;
	public Vector3 TargetPosition09;
	internal static Vector3 SharedTargetPosition09;
	public Vector3 TargetPosition10;
	internal static Vector3 SharedTargetPosition10;
	public Quaternion TargetRotation11;
	internal static Quaternion SharedTargetRotation11;
	public Quaternion TargetRotation12;
	internal static Quaternion SharedTargetRotation12;
	public Vector3 TargetPosition11;
	internal static Vector3 SharedTargetPosition11;
	public Vector3 TargetPosition12;
	internal static Vector3 SharedTargetPosition12;

	/// <summary>
	/// Extra vehicle references whose static twins let one assignment be seen from every instance,
	/// and from any code in the assembly that reads them.
	/// </summary>
	public CarController SecondaryVehicle;
	internal static CarController SharedSecondaryVehicle;
	public CarController TertiaryVehicle;
	internal static CarController SharedTertiaryVehicle;
	public EVP.VehicleController SecondaryController;
	internal static EVP.VehicleController SharedSecondaryController;
	public EVP.VehicleController TertiaryController;
	internal static EVP.VehicleController SharedTertiaryController;




	/// <summary>
	/// Unity calls Start once, before this component's first Update, and only once the component is
	/// enabled.
	/// </summary>
	private void Start()
	{

	}

	/// <summary>
	/// Unity calls Update once per rendered frame while the component is enabled.
	/// </summary>
	private void Update()
	{

	}

	/// <summary>
	/// Unity calls FixedUpdate on the fixed physics timestep, so it may run several times in one
	/// frame or not at all.
	/// </summary>
	private void FixedUpdate()
	{

	}

	/// <summary>
	/// Unity calls OnAnimatorIK on components that share a GameObject with an Animator, once for
	/// each layer with IK Pass enabled, during each animator update.
	/// </summary>
	private void OnAnimatorIK()
	{

	}
}
