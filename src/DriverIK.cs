/*
 * Animates a driver in a car. Update turns the vehicle's input flags and engine speed into floats
 * on a shared animator and bools on DriverAnimator. FixedUpdate turns the car's spin values into
 * local X rotations of anchor bones and decays those values. OnAnimatorIK pins the left hand,
 * right foot and right hand to anchors, depending on the shared animator's floats. Instances
 * exchange state through internal statics, and which groups an instance publishes depends on
 * whether its GameObject is named FvUnit(Clone) or FvUnit. The references cached in Start are used
 * by the other three methods.
 */
using UnityEngine;

/// <summary>
/// Many Inspector fields come in pairs: a public field plus either a private twin or an internal
/// static twin with the Shared prefix. A static twin is one slot for the whole program, not one per
/// object. When several instances publish into it, the one that ran last decides what every
/// instance reads, and Unity does not fix that order among objects unless a script execution order
/// is set.
/// </summary>
public class DriverIK : MonoBehaviour
{
    /// <summary>
    /// Receives the bools collector_left, driver_gas, accelerate and brakels from Update. It is set
    /// in the Inspector and is separate from animator, which gets the IK goals, although both may
    /// point at the same component.
    /// </summary>
    public Animator DriverAnimator;
    /// <summary>
    /// Filled in Start from this GameObject's own Animator. OnAnimatorIK sets every IK goal on it.
    /// </summary>
    Animator animator;
    public float SteerSmoothing;
    float steerSmoothing;
    public float ThrottleSmoothing;
    float throttleSmoothing;
    /// <summary>
    /// Anchors the driver's limbs follow. FixedUpdate rotates anchors 01, 02, 05, 06, 10 and 11
    /// about their local X axis from the car's spin values. OnAnimatorIK uses the world position
    /// and rotation of anchors 02, 04 and 08 as hand and foot goals.
    /// </summary>
    public Transform BoneAnchor01;
    /// <summary>
    /// FixedUpdate turns this anchor by minus spin1, and it is also the left hand goal, so the hand
    /// turns with it whenever volanter is positive.
    /// </summary>
    public Transform BoneAnchor02;
    public Transform BoneAnchor03;
    /// <summary>
    /// Right foot goal while the shared gas float is positive. FixedUpdate does not rotate this
    /// anchor.
    /// </summary>
    public Transform BoneAnchor04;
    public Transform BoneAnchor05;
    public Transform BoneAnchor06;
    public Transform BoneAnchor07;
    /// <summary>
    /// Right hand goal while the shared gears float is below 1.
    /// </summary>
    public Transform BoneAnchor08;
    public Transform BoneAnchor09;
    public Transform BoneAnchor10;
    public Transform BoneAnchor11;
    public Transform BoneAnchor12;
    public Transform BoneAnchor13;
    public Transform BoneAnchor14;
    public Transform BoneAnchor15;
    public Transform BoneAnchor16;
    public Transform BoneAnchor17;
    public Transform BoneAnchor18;
    public Transform BoneAnchor19;
    public Transform BoneAnchor20;
    public Transform BoneAnchor21;
    public Transform BoneAnchor22;
    public Transform BoneAnchor23;
    public Transform BoneAnchor24;
    public Transform BoneAnchor25;
    public Transform BoneAnchor26;
    /// <summary>
    /// SpeedLimitA to SpeedLimitD and their private twins are plain Inspector values.
    /// </summary>
    public float SpeedLimitA;
    float speedLimitA;
    public float SpeedLimitB;
    float speedLimitB;
    public float SpeedLimitC;
    float speedLimitC;
    public float SpeedLimitD;
    float speedLimitD;
    public Quaternion RestRotation01;
    /// <summary>
    /// Captured from BoneAnchor01's local rotation in Start and reused as the base every physics
    /// step. The anchor's rotation is therefore always rest times the current angle and never
    /// builds up from step to step.
    /// </summary>
    Quaternion restRotation01;
    /// <summary>
    /// On an FvUnit(Clone) object, FixedUpdate replaces the z of this Inspector value with
    /// VehicleControl.motorTorque each physics step and writes it back. A z typed in the Inspector
    /// therefore lasts only until the next step.
    /// </summary>
    public Vector3 RestPosition01;
    /// <summary>
    /// Scratch copies, refreshed from the public rest positions at the start of each clone physics
    /// step.
    /// </summary>
    Vector3 restPosition01;
    /// <summary>
    /// Start multiplies this field by the inverse of restRotation02 and stores the product back
    /// here, and does the same for 03 to 06. The private restRotation02 to restRotation06 are the
    /// bases FixedUpdate puts in front of the angle turns for anchors 02, 05, 06, 10 and 11, and
    /// for the shared target bones.
    /// </summary>
    public Quaternion RestRotation02;
    Quaternion restRotation02;
    public Vector3 RestPosition02;
    Vector3 restPosition02;
    public Quaternion RestRotation03;
    Quaternion restRotation03;
    public Vector3 RestPosition03;
    Vector3 restPosition03;
    public Quaternion RestRotation04;
    Quaternion restRotation04;
    public Vector3 RestPosition04;
    Vector3 restPosition04;
    public Quaternion RestRotation05;
    Quaternion restRotation05;
    public Vector3 RestPosition05;
    Vector3 restPosition05;
    public Quaternion RestRotation06;
    Quaternion restRotation06;
    public Vector3 RestPosition06;
    Vector3 restPosition06;
    /// <summary>
    /// Start copies this reference into driverCar. FixedUpdate reads spin values through driverCar
    /// and writes them through both names, which refer to the same CarController.
    /// </summary>
    public CarController DriverCar;
    CarController driverCar;
    /// <summary>
    /// Start copies this into vehicleControl. Update reads its action flags, curRPM and
    /// forwardSpeed. OnAnimatorIK does nothing while vehicleControl is null. The clone branch of
    /// FixedUpdate reads motorTorque through this public field and spin values through the copy.
    /// </summary>
    public VehiclePhysics.VehicleController VehicleControl;
    VehiclePhysics.VehicleController vehicleControl;
    /// <summary>
    /// SharedSecondaryAnimator's volanter, gas and gears floats steer the driver's bools and IK,
    /// and Update writes gas, gears and turbo into it. Every instance reads the static, not its own
    /// SecondaryAnimator, so a unit without one of the two publishing names animates from another
    /// unit's animator.
    /// </summary>
    public Animator SecondaryAnimator;
    internal static Animator SharedSecondaryAnimator;
    /// <summary>
    /// SharedTertiaryAnimator receives the nos float from Update: 1 while
    /// vehicleControl.accelerateAction is true, otherwise 0.
    /// </summary>
    public Animator TertiaryAnimator;
    internal static Animator SharedTertiaryAnimator;
    /// <summary>
    /// Part of the first group, published by FvUnit(Clone) in Update and by either name in
    /// OnAnimatorIK. Internal statics are visible to other classes in the same assembly.
    /// </summary>
    public float WeightA;
    internal static float SharedWeightA;
    public float WeightB;
    internal static float SharedWeightB;
    public float WeightC;
    internal static float SharedWeightC;
    public float WeightD;
    internal static float SharedWeightD;
    /// <summary>
    /// First group of target bones, published together with ReachLimit01 to 08, pose values 01 to
    /// 12 and the secondary and tertiary cars and vehicle controllers.
    /// </summary>
    public Transform TargetBone01;
    internal static Transform SharedTargetBone01;
    public Transform TargetBone02;
    internal static Transform SharedTargetBone02;
    public Transform TargetBone03;
    internal static Transform SharedTargetBone03;
    public Transform TargetBone04;
    internal static Transform SharedTargetBone04;
    public Transform TargetBone05;
    internal static Transform SharedTargetBone05;
    public Transform TargetBone06;
    internal static Transform SharedTargetBone06;
    public Transform TargetBone07;
    internal static Transform SharedTargetBone07;
    public Transform TargetBone08;
    internal static Transform SharedTargetBone08;
    public Transform TargetBone09;
    internal static Transform SharedTargetBone09;
    public Transform TargetBone10;
    internal static Transform SharedTargetBone10;
    public Transform TargetBone11;
    internal static Transform SharedTargetBone11;
    public Transform TargetBone12;
    internal static Transform SharedTargetBone12;
    public Transform TargetBone13;
    internal static Transform SharedTargetBone13;
    public Transform TargetBone14;
    internal static Transform SharedTargetBone14;
    public Transform TargetBone15;
    internal static Transform SharedTargetBone15;
    public Transform TargetBone16;
    internal static Transform SharedTargetBone16;
    public Transform TargetBone17;
    internal static Transform SharedTargetBone17;
    public Transform TargetBone18;
    internal static Transform SharedTargetBone18;
    public Transform TargetBone19;
    internal static Transform SharedTargetBone19;
    public Transform TargetBone20;
    internal static Transform SharedTargetBone20;
    public Transform TargetBone21;
    internal static Transform SharedTargetBone21;
    public Transform TargetBone22;
    internal static Transform SharedTargetBone22;
    public Transform TargetBone23;
    internal static Transform SharedTargetBone23;
    public Transform TargetBone24;
    internal static Transform SharedTargetBone24;
    public Transform TargetBone25;
    internal static Transform SharedTargetBone25;
    public Transform TargetBone26;
    internal static Transform SharedTargetBone26;
    /// <summary>
    /// ReachLimit01 to 08 belong to the first group. Update and OnAnimatorIK copy them to their
    /// statics unchanged.
    /// </summary>
    public float ReachLimit01;
    internal static float SharedReachLimit01;
    public float ReachLimit02;
    internal static float SharedReachLimit02;
    public float ReachLimit03;
    internal static float SharedReachLimit03;
    public float ReachLimit04;
    internal static float SharedReachLimit04;
    public float ReachLimit05;
    internal static float SharedReachLimit05;
    public float ReachLimit06;
    internal static float SharedReachLimit06;
    public float ReachLimit07;
    internal static float SharedReachLimit07;
    public float ReachLimit08;
    internal static float SharedReachLimit08;
    /// <summary>
    /// Pose values 01 to 12 are published in the order rotation, rotation, position, position
    /// within the first group.
    /// </summary>
    public Quaternion PoseRotation01;
    internal static Quaternion SharedPoseRotation01;
    public Quaternion PoseRotation02;
    internal static Quaternion SharedPoseRotation02;
    public Vector3 PosePosition01;
    internal static Vector3 SharedPosePosition01;
    public Vector3 PosePosition02;
    internal static Vector3 SharedPosePosition02;
    public Quaternion PoseRotation03;
    internal static Quaternion SharedPoseRotation03;
    public Quaternion PoseRotation04;
    internal static Quaternion SharedPoseRotation04;
    public Vector3 PosePosition03;
    internal static Vector3 SharedPosePosition03;
    public Vector3 PosePosition04;
    internal static Vector3 SharedPosePosition04;
    public Quaternion PoseRotation05;
    internal static Quaternion SharedPoseRotation05;
    public Quaternion PoseRotation06;
    internal static Quaternion SharedPoseRotation06;
    public Vector3 PosePosition05;
    internal static Vector3 SharedPosePosition05;
    public Vector3 PosePosition06;
    internal static Vector3 SharedPosePosition06;
    public Quaternion PoseRotation07;
    internal static Quaternion SharedPoseRotation07;
    public Quaternion PoseRotation08;
    internal static Quaternion SharedPoseRotation08;
    public Vector3 PosePosition07;
    internal static Vector3 SharedPosePosition07;
    public Vector3 PosePosition08;
    internal static Vector3 SharedPosePosition08;
    public Quaternion PoseRotation09;
    internal static Quaternion SharedPoseRotation09;
    public Quaternion PoseRotation10;
    internal static Quaternion SharedPoseRotation10;
    public Vector3 PosePosition09;
    internal static Vector3 SharedPosePosition09;
    public Vector3 PosePosition10;
    internal static Vector3 SharedPosePosition10;
    public Quaternion PoseRotation11;
    internal static Quaternion SharedPoseRotation11;
    public Quaternion PoseRotation12;
    internal static Quaternion SharedPoseRotation12;
    public Vector3 PosePosition11;
    internal static Vector3 SharedPosePosition11;
    public Vector3 PosePosition12;
    internal static Vector3 SharedPosePosition12;
    /// <summary>
    /// The secondary and tertiary cars and vehicle controllers close the first group.
    /// </summary>
    public CarController SecondaryCar;
    internal static CarController SharedSecondaryCar;
    public CarController TertiaryCar;
    internal static CarController SharedTertiaryCar;
    public VehiclePhysics.VehicleController SecondaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedSecondaryVehicleControl;
    public VehiclePhysics.VehicleController TertiaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedTertiaryVehicleControl;
    /// <summary>
    /// Second group, published each frame only by the object named FvUnit, in its Update.
    /// OnAnimatorIK does not republish it.
    /// </summary>
    public Animator QuaternaryAnimator;
    internal static Animator SharedQuaternaryAnimator;
    public Animator QuinaryAnimator;
    internal static Animator SharedQuinaryAnimator;
    /// <summary>
    /// ReachLimit09 to 12 are published only by the FvUnit object, in Update.
    /// </summary>
    public float ReachLimit09;
    internal static float SharedReachLimit09;
    public float ReachLimit10;
    internal static float SharedReachLimit10;
    public float ReachLimit11;
    internal static float SharedReachLimit11;
    public float ReachLimit12;
    internal static float SharedReachLimit12;
    /// <summary>
    /// TargetBone27 to 52 belong to the second group.
    /// </summary>
    public Transform TargetBone27;
    internal static Transform SharedTargetBone27;
    public Transform TargetBone28;
    internal static Transform SharedTargetBone28;
    public Transform TargetBone29;
    internal static Transform SharedTargetBone29;
    public Transform TargetBone30;
    internal static Transform SharedTargetBone30;
    public Transform TargetBone31;
    internal static Transform SharedTargetBone31;
    public Transform TargetBone32;
    internal static Transform SharedTargetBone32;
    public Transform TargetBone33;
    internal static Transform SharedTargetBone33;
    public Transform TargetBone34;
    internal static Transform SharedTargetBone34;
    public Transform TargetBone35;
    internal static Transform SharedTargetBone35;
    public Transform TargetBone36;
    internal static Transform SharedTargetBone36;
    public Transform TargetBone37;
    internal static Transform SharedTargetBone37;
    public Transform TargetBone38;
    internal static Transform SharedTargetBone38;
    public Transform TargetBone39;
    internal static Transform SharedTargetBone39;
    public Transform TargetBone40;
    internal static Transform SharedTargetBone40;
    public Transform TargetBone41;
    internal static Transform SharedTargetBone41;
    public Transform TargetBone42;
    internal static Transform SharedTargetBone42;
    public Transform TargetBone43;
    internal static Transform SharedTargetBone43;
    public Transform TargetBone44;
    internal static Transform SharedTargetBone44;
    public Transform TargetBone45;
    internal static Transform SharedTargetBone45;
    public Transform TargetBone46;
    internal static Transform SharedTargetBone46;
    public Transform TargetBone47;
    internal static Transform SharedTargetBone47;
    public Transform TargetBone48;
    internal static Transform SharedTargetBone48;
    public Transform TargetBone49;
    internal static Transform SharedTargetBone49;
    public Transform TargetBone50;
    internal static Transform SharedTargetBone50;
    public Transform TargetBone51;
    internal static Transform SharedTargetBone51;
    public Transform TargetBone52;
    internal static Transform SharedTargetBone52;
    /// <summary>
    /// ReachLimit13 to 20 are published by FvUnit in Update, and FixedUpdate leaves them alone.
    /// </summary>
    public float ReachLimit13;
    internal static float SharedReachLimit13;
    public float ReachLimit14;
    internal static float SharedReachLimit14;
    public float ReachLimit15;
    internal static float SharedReachLimit15;
    public float ReachLimit16;
    internal static float SharedReachLimit16;
    public float ReachLimit17;
    internal static float SharedReachLimit17;
    public float ReachLimit18;
    internal static float SharedReachLimit18;
    public float ReachLimit19;
    internal static float SharedReachLimit19;
    public float ReachLimit20;
    internal static float SharedReachLimit20;
    /// <summary>
    /// Pose values 13 to 24 are published in Update by FvUnit. Its FixedUpdate copies many of them
    /// again each physics step, in a different order but with the same values, as long as the
    /// Inspector fields do not change in between.
    /// </summary>
    public Quaternion PoseRotation13;
    internal static Quaternion SharedPoseRotation13;
    public Quaternion PoseRotation14;
    internal static Quaternion SharedPoseRotation14;
    public Vector3 PosePosition13;
    internal static Vector3 SharedPosePosition13;
    public Vector3 PosePosition14;
    internal static Vector3 SharedPosePosition14;
    public Quaternion PoseRotation15;
    internal static Quaternion SharedPoseRotation15;
    public Quaternion PoseRotation16;
    internal static Quaternion SharedPoseRotation16;
    public Vector3 PosePosition15;
    internal static Vector3 SharedPosePosition15;
    public Vector3 PosePosition16;
    internal static Vector3 SharedPosePosition16;
    public Quaternion PoseRotation17;
    internal static Quaternion SharedPoseRotation17;
    public Quaternion PoseRotation18;
    internal static Quaternion SharedPoseRotation18;
    public Vector3 PosePosition17;
    internal static Vector3 SharedPosePosition17;
    public Vector3 PosePosition18;
    internal static Vector3 SharedPosePosition18;
    public Quaternion PoseRotation19;
    internal static Quaternion SharedPoseRotation19;
    public Quaternion PoseRotation20;
    internal static Quaternion SharedPoseRotation20;
    public Vector3 PosePosition19;
    internal static Vector3 SharedPosePosition19;
    public Vector3 PosePosition20;
    internal static Vector3 SharedPosePosition20;
    public Quaternion PoseRotation21;
    internal static Quaternion SharedPoseRotation21;
    public Quaternion PoseRotation22;
    internal static Quaternion SharedPoseRotation22;
    public Vector3 PosePosition21;
    internal static Vector3 SharedPosePosition21;
    public Vector3 PosePosition22;
    internal static Vector3 SharedPosePosition22;
    public Quaternion PoseRotation23;
    internal static Quaternion SharedPoseRotation23;
    public Quaternion PoseRotation24;
    internal static Quaternion SharedPoseRotation24;
    public Vector3 PosePosition23;
    internal static Vector3 SharedPosePosition23;
    public Vector3 PosePosition24;
    internal static Vector3 SharedPosePosition24;
    /// <summary>
    /// The quaternary and quinary cars and controllers are published in Update and again in
    /// FvUnit's FixedUpdate.
    /// </summary>
    public CarController QuaternaryCar;
    internal static CarController SharedQuaternaryCar;
    public CarController QuinaryCar;
    internal static CarController SharedQuinaryCar;
    public VehiclePhysics.VehicleController QuaternaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedQuaternaryVehicleControl;
    public VehiclePhysics.VehicleController QuinaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedQuinaryVehicleControl;
    /// <summary>
    /// The senary to nonary animators are published in Update only.
    /// </summary>
    public Animator SenaryAnimator;
    internal static Animator SharedSenaryAnimator;
    public Animator SeptenaryAnimator;
    internal static Animator SharedSeptenaryAnimator;
    public Animator OctonaryAnimator;
    internal static Animator SharedOctonaryAnimator;
    public Animator NonaryAnimator;
    internal static Animator SharedNonaryAnimator;
    /// <summary>
    /// ReachLimit21 to 28 belong to the second group and are published in Update only.
    /// </summary>
    public float ReachLimit21;
    internal static float SharedReachLimit21;
    public float ReachLimit22;
    internal static float SharedReachLimit22;
    public float ReachLimit23;
    internal static float SharedReachLimit23;
    public float ReachLimit24;
    internal static float SharedReachLimit24;
    public float ReachLimit25;
    internal static float SharedReachLimit25;
    public float ReachLimit26;
    internal static float SharedReachLimit26;
    public float ReachLimit27;
    internal static float SharedReachLimit27;
    public float ReachLimit28;
    internal static float SharedReachLimit28;
    /// <summary>
    /// Update's FvUnit branch publishes TargetBone53 to 61 and 75 to 104. FixedUpdate rotates
    /// shared bones 53, 75 to 79 and 101 to 104 and republishes 53 to 59.
    /// </summary>
    public Transform TargetBone53;
    internal static Transform SharedTargetBone53;
    public Transform TargetBone54;
    internal static Transform SharedTargetBone54;
    public Transform TargetBone55;
    internal static Transform SharedTargetBone55;
    public Transform TargetBone56;
    internal static Transform SharedTargetBone56;
    public Transform TargetBone57;
    internal static Transform SharedTargetBone57;
    public Transform TargetBone58;
    internal static Transform SharedTargetBone58;
    public Transform TargetBone59;
    internal static Transform SharedTargetBone59;
    public Transform TargetBone60;
    internal static Transform SharedTargetBone60;
    public Transform TargetBone61;
    internal static Transform SharedTargetBone61;
    public Transform TargetBone62;
    internal static Transform SharedTargetBone62;
    public Transform TargetBone63;
    internal static Transform SharedTargetBone63;
    public Transform TargetBone64;
    internal static Transform SharedTargetBone64;
    public Transform TargetBone65;
    internal static Transform SharedTargetBone65;
    public Transform TargetBone66;
    internal static Transform SharedTargetBone66;
    public Transform TargetBone67;
    internal static Transform SharedTargetBone67;
    public Transform TargetBone68;
    internal static Transform SharedTargetBone68;
    public Transform TargetBone69;
    internal static Transform SharedTargetBone69;
    public Transform TargetBone70;
    internal static Transform SharedTargetBone70;
    public Transform TargetBone71;
    internal static Transform SharedTargetBone71;
    public Transform TargetBone72;
    internal static Transform SharedTargetBone72;
    public Transform TargetBone73;
    internal static Transform SharedTargetBone73;
    public Transform TargetBone74;
    internal static Transform SharedTargetBone74;
    public Transform TargetBone75;
    internal static Transform SharedTargetBone75;
    public Transform TargetBone76;
    internal static Transform SharedTargetBone76;
    public Transform TargetBone77;
    internal static Transform SharedTargetBone77;
    public Transform TargetBone78;
    internal static Transform SharedTargetBone78;
    public Transform TargetBone79;
    internal static Transform SharedTargetBone79;
    public Transform TargetBone80;
    internal static Transform SharedTargetBone80;
    public Transform TargetBone81;
    internal static Transform SharedTargetBone81;
    public Transform TargetBone82;
    internal static Transform SharedTargetBone82;
    public Transform TargetBone83;
    internal static Transform SharedTargetBone83;
    public Transform TargetBone84;
    internal static Transform SharedTargetBone84;
    public Transform TargetBone85;
    internal static Transform SharedTargetBone85;
    public Transform TargetBone86;
    internal static Transform SharedTargetBone86;
    public Transform TargetBone87;
    internal static Transform SharedTargetBone87;
    public Transform TargetBone88;
    internal static Transform SharedTargetBone88;
    public Transform TargetBone89;
    internal static Transform SharedTargetBone89;
    public Transform TargetBone90;
    internal static Transform SharedTargetBone90;
    public Transform TargetBone91;
    internal static Transform SharedTargetBone91;
    public Transform TargetBone92;
    internal static Transform SharedTargetBone92;
    public Transform TargetBone93;
    internal static Transform SharedTargetBone93;
    public Transform TargetBone94;
    internal static Transform SharedTargetBone94;
    public Transform TargetBone95;
    internal static Transform SharedTargetBone95;
    public Transform TargetBone96;
    internal static Transform SharedTargetBone96;
    public Transform TargetBone97;
    internal static Transform SharedTargetBone97;
    public Transform TargetBone98;
    internal static Transform SharedTargetBone98;
    public Transform TargetBone99;
    internal static Transform SharedTargetBone99;
    public Transform TargetBone100;
    internal static Transform SharedTargetBone100;
    public Transform TargetBone101;
    internal static Transform SharedTargetBone101;
    public Transform TargetBone102;
    internal static Transform SharedTargetBone102;
    public Transform TargetBone103;
    internal static Transform SharedTargetBone103;
    public Transform TargetBone104;
    internal static Transform SharedTargetBone104;
    /// <summary>
    /// For FvUnit, FixedUpdate overwrites SharedReachLimit29 to 35 with decayed spin values each
    /// physics step. For those seven, the Inspector value published by Update lasts only until the
    /// next physics step.
    /// </summary>
    public float ReachLimit29;
    internal static float SharedReachLimit29;
    public float ReachLimit30;
    internal static float SharedReachLimit30;
    public float ReachLimit31;
    internal static float SharedReachLimit31;
    public float ReachLimit32;
    internal static float SharedReachLimit32;
    public float ReachLimit33;
    internal static float SharedReachLimit33;
    public float ReachLimit34;
    internal static float SharedReachLimit34;
    public float ReachLimit35;
    internal static float SharedReachLimit35;
    public float ReachLimit36;
    internal static float SharedReachLimit36;
    public float ReachLimit37;
    internal static float SharedReachLimit37;
    public float ReachLimit38;
    internal static float SharedReachLimit38;
    public float ReachLimit39;
    internal static float SharedReachLimit39;
    public float ReachLimit40;
    internal static float SharedReachLimit40;
    public float ReachLimit41;
    internal static float SharedReachLimit41;
    public float ReachLimit42;
    internal static float SharedReachLimit42;
    public float ReachLimit43;
    internal static float SharedReachLimit43;
    public float ReachLimit44;
    internal static float SharedReachLimit44;
    /// <summary>
    /// FvUnit's FixedUpdate reads SharedPoseRotation25 to 27 and SharedPosePosition25 to 27 back
    /// into this instance's PoseRotation26 to 28 and PosePosition26 to 28, one index higher. It
    /// also publishes some of 32 to 36 and 45 to 48 again.
    /// </summary>
    public Quaternion PoseRotation25;
    internal static Quaternion SharedPoseRotation25;
    public Quaternion PoseRotation26;
    internal static Quaternion SharedPoseRotation26;
    public Quaternion PoseRotation27;
    internal static Quaternion SharedPoseRotation27;
    public Quaternion PoseRotation28;
    internal static Quaternion SharedPoseRotation28;
    public Vector3 PosePosition25;
    internal static Vector3 SharedPosePosition25;
    public Vector3 PosePosition26;
    internal static Vector3 SharedPosePosition26;
    public Vector3 PosePosition27;
    internal static Vector3 SharedPosePosition27;
    public Vector3 PosePosition28;
    internal static Vector3 SharedPosePosition28;
    public Quaternion PoseRotation29;
    internal static Quaternion SharedPoseRotation29;
    public Quaternion PoseRotation30;
    internal static Quaternion SharedPoseRotation30;
    public Quaternion PoseRotation31;
    internal static Quaternion SharedPoseRotation31;
    public Quaternion PoseRotation32;
    internal static Quaternion SharedPoseRotation32;
    public Vector3 PosePosition29;
    internal static Vector3 SharedPosePosition29;
    public Vector3 PosePosition30;
    internal static Vector3 SharedPosePosition30;
    public Vector3 PosePosition31;
    internal static Vector3 SharedPosePosition31;
    public Vector3 PosePosition32;
    internal static Vector3 SharedPosePosition32;
    public Quaternion PoseRotation33;
    internal static Quaternion SharedPoseRotation33;
    public Quaternion PoseRotation34;
    internal static Quaternion SharedPoseRotation34;
    public Quaternion PoseRotation35;
    internal static Quaternion SharedPoseRotation35;
    public Quaternion PoseRotation36;
    internal static Quaternion SharedPoseRotation36;
    public Vector3 PosePosition33;
    internal static Vector3 SharedPosePosition33;
    public Vector3 PosePosition34;
    internal static Vector3 SharedPosePosition34;
    public Vector3 PosePosition35;
    internal static Vector3 SharedPosePosition35;
    public Vector3 PosePosition36;
    internal static Vector3 SharedPosePosition36;
    public Quaternion PoseRotation37;
    internal static Quaternion SharedPoseRotation37;
    public Quaternion PoseRotation38;
    internal static Quaternion SharedPoseRotation38;
    public Quaternion PoseRotation39;
    internal static Quaternion SharedPoseRotation39;
    public Quaternion PoseRotation40;
    internal static Quaternion SharedPoseRotation40;
    public Vector3 PosePosition37;
    internal static Vector3 SharedPosePosition37;
    public Vector3 PosePosition38;
    internal static Vector3 SharedPosePosition38;
    public Vector3 PosePosition39;
    internal static Vector3 SharedPosePosition39;
    public Vector3 PosePosition40;
    internal static Vector3 SharedPosePosition40;
    public Quaternion PoseRotation41;
    internal static Quaternion SharedPoseRotation41;
    public Quaternion PoseRotation42;
    internal static Quaternion SharedPoseRotation42;
    public Quaternion PoseRotation43;
    internal static Quaternion SharedPoseRotation43;
    public Quaternion PoseRotation44;
    internal static Quaternion SharedPoseRotation44;
    public Vector3 PosePosition41;
    internal static Vector3 SharedPosePosition41;
    public Vector3 PosePosition42;
    internal static Vector3 SharedPosePosition42;
    public Vector3 PosePosition43;
    internal static Vector3 SharedPosePosition43;
    public Vector3 PosePosition44;
    internal static Vector3 SharedPosePosition44;
    public Quaternion PoseRotation45;
    internal static Quaternion SharedPoseRotation45;
    public Quaternion PoseRotation46;
    internal static Quaternion SharedPoseRotation46;
    public Quaternion PoseRotation47;
    internal static Quaternion SharedPoseRotation47;
    public Quaternion PoseRotation48;
    internal static Quaternion SharedPoseRotation48;
    public Vector3 PosePosition45;
    internal static Vector3 SharedPosePosition45;
    public Vector3 PosePosition46;
    internal static Vector3 SharedPosePosition46;
    public Vector3 PosePosition47;
    internal static Vector3 SharedPosePosition47;
    public Vector3 PosePosition48;
    internal static Vector3 SharedPosePosition48;
    /// <summary>
    /// SharedSenaryCar to SharedNonaryCar are published in Update and again in FvUnit's
    /// FixedUpdate.
    /// </summary>
    public CarController SenaryCar;
    internal static CarController SharedSenaryCar;
    public CarController SeptenaryCar;
    internal static CarController SharedSeptenaryCar;
    public CarController OctonaryCar;
    internal static CarController SharedOctonaryCar;
    public CarController NonaryCar;
    internal static CarController SharedNonaryCar;
    /// <summary>
    /// SharedNonaryVehicleControl receives spin, spin1, spin2 and spin3 from FvUnit's FixedUpdate,
    /// so Update must have published it before that runs.
    /// </summary>
    public VehiclePhysics.VehicleController SenaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedSenaryVehicleControl;
    public VehiclePhysics.VehicleController SeptenaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedSeptenaryVehicleControl;
    public VehiclePhysics.VehicleController OctonaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedOctonaryVehicleControl;
    public VehiclePhysics.VehicleController NonaryVehicleControl;
    internal static VehiclePhysics.VehicleController SharedNonaryVehicleControl;
    /// <summary>
    /// Caches this object's Animator and the two vehicle references, records BoneAnchor01's rest
    /// rotation and adjusts the public RestRotation02 to 06 once. Unity runs it before this
    /// component's first Update, FixedUpdate or OnAnimatorIK.
    /// </summary>
    void Start()
    {
        // OnAnimatorIK is called by an Animator on this GameObject, so this is the animator whose
        // IK pass that method drives.
        animator = GetComponent<Animator> ();
        driverCar = DriverCar;
        vehicleControl = VehicleControl;
        // Example: with spin at 30, FixedUpdate sets the anchor to this rest rotation turned 30
        // degrees about its own X axis. With spin at 0 it returns exactly to rest.
        restRotation01 = BoneAnchor01.localRotation;
        // Multiplying q by the inverse of r removes r from the right side of q. The result is
        // stored only in the public field, so restRotation02 itself stays as it was and keeps
        // serving as the base in FixedUpdate.
        RestRotation02 *= Quaternion.Inverse (restRotation02);
        RestRotation03 *= Quaternion.Inverse (restRotation03);
        RestRotation04 *= Quaternion.Inverse (restRotation04);
        RestRotation05 *= Quaternion.Inverse (restRotation05);
        RestRotation06 *= Quaternion.Inverse (restRotation06);
    }

    /// <summary>
    /// Runs once per rendered frame, after that frame's physics steps. It publishes this object's
    /// fields, then maps the vehicle's inputs and engine speed to animator parameters that
    /// OnAnimatorIK reads later in the same frame.
    /// </summary>
    void Update()
    {
        // Only an instantiated clone, which Unity names with the "(Clone)" suffix, publishes the
        // first group. The scene object named exactly "FvUnit" publishes its secondary and tertiary
        // animators and the second group. Any other name publishes nothing and relies on values
        // written by those two.
        if (this.gameObject.name == "FvUnit(Clone)")
        {
            // Tests the name the if already matched, so inside this branch its single case always
            // runs.
            switch (this.gameObject.name) {
                case "FvUnit(Clone)" : 
                // Each assignment replaces the static for all instances. A reader in another
                // instance sees this value until the next publisher writes.
                SharedSecondaryAnimator = SecondaryAnimator;
                SharedTertiaryAnimator = TertiaryAnimator;
                SharedWeightA = WeightA;
                SharedWeightB = WeightB;
                SharedWeightC = WeightC;
                SharedWeightD = WeightD;
                SharedTargetBone01 = TargetBone01;
                SharedTargetBone02 = TargetBone02;
                SharedTargetBone03 = TargetBone03;
                SharedTargetBone04 = TargetBone04;
                SharedTargetBone05 = TargetBone05;
                SharedTargetBone06 = TargetBone06;
                SharedTargetBone07 = TargetBone07;
                SharedTargetBone08 = TargetBone08;
                SharedTargetBone09 = TargetBone09;
                SharedTargetBone10 = TargetBone10;
                SharedTargetBone11 = TargetBone11;
                SharedTargetBone12 = TargetBone12;
                SharedTargetBone13 = TargetBone13;
                SharedTargetBone14 = TargetBone14;
                SharedTargetBone15 = TargetBone15;
                SharedTargetBone16 = TargetBone16;
                SharedTargetBone17 = TargetBone17;
                SharedTargetBone18 = TargetBone18;
                SharedTargetBone19 = TargetBone19;
                SharedTargetBone20 = TargetBone20;
                SharedTargetBone21 = TargetBone21;
                SharedTargetBone22 = TargetBone22;
                SharedTargetBone23 = TargetBone23;
                SharedTargetBone24 = TargetBone24;
                SharedTargetBone25 = TargetBone25;
                SharedTargetBone26 = TargetBone26;
                SharedReachLimit01 = ReachLimit01;
                SharedReachLimit02 = ReachLimit02;
                SharedReachLimit03 = ReachLimit03;
                SharedReachLimit04 = ReachLimit04;
                SharedReachLimit05 = ReachLimit05;
                SharedReachLimit06 = ReachLimit06;
                SharedReachLimit07 = ReachLimit07;
                SharedReachLimit08 = ReachLimit08;
                SharedPoseRotation01 = PoseRotation01;
                SharedPoseRotation02 = PoseRotation02;
                SharedPosePosition01 = PosePosition01;
                SharedPosePosition02 = PosePosition02;
                SharedPoseRotation03 = PoseRotation03;
                SharedPoseRotation04 = PoseRotation04;
                SharedPosePosition03 = PosePosition03;
                SharedPosePosition04 = PosePosition04;
                SharedPoseRotation05 = PoseRotation05;
                SharedPoseRotation06 = PoseRotation06;
                SharedPosePosition05 = PosePosition05;
                SharedPosePosition06 = PosePosition06;
                SharedPoseRotation07 = PoseRotation07;
                SharedPoseRotation08 = PoseRotation08;
                SharedPosePosition07 = PosePosition07;
                SharedPosePosition08 = PosePosition08;
                SharedPoseRotation09 = PoseRotation09;
                SharedPoseRotation10 = PoseRotation10;
                SharedPosePosition09 = PosePosition09;
                SharedPosePosition10 = PosePosition10;
                SharedPoseRotation11 = PoseRotation11;
                SharedPoseRotation12 = PoseRotation12;
                SharedPosePosition11 = PosePosition11;
                SharedPosePosition12 = PosePosition12;
                SharedSecondaryCar = SecondaryCar;
                SharedTertiaryCar = TertiaryCar;
                SharedSecondaryVehicleControl = SecondaryVehicleControl;
                SharedTertiaryVehicleControl = TertiaryVehicleControl;
                break;
            }
        } else
        {
            // The only case is FvUnit, so any other name falls through with nothing published.
            switch (this.gameObject.name) {
                case "FvUnit" : 
                // The two animators are published here as well. Whichever of the clone and the
                // FvUnit object runs Update later in a frame decides which animators the lines
                // below use in every instance that runs after it.
                SharedSecondaryAnimator = SecondaryAnimator;
                SharedTertiaryAnimator = TertiaryAnimator;
                SharedQuaternaryAnimator = QuaternaryAnimator;
                SharedQuinaryAnimator = QuinaryAnimator;
                SharedReachLimit09 = ReachLimit09;
                SharedReachLimit10 = ReachLimit10;
                SharedReachLimit11 = ReachLimit11;
                SharedReachLimit12 = ReachLimit12;
                SharedTargetBone27 = TargetBone27;
                SharedTargetBone28 = TargetBone28;
                SharedTargetBone29 = TargetBone29;
                SharedTargetBone30 = TargetBone30;
                SharedTargetBone31 = TargetBone31;
                SharedTargetBone32 = TargetBone32;
                SharedTargetBone33 = TargetBone33;
                SharedTargetBone34 = TargetBone34;
                SharedTargetBone35 = TargetBone35;
                SharedTargetBone36 = TargetBone36;
                SharedTargetBone37 = TargetBone37;
                SharedTargetBone38 = TargetBone38;
                SharedTargetBone39 = TargetBone39;
                SharedTargetBone40 = TargetBone40;
                SharedTargetBone41 = TargetBone41;
                SharedTargetBone42 = TargetBone42;
                SharedTargetBone43 = TargetBone43;
                SharedTargetBone44 = TargetBone44;
                SharedTargetBone45 = TargetBone45;
                SharedTargetBone46 = TargetBone46;
                SharedTargetBone47 = TargetBone47;
                SharedTargetBone48 = TargetBone48;
                SharedTargetBone49 = TargetBone49;
                SharedTargetBone50 = TargetBone50;
                SharedTargetBone51 = TargetBone51;
                SharedTargetBone52 = TargetBone52;
                SharedReachLimit13 = ReachLimit13;
                SharedReachLimit14 = ReachLimit14;
                SharedReachLimit15 = ReachLimit15;
                SharedReachLimit16 = ReachLimit16;
                SharedReachLimit17 = ReachLimit17;
                SharedReachLimit18 = ReachLimit18;
                SharedReachLimit19 = ReachLimit19;
                SharedReachLimit20 = ReachLimit20;
                SharedPoseRotation13 = PoseRotation13;
                SharedPoseRotation14 = PoseRotation14;
                SharedPosePosition13 = PosePosition13;
                SharedPosePosition14 = PosePosition14;
                SharedPoseRotation15 = PoseRotation15;
                SharedPoseRotation16 = PoseRotation16;
                SharedPosePosition15 = PosePosition15;
                SharedPosePosition16 = PosePosition16;
                SharedPoseRotation17 = PoseRotation17;
                SharedPoseRotation18 = PoseRotation18;
                SharedPosePosition17 = PosePosition17;
                SharedPosePosition18 = PosePosition18;
                SharedPoseRotation19 = PoseRotation19;
                SharedPoseRotation20 = PoseRotation20;
                SharedPosePosition19 = PosePosition19;
                SharedPosePosition20 = PosePosition20;
                SharedPoseRotation21 = PoseRotation21;
                SharedPoseRotation22 = PoseRotation22;
                SharedPosePosition21 = PosePosition21;
                SharedPosePosition22 = PosePosition22;
                SharedPoseRotation23 = PoseRotation23;
                SharedPoseRotation24 = PoseRotation24;
                SharedPosePosition23 = PosePosition23;
                SharedPosePosition24 = PosePosition24;
                SharedQuaternaryCar = QuaternaryCar;
                SharedQuinaryCar = QuinaryCar;
                SharedQuaternaryVehicleControl = QuaternaryVehicleControl;
                SharedQuinaryVehicleControl = QuinaryVehicleControl;
                SharedSenaryAnimator = SenaryAnimator;
                SharedSeptenaryAnimator = SeptenaryAnimator;
                SharedOctonaryAnimator = OctonaryAnimator;
                SharedNonaryAnimator = NonaryAnimator;
                SharedReachLimit21 = ReachLimit21;
                SharedReachLimit22 = ReachLimit22;
                SharedReachLimit23 = ReachLimit23;
                SharedReachLimit24 = ReachLimit24;
                SharedReachLimit25 = ReachLimit25;
                SharedReachLimit26 = ReachLimit26;
                SharedReachLimit27 = ReachLimit27;
                SharedReachLimit28 = ReachLimit28;
                SharedTargetBone53 = TargetBone53;
                SharedTargetBone54 = TargetBone54;
                SharedTargetBone55 = TargetBone55;
                SharedTargetBone56 = TargetBone56;
                SharedTargetBone57 = TargetBone57;
                SharedTargetBone58 = TargetBone58;
                SharedTargetBone59 = TargetBone59;
                SharedTargetBone60 = TargetBone60;
                SharedTargetBone61 = TargetBone61;
                // The list jumps from TargetBone61 to TargetBone75, so SharedTargetBone62 to 74
                // are left untouched here.
                SharedTargetBone75 = TargetBone75;
                SharedTargetBone76 = TargetBone76;
                SharedTargetBone77 = TargetBone77;
                SharedTargetBone78 = TargetBone78;
                SharedTargetBone79 = TargetBone79;
                SharedTargetBone80 = TargetBone80;
                SharedTargetBone81 = TargetBone81;
                SharedTargetBone82 = TargetBone82;
                SharedTargetBone83 = TargetBone83;
                SharedTargetBone84 = TargetBone84;
                SharedTargetBone85 = TargetBone85;
                SharedTargetBone86 = TargetBone86;
                SharedTargetBone87 = TargetBone87;
                SharedTargetBone88 = TargetBone88;
                SharedTargetBone89 = TargetBone89;
                SharedTargetBone90 = TargetBone90;
                SharedTargetBone91 = TargetBone91;
                SharedTargetBone92 = TargetBone92;
                SharedTargetBone93 = TargetBone93;
                SharedTargetBone94 = TargetBone94;
                SharedTargetBone95 = TargetBone95;
                SharedTargetBone96 = TargetBone96;
                SharedTargetBone97 = TargetBone97;
                SharedTargetBone98 = TargetBone98;
                SharedTargetBone99 = TargetBone99;
                SharedTargetBone100 = TargetBone100;
                SharedTargetBone101 = TargetBone101;
                SharedTargetBone102 = TargetBone102;
                SharedTargetBone103 = TargetBone103;
                SharedTargetBone104 = TargetBone104;
                SharedReachLimit29 = ReachLimit29;
                SharedReachLimit30 = ReachLimit30;
                SharedReachLimit31 = ReachLimit31;
                SharedReachLimit32 = ReachLimit32;
                SharedReachLimit33 = ReachLimit33;
                SharedReachLimit34 = ReachLimit34;
                SharedReachLimit35 = ReachLimit35;
                SharedReachLimit36 = ReachLimit36;
                SharedReachLimit37 = ReachLimit37;
                SharedReachLimit38 = ReachLimit38;
                SharedReachLimit39 = ReachLimit39;
                SharedReachLimit40 = ReachLimit40;
                SharedReachLimit41 = ReachLimit41;
                SharedReachLimit42 = ReachLimit42;
                SharedReachLimit43 = ReachLimit43;
                SharedReachLimit44 = ReachLimit44;
                SharedPoseRotation25 = PoseRotation25;
                SharedPoseRotation26 = PoseRotation26;
                SharedPoseRotation27 = PoseRotation27;
                SharedPoseRotation28 = PoseRotation28;
                SharedPosePosition25 = PosePosition25;
                SharedPosePosition26 = PosePosition26;
                SharedPosePosition27 = PosePosition27;
                SharedPosePosition28 = PosePosition28;
                SharedPoseRotation29 = PoseRotation29;
                SharedPoseRotation30 = PoseRotation30;
                SharedPoseRotation31 = PoseRotation31;
                SharedPoseRotation32 = PoseRotation32;
                SharedPosePosition29 = PosePosition29;
                SharedPosePosition30 = PosePosition30;
                SharedPosePosition31 = PosePosition31;
                SharedPosePosition32 = PosePosition32;
                SharedPoseRotation33 = PoseRotation33;
                SharedPoseRotation34 = PoseRotation34;
                SharedPoseRotation35 = PoseRotation35;
                SharedPoseRotation36 = PoseRotation36;
                SharedPosePosition33 = PosePosition33;
                SharedPosePosition34 = PosePosition34;
                SharedPosePosition35 = PosePosition35;
                SharedPosePosition36 = PosePosition36;
                SharedPoseRotation37 = PoseRotation37;
                SharedPoseRotation38 = PoseRotation38;
                SharedPoseRotation39 = PoseRotation39;
                SharedPoseRotation40 = PoseRotation40;
                SharedPosePosition37 = PosePosition37;
                SharedPosePosition38 = PosePosition38;
                SharedPosePosition39 = PosePosition39;
                SharedPosePosition40 = PosePosition40;
                SharedPoseRotation41 = PoseRotation41;
                SharedPoseRotation42 = PoseRotation42;
                SharedPoseRotation43 = PoseRotation43;
                SharedPoseRotation44 = PoseRotation44;
                SharedPosePosition41 = PosePosition41;
                SharedPosePosition42 = PosePosition42;
                SharedPosePosition43 = PosePosition43;
                SharedPosePosition44 = PosePosition44;
                SharedPoseRotation45 = PoseRotation45;
                SharedPoseRotation46 = PoseRotation46;
                SharedPoseRotation47 = PoseRotation47;
                SharedPoseRotation48 = PoseRotation48;
                SharedPosePosition45 = PosePosition45;
                SharedPosePosition46 = PosePosition46;
                SharedPosePosition47 = PosePosition47;
                SharedPosePosition48 = PosePosition48;
                SharedSenaryCar = SenaryCar;
                SharedSeptenaryCar = SeptenaryCar;
                SharedOctonaryCar = OctonaryCar;
                SharedNonaryCar = NonaryCar;
                SharedSenaryVehicleControl = SenaryVehicleControl;
                SharedSeptenaryVehicleControl = SeptenaryVehicleControl;
                SharedOctonaryVehicleControl = OctonaryVehicleControl;
                SharedNonaryVehicleControl = NonaryVehicleControl;
                break;
            }
        }
        // Both reads need SharedSecondaryAnimator to have been published by an FvUnit or
        // FvUnit(Clone) object earlier. volanter is not written by this component, so
        // collector_left simply follows whatever that float holds.
        if (SharedSecondaryAnimator.GetFloat ("volanter") > 0) DriverAnimator.SetBool ("collector_left", true);
        else DriverAnimator.SetBool ("collector_left", false);
        // gas is read here before the lines below may change it. driver_gas therefore follows the
        // value from the previous frame, or from another instance that wrote it earlier this
        // frame.
        if (SharedSecondaryAnimator.GetFloat ("gas") > 0) DriverAnimator.SetBool ("driver_gas", true);
        else DriverAnimator.SetBool ("driver_gas", false);
        // This sits outside the idle block, so nos tracks accelerateAction every frame.
        if (vehicleControl.accelerateAction == true) SharedTertiaryAnimator.SetFloat ("nos", 1f); else SharedTertiaryAnimator.SetFloat ("nos", 0f);
        // The block runs only while neither accelerate nor decelerate is set. While either is set,
        // gas, gears, turbo, accelerate and brakels keep their last values. The single & evaluates
        // both sides.
        if ((vehicleControl.accelerateAction != true) & (vehicleControl.decelerateAction != true)) {
            // gas is 1 while braking and 0 otherwise. The respawn case below may raise the 0 to
            // 0.3.
            if (vehicleControl.brakeAction == true) SharedSecondaryAnimator.SetFloat ("gas", 1f); else SharedSecondaryAnimator.SetFloat ("gas", 0f);
            // Any nonzero curRPM, positive or negative, counts as accelerating. The brake and
            // respawn checks below may override this.
            if (vehicleControl.curRPM != 0f) DriverAnimator.SetBool ("accelerate", true); else DriverAnimator.SetBool ("accelerate", false);
            // The next eight lines put the magnitude of curRPM into 1000-wide bands: below 1000
            // gives 1, 1000 up to 2000 gives 2, and so on up to 8 at 7000 and above. Each lower
            // bound is inclusive and each upper bound exclusive, so exactly one line fires for any
            // finite value. Example: curRPM -2500 has magnitude 2500 and gives 3.
            if (Mathf.Abs (vehicleControl.curRPM) < 1000) SharedSecondaryAnimator.SetFloat ("gears", 1f);
            if ((Mathf.Abs (vehicleControl.curRPM) >= 1000) & (Mathf.Abs (vehicleControl.curRPM) < 2000)) SharedSecondaryAnimator.SetFloat ("gears", 2f);
            if ((Mathf.Abs (vehicleControl.curRPM) >= 2000) & (Mathf.Abs (vehicleControl.curRPM) < 3000)) SharedSecondaryAnimator.SetFloat ("gears", 3f);
            if ((Mathf.Abs (vehicleControl.curRPM) >= 3000) & (Mathf.Abs (vehicleControl.curRPM) < 4000)) SharedSecondaryAnimator.SetFloat ("gears", 4f);
            if ((Mathf.Abs (vehicleControl.curRPM) >= 4000) & (Mathf.Abs (vehicleControl.curRPM) < 5000)) SharedSecondaryAnimator.SetFloat ("gears", 5f);
            if ((Mathf.Abs (vehicleControl.curRPM) >= 5000) & (Mathf.Abs (vehicleControl.curRPM) < 6000)) SharedSecondaryAnimator.SetFloat ("gears", 6f);
            if ((Mathf.Abs (vehicleControl.curRPM) >= 6000) & (Mathf.Abs (vehicleControl.curRPM) < 7000)) SharedSecondaryAnimator.SetFloat ("gears", 7f);
            if (Mathf.Abs (vehicleControl.curRPM) >= 7000) SharedSecondaryAnimator.SetFloat ("gears", 8f);
            // turbo is 1 for magnitudes from 1000 to 3800, both ends included, and -1.18
            // otherwise. Example: 3800 gives 1, while 3800.5 and 999 give -1.18.
            if ((Mathf.Abs (vehicleControl.curRPM) >= 1000) & (Mathf.Abs (vehicleControl.curRPM) <= 3800)) SharedSecondaryAnimator.SetFloat ("turbo", 1f); else SharedSecondaryAnimator.SetFloat ("turbo", -1.18f);
            // brakels is written only while the handbrake is held. Forward motion sets it,
            // standing or reversing clears it, and releasing the handbrake leaves it as it was.
            if (vehicleControl.handBrakeAction == true) {
                // A forwardSpeed of exactly 0 counts as not moving forward.
                if (vehicleControl.forwardSpeed > 0) DriverAnimator.SetBool ("brakels", true);
                else DriverAnimator.SetBool ("brakels", false);
            }
            // Respawning without braking forces gas to 0.3 and accelerate on. Braking is off here,
            // so this replaces the gas of 0 set above.
            if ((vehicleControl.respawnAction == true) & (vehicleControl.brakeAction == false)) {
                SharedSecondaryAnimator.SetFloat ("gas", 0.3f);
                DriverAnimator.SetBool ("accelerate", true);
            }
            // Braking always beats the curRPM check for accelerate. The respawn case cannot
            // conflict, because it needs the brake off.
            if (vehicleControl.brakeAction == true) DriverAnimator.SetBool ("accelerate", false);
            // This runs last in the block, so from forward speed 1 upward gears is 0 whatever band
            // was chosen above. Example: speed 1 at 4500 RPM first sets 5, then 0. OnAnimatorIK
            // puts the right hand on BoneAnchor08 when gears is below 1.
            if (vehicleControl.forwardSpeed >= 1) SharedSecondaryAnimator.SetFloat ("gears", 0f);
        }
    }

    /// <summary>
    /// Runs once per physics step. It rotates this object's anchors from the car's spin values,
    /// decays those values, then does name-specific work. For FvUnit that includes rotating shared
    /// target bones and feeding decayed spin values to the nonary vehicle controller.
    /// </summary>
    void FixedUpdate()
    {
        // All eight angles are read before any spin value changes, so the rotations and the Lerp
        // targets below use the values from the start of this step.
        var angle = driverCar.spin;
        var angle1 = driverCar.spin1;
        var angle2 = driverCar.spin2;
        var angle3 = driverCar.spin3;
        var angle4 = -driverCar.spin;
        var angle5 = -driverCar.spin1;
        var angle6 = -driverCar.spin2;
        var angle7 = -driverCar.spin3;
        // Each anchor gets its base rotation times a turn about local X: 01 by spin, 05 by spin1
        // and 10 by spin2, while 02, 06 and 11 turn by the negated spin1, spin2 and spin3.
        // Example: spin1 at 20 turns 05 by +20 degrees and 02 by -20.
        BoneAnchor01.localRotation = restRotation01 * Quaternion.Euler (angle, 0, 0);
        BoneAnchor02.localRotation = restRotation02 * Quaternion.Euler (angle5, 0, 0);
        BoneAnchor05.localRotation = restRotation03 * Quaternion.Euler (angle1, 0, 0);
        BoneAnchor06.localRotation = restRotation04 * Quaternion.Euler (angle6, 0, 0);
        BoneAnchor10.localRotation = restRotation05 * Quaternion.Euler (angle2, 0, 0);
        BoneAnchor11.localRotation = restRotation06 * Quaternion.Euler (angle7, 0, 0);
        // Lerp clamps t = Time.deltaTime * 5 to 0..1, and inside FixedUpdate deltaTime is the
        // fixed step, so a 0.02 s step gives t = 0.1. spin moves toward its own negative: Lerp(a,
        // -a, t) = a(1 - 2t), so 10 becomes 8. spin1 moves toward the old spin, spin2 toward
        // -spin2 and spin3 toward the old spin1. At t = 0.5, spin drops to 0 in one step, and
        // above 0.5 its sign flips.
        DriverCar.spin = Mathf.Lerp (driverCar.spin, angle4, Time.deltaTime * 5);
        DriverCar.spin1 = Mathf.Lerp (driverCar.spin1, angle, Time.deltaTime * 5);
        DriverCar.spin2 = Mathf.Lerp (driverCar.spin2, angle6, Time.deltaTime * 5);
        DriverCar.spin3 = Mathf.Lerp (driverCar.spin3, angle1, Time.deltaTime * 5);
        // Names other than these two skip the rest of this method.
        switch (this.gameObject.name) {
            case "FvUnit(Clone)" : 
            // Copies of all six rest positions are taken, but only the first is changed and
            // written back.
            restPosition01 = RestPosition01;
            restPosition02 = RestPosition02;
            restPosition03 = RestPosition03;
            restPosition04 = RestPosition04;
            restPosition05 = RestPosition05;
            restPosition06 = RestPosition06;
            // Example: a motorTorque of 250 makes RestPosition01 (x, y, 250) after this step. The
            // value is read through the public VehicleControl field.
            restPosition01.z = VehicleControl.motorTorque;
            RestPosition01 = restPosition01;
            // Same pattern as the anchors, but the source is the vehicle controller's spin values
            // instead of the car's.
            var angleT = vehicleControl.spin;
            var angleT1 = vehicleControl.spin1;
            var angleT2 = vehicleControl.spin2;
            var angleT3 = vehicleControl.spin3;
            var angleT4 = -vehicleControl.spin;
            var angleT5 = -vehicleControl.spin1;
            var angleT6 = -vehicleControl.spin2;
            var angleT7 = -vehicleControl.spin3;
            // driverCar is the reference Start copied from DriverCar, so these four writes replace
            // the values set near the top of this step. For a clone, the car's spin values end up
            // as the controller's values decayed once. Example: a controller spin of 10 with t at
            // 0.1 leaves the car's spin at 8, whatever it was before.
            driverCar.spin = Mathf.Lerp (vehicleControl.spin, angleT4, Time.deltaTime * 5);
            driverCar.spin1 = Mathf.Lerp (vehicleControl.spin1, angleT, Time.deltaTime * 5);
            driverCar.spin2 = Mathf.Lerp (vehicleControl.spin2, angleT6, Time.deltaTime * 5);
            driverCar.spin3 = Mathf.Lerp (vehicleControl.spin3, angleT1, Time.deltaTime * 5);
            break;
            // The FvUnit object applies its angles to the shared target bones published by its own
            // Update, then republishes and recomputes part of the shared state.
            case "FvUnit" : 
            // These use the same base and angle pairs as the anchors: 53 and 79 copy anchor 11's
            // turn, 75 and 101 anchor 02's, 76 and 102 anchor 05's, 77 and 103 anchor 06's, and 78
            // and 104 anchor 10's. The angles are the ones read at the start of the step, before
            // the decay.
            SharedTargetBone53.localRotation = restRotation06 * Quaternion.Euler (angle7, 0, 0);
            SharedTargetBone75.localRotation = restRotation02 * Quaternion.Euler (angle5, 0, 0);
            SharedTargetBone76.localRotation = restRotation03 * Quaternion.Euler (angle1, 0, 0);
            SharedTargetBone77.localRotation = restRotation04 * Quaternion.Euler (angle6, 0, 0);
            SharedTargetBone78.localRotation = restRotation05 * Quaternion.Euler (angle2, 0, 0);
            SharedTargetBone79.localRotation = restRotation06 * Quaternion.Euler (angle7, 0, 0);
            SharedTargetBone101.localRotation = restRotation02 * Quaternion.Euler (angle5, 0, 0);
            SharedTargetBone102.localRotation = restRotation03 * Quaternion.Euler (angle1, 0, 0);
            SharedTargetBone103.localRotation = restRotation04 * Quaternion.Euler (angle6, 0, 0);
            SharedTargetBone104.localRotation = restRotation05 * Quaternion.Euler (angle2, 0, 0);
            // Values flow both ways here. 32 is pushed out to its static, while this instance's
            // PoseRotation26 to 28 and PosePosition26 to 28 are pulled in from statics 25 to 27,
            // one index lower. Example: whatever SharedPosePosition25 holds becomes
            // PosePosition26.
            SharedPosePosition32 = PosePosition32;
            PoseRotation26 = SharedPoseRotation25;
            PoseRotation27 = SharedPoseRotation26;
            PoseRotation28 = SharedPoseRotation27;
            PosePosition26 = SharedPosePosition25;
            PosePosition27 = SharedPosePosition26;
            PosePosition28 = SharedPosePosition27;
            // Rotations 34 to 36 and positions 33 to 36 are pushed out again each physics step.
            SharedPoseRotation34 = PoseRotation34;
            SharedPoseRotation35 = PoseRotation35;
            SharedPoseRotation36 = PoseRotation36;
            SharedPosePosition33 = PosePosition33;
            SharedPosePosition34 = PosePosition34;
            SharedPosePosition35 = PosePosition35;
            SharedPosePosition36 = PosePosition36;
            // The position copies from 45 to 48 run in mixed order; each writes a different
            // static, so the order does not change the result.
            SharedPoseRotation47 = PoseRotation47;
            SharedPoseRotation48 = PoseRotation48;
            SharedPosePosition45 = PosePosition45;
            SharedPosePosition48 = PosePosition48;
            SharedPosePosition47 = PosePosition47;
            SharedPosePosition46 = PosePosition46;
            // Republished every physics step, so the four cars stay current even between frames.
            SharedNonaryCar = NonaryCar;
            SharedOctonaryCar = OctonaryCar;
            SharedSeptenaryCar = SeptenaryCar;
            SharedSenaryCar = SenaryCar;
            // These read driverCar after the decay at the top of this step, so the results are a
            // second decay. A spin that started the step at 10 has become 8, and
            // SharedReachLimit35 then gets 6.4 at t 0.1.
            var angleR = driverCar.spin;
            var angleR1 = driverCar.spin1;
            var angleR2 = driverCar.spin2;
            var angleR3 = driverCar.spin3;
            var angleR4 = -driverCar.spin;
            var angleR5 = -driverCar.spin1;
            var angleR6 = -driverCar.spin2;
            var angleR7 = -driverCar.spin3;
            // Each follows the car's own rule above: 35 moves spin toward minus spin, 34 moves
            // spin1 toward spin, 33 moves spin2 toward minus spin2, and 32 moves spin3 toward
            // spin1.
            SharedReachLimit35 = Mathf.Lerp (driverCar.spin, angleR4, Time.deltaTime * 5);
            SharedReachLimit34 = Mathf.Lerp (driverCar.spin1, angleR, Time.deltaTime * 5);
            SharedReachLimit33 = Mathf.Lerp (driverCar.spin2, angleR6, Time.deltaTime * 5);
            SharedReachLimit32 = Mathf.Lerp (driverCar.spin3, angleR1, Time.deltaTime * 5);
            // SharedNonaryVehicleControl must have been published by Update's FvUnit branch. These
            // four spin values go into it each physics step.
            SharedNonaryVehicleControl.spin = SharedReachLimit35;
            SharedNonaryVehicleControl.spin1 = SharedReachLimit34;
            SharedNonaryVehicleControl.spin2 = SharedReachLimit33;
            SharedNonaryVehicleControl.spin3 = SharedReachLimit32;
            // Same inputs and formulas as above, so SharedReachLimit31, 30 and 29 equal 35, 34 and
            // 33.
            var angleR8 = driverCar.spin;
            var angleR9 = driverCar.spin1;
            var angleR10 = driverCar.spin2;
            var angleR11 = driverCar.spin3;
            var angleR12 = -driverCar.spin;
            var angleR13 = -driverCar.spin1;
            var angleR14 = -driverCar.spin2;
            var angleR15 = -driverCar.spin3;
            // This set has three results, with no counterpart to the spin3 line.
            SharedReachLimit31 = Mathf.Lerp (driverCar.spin, angleR12, Time.deltaTime * 5);
            SharedReachLimit30 = Mathf.Lerp (driverCar.spin1, angleR8, Time.deltaTime * 5);
            SharedReachLimit29 = Mathf.Lerp (driverCar.spin2, angleR14, Time.deltaTime * 5);
            // Republishes most of pose values 13 to 24 in mixed order. Only which fields are
            // copied matters, not the order.
            SharedPoseRotation17 = PoseRotation17;
            SharedPoseRotation14 = PoseRotation14;
            SharedPosePosition13 = PosePosition13;
            SharedPosePosition14 = PosePosition14;
            SharedPoseRotation15 = PoseRotation15;
            SharedPoseRotation16 = PoseRotation16;
            SharedPosePosition15 = PosePosition15;
            SharedPosePosition16 = PosePosition16;
            SharedPoseRotation18 = PoseRotation18;
            SharedPosePosition17 = PosePosition17;
            SharedPosePosition18 = PosePosition18;
            SharedPoseRotation19 = PoseRotation19;
            SharedPoseRotation20 = PoseRotation20;
            SharedPosePosition19 = PosePosition19;
            SharedPoseRotation24 = PoseRotation24;
            SharedPoseRotation23 = PoseRotation23;
            SharedPosePosition22 = PosePosition22;
            SharedPosePosition21 = PosePosition21;
            SharedPosePosition23 = PosePosition23;
            SharedPosePosition24 = PosePosition24;
            SharedQuaternaryCar = QuaternaryCar;
            SharedQuinaryCar = QuinaryCar;
            SharedQuaternaryVehicleControl = QuaternaryVehicleControl;
            SharedQuinaryVehicleControl = QuinaryVehicleControl;
            // SharedTargetBone53 was rotated above. Assigning the same Transform to it again keeps
            // that rotation, because the rotation is stored on the Transform itself.
            SharedTargetBone59 = TargetBone59;
            SharedTargetBone58 = TargetBone58;
            SharedTargetBone57 = TargetBone57;
            SharedTargetBone56 = TargetBone56;
            SharedTargetBone55 = TargetBone55;
            SharedTargetBone54 = TargetBone54;
            SharedTargetBone53 = TargetBone53;
            break;
        }
    }

    /// <summary>
    /// In its default update mode, Unity calls this during the IK pass of the Animator on this
    /// object, for each layer with IK Pass enabled, after Update. Goals set here last only for that
    /// pass. Before setting goals it republishes the first group, so the shared animator read below
    /// is this object's own SecondaryAnimator whenever its name is FvUnit or FvUnit(Clone).
    /// </summary>
    void OnAnimatorIK()
    {
        // With no vehicle controller cached, nothing here runs: no publishing and no IK goals.
        if (vehicleControl != null) {
            switch (this.gameObject.name) {
                case "FvUnit(Clone)" : 
                // The clone publishes the same first group it already published in Update. Any
                // values another instance wrote since then are replaced before the IK goals are
                // set.
                SharedSecondaryAnimator = SecondaryAnimator;
                SharedTertiaryAnimator = TertiaryAnimator;
                SharedWeightA = WeightA;
                SharedWeightB = WeightB;
                SharedWeightC = WeightC;
                SharedWeightD = WeightD;
                SharedTargetBone01 = TargetBone01;
                SharedTargetBone02 = TargetBone02;
                SharedTargetBone03 = TargetBone03;
                SharedTargetBone04 = TargetBone04;
                SharedTargetBone05 = TargetBone05;
                SharedTargetBone06 = TargetBone06;
                SharedTargetBone07 = TargetBone07;
                SharedTargetBone08 = TargetBone08;
                SharedTargetBone09 = TargetBone09;
                SharedTargetBone10 = TargetBone10;
                SharedTargetBone11 = TargetBone11;
                SharedTargetBone12 = TargetBone12;
                SharedTargetBone13 = TargetBone13;
                SharedTargetBone14 = TargetBone14;
                SharedTargetBone15 = TargetBone15;
                SharedTargetBone16 = TargetBone16;
                SharedTargetBone17 = TargetBone17;
                SharedTargetBone18 = TargetBone18;
                SharedTargetBone19 = TargetBone19;
                SharedTargetBone20 = TargetBone20;
                SharedTargetBone21 = TargetBone21;
                SharedTargetBone22 = TargetBone22;
                SharedTargetBone23 = TargetBone23;
                SharedTargetBone24 = TargetBone24;
                SharedTargetBone25 = TargetBone25;
                SharedTargetBone26 = TargetBone26;
                SharedReachLimit01 = ReachLimit01;
                SharedReachLimit02 = ReachLimit02;
                SharedReachLimit03 = ReachLimit03;
                SharedReachLimit04 = ReachLimit04;
                SharedReachLimit05 = ReachLimit05;
                SharedReachLimit06 = ReachLimit06;
                SharedReachLimit07 = ReachLimit07;
                SharedReachLimit08 = ReachLimit08;
                SharedPoseRotation01 = PoseRotation01;
                SharedPoseRotation02 = PoseRotation02;
                SharedPosePosition01 = PosePosition01;
                SharedPosePosition02 = PosePosition02;
                SharedPoseRotation03 = PoseRotation03;
                SharedPoseRotation04 = PoseRotation04;
                SharedPosePosition03 = PosePosition03;
                SharedPosePosition04 = PosePosition04;
                SharedPoseRotation05 = PoseRotation05;
                SharedPoseRotation06 = PoseRotation06;
                SharedPosePosition05 = PosePosition05;
                SharedPosePosition06 = PosePosition06;
                SharedPoseRotation07 = PoseRotation07;
                SharedPoseRotation08 = PoseRotation08;
                SharedPosePosition07 = PosePosition07;
                SharedPosePosition08 = PosePosition08;
                SharedPoseRotation09 = PoseRotation09;
                SharedPoseRotation10 = PoseRotation10;
                SharedPosePosition09 = PosePosition09;
                SharedPosePosition10 = PosePosition10;
                SharedPoseRotation11 = PoseRotation11;
                SharedPoseRotation12 = PoseRotation12;
                SharedPosePosition11 = PosePosition11;
                SharedPosePosition12 = PosePosition12;
                SharedSecondaryCar = SecondaryCar;
                SharedTertiaryCar = TertiaryCar;
                SharedSecondaryVehicleControl = SecondaryVehicleControl;
                SharedTertiaryVehicleControl = TertiaryVehicleControl;
                break;
                // The scene unit publishes the same first group as a clone here, unlike in Update,
                // where it publishes only those two animators and the second group.
                case "FvUnit" : 
                SharedSecondaryAnimator = SecondaryAnimator;
                SharedTertiaryAnimator = TertiaryAnimator;
                SharedWeightA = WeightA;
                SharedWeightB = WeightB;
                SharedWeightC = WeightC;
                SharedWeightD = WeightD;
                SharedTargetBone01 = TargetBone01;
                SharedTargetBone02 = TargetBone02;
                SharedTargetBone03 = TargetBone03;
                SharedTargetBone04 = TargetBone04;
                SharedTargetBone05 = TargetBone05;
                SharedTargetBone06 = TargetBone06;
                SharedTargetBone07 = TargetBone07;
                SharedTargetBone08 = TargetBone08;
                SharedTargetBone09 = TargetBone09;
                SharedTargetBone10 = TargetBone10;
                SharedTargetBone11 = TargetBone11;
                SharedTargetBone12 = TargetBone12;
                SharedTargetBone13 = TargetBone13;
                SharedTargetBone14 = TargetBone14;
                SharedTargetBone15 = TargetBone15;
                SharedTargetBone16 = TargetBone16;
                SharedTargetBone17 = TargetBone17;
                SharedTargetBone18 = TargetBone18;
                SharedTargetBone19 = TargetBone19;
                SharedTargetBone20 = TargetBone20;
                SharedTargetBone21 = TargetBone21;
                SharedTargetBone22 = TargetBone22;
                SharedTargetBone23 = TargetBone23;
                SharedTargetBone24 = TargetBone24;
                SharedTargetBone25 = TargetBone25;
                SharedTargetBone26 = TargetBone26;
                SharedReachLimit01 = ReachLimit01;
                SharedReachLimit02 = ReachLimit02;
                SharedReachLimit03 = ReachLimit03;
                SharedReachLimit04 = ReachLimit04;
                SharedReachLimit05 = ReachLimit05;
                SharedReachLimit06 = ReachLimit06;
                SharedReachLimit07 = ReachLimit07;
                SharedReachLimit08 = ReachLimit08;
                SharedPoseRotation01 = PoseRotation01;
                SharedPoseRotation02 = PoseRotation02;
                SharedPosePosition01 = PosePosition01;
                SharedPosePosition02 = PosePosition02;
                SharedPoseRotation03 = PoseRotation03;
                SharedPoseRotation04 = PoseRotation04;
                SharedPosePosition03 = PosePosition03;
                SharedPosePosition04 = PosePosition04;
                SharedPoseRotation05 = PoseRotation05;
                SharedPoseRotation06 = PoseRotation06;
                SharedPosePosition05 = PosePosition05;
                SharedPosePosition06 = PosePosition06;
                SharedPoseRotation07 = PoseRotation07;
                SharedPoseRotation08 = PoseRotation08;
                SharedPosePosition07 = PosePosition07;
                SharedPosePosition08 = PosePosition08;
                SharedPoseRotation09 = PoseRotation09;
                SharedPoseRotation10 = PoseRotation10;
                SharedPosePosition09 = PosePosition09;
                SharedPosePosition10 = PosePosition10;
                SharedPoseRotation11 = PoseRotation11;
                SharedPoseRotation12 = PoseRotation12;
                SharedPosePosition11 = PosePosition11;
                SharedPosePosition12 = PosePosition12;
                SharedSecondaryCar = SecondaryCar;
                SharedTertiaryCar = TertiaryCar;
                SharedSecondaryVehicleControl = SecondaryVehicleControl;
                SharedTertiaryVehicleControl = TertiaryVehicleControl;
                break;
            }
            // Full weight on position and rotation pins the left hand to BoneAnchor02, which
            // FixedUpdate turns by minus spin1.
            if (SharedSecondaryAnimator.GetFloat ("volanter") > 0) {
                animator.SetIKPositionWeight (AvatarIKGoal.LeftHand, 1);
                animator.SetIKPosition (AvatarIKGoal.LeftHand, BoneAnchor02.position);
                animator.SetIKRotationWeight (AvatarIKGoal.LeftHand, 1);
                animator.SetIKRotation (AvatarIKGoal.LeftHand, BoneAnchor02.rotation);
            } else {
                // Zero weights leave the left hand to the animation alone in this pass.
                animator.SetIKPositionWeight (AvatarIKGoal.LeftHand, 0);
                animator.SetIKRotationWeight (AvatarIKGoal.LeftHand, 0);
            }
            // Update's idle block sets gas to 1 while braking and to 0.3 while respawning. Either
            // value puts the right foot on BoneAnchor04.
            if (SharedSecondaryAnimator.GetFloat ("gas") > 0) {
                animator.SetIKPositionWeight (AvatarIKGoal.RightFoot, 1);
                animator.SetIKPosition (AvatarIKGoal.RightFoot, BoneAnchor04.position);
                animator.SetIKRotationWeight (AvatarIKGoal.RightFoot, 1);
                animator.SetIKRotation (AvatarIKGoal.RightFoot, BoneAnchor04.rotation);
            } else {
                animator.SetIKPositionWeight (AvatarIKGoal.RightFoot, 0);
                animator.SetIKRotationWeight (AvatarIKGoal.RightFoot, 0);
            }
            // Update's bands write only 1 to 8. The value below 1 it writes is the 0 set at
            // forward speed 1 or more, so the right hand goes to BoneAnchor08 once the car moves
            // forward at that speed.
            if (SharedSecondaryAnimator.GetFloat ("gears") < 1) {
                animator.SetIKPositionWeight (AvatarIKGoal.RightHand, 1);
                animator.SetIKPosition (AvatarIKGoal.RightHand, BoneAnchor08.position);
                animator.SetIKRotationWeight (AvatarIKGoal.RightHand, 1);
                animator.SetIKRotation (AvatarIKGoal.RightHand, BoneAnchor08.rotation);
            } else {
                animator.SetIKPositionWeight (AvatarIKGoal.RightHand, 0);
                animator.SetIKRotationWeight (AvatarIKGoal.RightHand, 0);
            }
        }
    }
}
