/*
 * Holds a weapon's tuning, per-instance state and scene references as a Unity component. It
 * declares only fields and has no methods, so behavior comes entirely from other code that reads
 * and writes them. Most later fields come in pairs: a public instance field and an internal static
 * field with a Shared prefix. A static field holds one value for the whole type, visible to every
 * instance in the assembly. Nothing here links the two halves of a pair, so each keeps its own
 * value.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// As a MonoBehaviour it must be attached to a GameObject through the editor or AddComponent rather
/// than created with new, and Unity serializes its public fields of supported types so they can be
/// set in the inspector.
/// </summary>
public class WeaponController2 : MonoBehaviour
{
    /// <summary>
    /// Enum fields nested in Weapon start at the enum member whose underlying value is zero, unless
    /// set in the inspector or by code.
    /// </summary>
    public Weapon.WeaponType PrimaryWeaponType;
    public Weapon.WeaponType SecondaryWeaponType;
    public Weapon.AmmoType PrimaryAmmoType;
    public Weapon.AmmoType SecondaryAmmoType;
    /// <summary>
    /// Ten separate slot references rather than an array, so code that walks the slots has to name
    /// each one; an unassigned or destroyed object compares equal to null under Unity's overloaded
    /// equality.
    /// </summary>
    public GameObject SlotOne;
    public GameObject SlotTwo;
    public GameObject SlotThree;
    public GameObject SlotFour;
    public GameObject SlotFive;
    public GameObject SlotSix;
    public GameObject SlotSeven;
    public GameObject SlotEight;
    public GameObject SlotNine;
    public GameObject SlotTen;
    /// <summary>
    /// Kickback and spread are each given as a Min/Max pair of plain floats, and nothing in this
    /// class checks that Min is at most Max.
    /// </summary>
    public float KickbackMin;
    public float KickbackMax;
    public float SpreadMin;
    public float SpreadMax;
    /// <summary>
    /// Ammo and magazine counters are plain ints starting at zero, so any bound between AmmoCount
    /// and MaxAmmo or between magazine count and size is left to the code that changes them.
    /// </summary>
    public int AmmoCount;
    public int MaxAmmo;
    public int MagazineCount;
    public int MagazineSize;
    public int Damage;
    public int Penetration;
    public Texture2D CrosshairTexture;
    public Texture2D ScopeOverlayTexture;
    public Texture2D MuzzleFlashTexture;
    public Texture2D HitMarkerTexture;
    public Vector3 HipOffset;
    /// <summary>
    /// The private Current offsets beside each public offset are not serialized by Unity, so they
    /// start at Vector3.zero whenever the component is created or loaded.
    /// </summary>
    private Vector3 hipOffsetCurrent;
    public Vector3 AimOffset;
    private Vector3 aimOffsetCurrent;
    public Vector3 RunOffset;
    private Vector3 runOffsetCurrent;
    public Vector3 SprintOffset;
    private Vector3 sprintOffsetCurrent;
    public Vector3 CrouchOffset;
    private Vector3 crouchOffsetCurrent;
    public Vector3 ReloadOffset;
    private Vector3 reloadOffsetCurrent;
    public float AimSpeed;
    public float ReturnSpeed;
    public float SwayAmount;
    /// <summary>
    /// Private timers like this one are not serialized and start at zero each time the component
    /// loads.
    /// </summary>
    private float swayTimer;
    public float DefaultFov;
    public float AimFov;
    public float SprintFov;
    public float ZoomFov;
    public float BobAmount;
    public float BobSpeed;
    public float BobReturnSpeed;
    public float FireInterval;
    public float CooldownTime;
    private float cooldownTimer;
    public float ReloadTime;
    private float reloadTimer;
    public float ScopeDelay;
    private float scopeTimer;
    /// <summary>
    /// RaycastHit is a struct, so before any raycast fills it the field holds the default value,
    /// whose collider is null.
    /// </summary>
    public RaycastHit HitInfo;
    private RaycastHit lastHitInfo;
    public int BulletsPerShot;
    private int shotCounter;
    public GameObject TargetObject;
    private GameObject currentTarget;
    public AudioSource WeaponAudio;
    private AudioSource audioSource;
    public AudioClip[] FireSounds;
    public AudioClip[] ReloadSounds;
    public float LastShotTime;
    private float lastShotTimer;
    public bool IsAiming;
    private bool wasAiming;
    public float AimTime;
    public float ScopeSpeed;
    public bool IsReloading;
    public bool IsSprinting;
    public bool IsCrouching;
    public bool IsFiring;
    public float WalkSpeed;
    private float currentSpeed;
    public bool IsGrounded;
    public bool IsEquipped;
    public float RunSpeed;
    public float CrouchSpeed;
    /// <summary>
    /// Explicitly null here, which matches the default for any array field.
    /// </summary>
    public string[] WeaponNames = null;
    public string[] AnimationNames = null;
    public GameObject MuzzleFlash;
    private GameObject muzzleFlashInstance;
    public Vector3 LookPosition;
    private Vector3 lookTarget;
    /// <summary>
    /// Public raycast buffer paired with a private one; both are declared null, so code must
    /// allocate them before indexing.
    /// </summary>
    public RaycastHit[] Hits = null;
    private RaycastHit[] hitBuffer = null;
    public Transform LeftHandTransform;
    public Transform RightHandTransform;
    public Transform CameraTransform;
    public Transform BarrelTransform;
    /// <summary>
    /// Capability flags are plain bools defaulting to false, so a freshly added component has all
    /// of them off until the inspector or code sets them.
    /// </summary>
    public bool CanFire;
    public bool CanReload;
    public bool CanAim;
    public bool CanSprint;
    public bool CanCrouch;
    public bool CanSwap;
    public Weapon.WeaponType DefaultWeaponType;
    /// <summary>
    /// The first Shared field; from here on, static fields are not serialized by Unity and are not
    /// reset by loading a scene, so their values outlive any single instance.
    /// </summary>
    internal static Weapon.WeaponType SharedDefaultWeaponType;
    public Weapon.WeaponType PreviousWeaponType;
    internal static Weapon.WeaponType SharedPreviousWeaponType;
    public Weapon.AmmoType DefaultAmmoType;
    internal static Weapon.AmmoType SharedDefaultAmmoType;
    public Weapon.AmmoType PreviousAmmoType;
    internal static Weapon.AmmoType SharedPreviousAmmoType;
    public GameObject AttachmentOne;
    /// <summary>
    /// A static GameObject reference can outlive the object it points to; after that object is
    /// destroyed the field compares equal to null through Unity's equality even though the
    /// reference is still stored.
    /// </summary>
    internal static GameObject SharedAttachmentOne;
    public GameObject AttachmentTwo;
    internal static GameObject SharedAttachmentTwo;
    public GameObject AttachmentThree;
    internal static GameObject SharedAttachmentThree;
    public GameObject AttachmentFour;
    internal static GameObject SharedAttachmentFour;
    public GameObject AttachmentFive;
    internal static GameObject SharedAttachmentFive;
    public GameObject AttachmentSix;
    internal static GameObject SharedAttachmentSix;
    public GameObject AttachmentSeven;
    internal static GameObject SharedAttachmentSeven;
    public GameObject AttachmentEight;
    internal static GameObject SharedAttachmentEight;
    public GameObject AttachmentNine;
    internal static GameObject SharedAttachmentNine;
    public GameObject AttachmentTen;
    internal static GameObject SharedAttachmentTen;
    public float SwayScale;
    internal static float SharedSwayScale;
    public float RecoilScale;
    internal static float SharedRecoilScale;
    public float AimScale;
    internal static float SharedAimScale;
    public float FovScale;
    internal static float SharedFovScale;
    public int MaxHealth;
    /// <summary>
    /// Health statistics use the same instance/static pairing, so two components can report
    /// different Health while sharing one SharedHealth.
    /// </summary>
    internal static int SharedMaxHealth;
    public int Health;
    internal static int SharedHealth;
    public int Kills;
    internal static int SharedKills;
    public int Deaths;
    internal static int SharedDeaths;
    public int Score;
    internal static int SharedScore;
    public int Level;
    internal static int SharedLevel;
    public Texture2D ScopeTexture;
    internal static Texture2D SharedScopeTexture;
    public Texture2D ZoomTexture;
    internal static Texture2D SharedZoomTexture;
    public Texture2D ReticleTexture;
    internal static Texture2D SharedReticleTexture;
    public Texture2D FlashTexture;
    internal static Texture2D SharedFlashTexture;
    /// <summary>
    /// Vector3 is a struct, so each position field holds its own copy of the coordinates rather
    /// than a reference.
    /// </summary>
    public Vector3 GripPosition;
    internal static Vector3 SharedGripPosition;
    public Vector3 StockPosition;
    internal static Vector3 SharedStockPosition;
    public Vector3 SightPosition;
    internal static Vector3 SharedSightPosition;
    public Vector3 BarrelPosition;
    internal static Vector3 SharedBarrelPosition;
    public Vector3 MagazinePosition;
    internal static Vector3 SharedMagazinePosition;
    public Vector3 MuzzlePosition;
    internal static Vector3 SharedMuzzlePosition;
    public Vector3 HandlePosition;
    internal static Vector3 SharedHandlePosition;
    public Vector3 ShellPosition;
    internal static Vector3 SharedShellPosition;
    public Vector3 RailPosition;
    internal static Vector3 SharedRailPosition;
    public Vector3 ScopePosition;
    internal static Vector3 SharedScopePosition;
    public Vector3 GripRotation;
    internal static Vector3 SharedGripRotation;
    public Vector3 StockRotation;
    internal static Vector3 SharedStockRotation;
    /// <summary>
    /// Recoil, spread and heat tuning below are unconstrained floats; any decay, growth or clamping
    /// logic lives in code that uses them.
    /// </summary>
    public float KickbackTime;
    internal static float SharedKickbackTime;
    public float KickbackDecay;
    internal static float SharedKickbackDecay;
    public float SpreadGrowth;
    internal static float SharedSpreadGrowth;
    public float SpreadDecay;
    internal static float SharedSpreadDecay;
    public float AimBlend;
    internal static float SharedAimBlend;
    public float RecoilRecovery;
    internal static float SharedRecoilRecovery;
    public float HeatLevel;
    internal static float SharedHeatLevel;
    public float HeatDecay;
    internal static float SharedHeatDecay;
    public float NoiseVolume;
    internal static float SharedNoiseVolume;
    public float NoiseRange;
    internal static float SharedNoiseRange;
    public float ShakeIntensity;
    internal static float SharedShakeIntensity;
    public float ShakeDuration;
    internal static float SharedShakeDuration;
    public float FlashIntensity;
    internal static float SharedFlashIntensity;
    public float FlashDuration;
    internal static float SharedFlashDuration;
    public float ImpactForce;
    internal static float SharedImpactForce;
    public float ImpactRadius;
    internal static float SharedImpactRadius;
    public float DamageFalloff;
    internal static float SharedDamageFalloff;
    public float DamageMultiplier;
    internal static float SharedDamageMultiplier;
    /// <summary>
    /// The RaycastHit pairs hold struct values, so the instance and shared fields each keep their
    /// own copy of a hit.
    /// </summary>
    public RaycastHit ImpactHit;
    internal static RaycastHit SharedImpactHit;
    public RaycastHit ProbeHit;
    internal static RaycastHit SharedProbeHit;
    public int MagazineIndex;
    internal static int SharedMagazineIndex;
    public int ShotsFired;
    internal static int SharedShotsFired;
    public GameObject ProjectilePrefab;
    internal static GameObject SharedProjectilePrefab;
    public GameObject ShellPrefab;
    internal static GameObject SharedShellPrefab;
    public AudioSource FireAudio;
    internal static AudioSource SharedFireAudio;
    public AudioSource ReloadAudio;
    internal static AudioSource SharedReloadAudio;
    /// <summary>
    /// Array fields hold references, so if the same array is stored in both the instance and shared
    /// field, changing an element through one is visible through the other.
    /// </summary>
    public AudioClip[] EmptyClickSounds;
    internal static AudioClip[] SharedEmptyClickSounds;
    public AudioClip[] HitSounds;
    internal static AudioClip[] SharedHitSounds;
    public float Volume;
    internal static float SharedVolume;
    public float Pitch;
    internal static float SharedPitch;
    public bool IsAutomatic;
    internal static bool SharedIsAutomatic;
    public bool IsSilenced;
    internal static bool SharedIsSilenced;
    public float MinRange;
    internal static float SharedMinRange;
    public float MaxRange;
    internal static float SharedMaxRange;
    public bool IsScoped;
    internal static bool SharedIsScoped;
    public bool IsLocked;
    internal static bool SharedIsLocked;
    public bool IsHolstered;
    internal static bool SharedIsHolstered;
    public bool IsDropped;
    internal static bool SharedIsDropped;
    public float ProjectileSpeed;
    internal static float SharedProjectileSpeed;
    public float ProjectileLifetime;
    internal static float SharedProjectileLifetime;
    public bool IsDisabled;
    internal static bool SharedIsDisabled;
    public bool IsPaused;
    internal static bool SharedIsPaused;
    public float GravityScale;
    internal static float SharedGravityScale;
    public float WindFactor;
    internal static float SharedWindFactor;
    /// <summary>
    /// Declared null like the earlier string arrays; the matching static arrays have no
    /// initializer, which leaves them null as well.
    /// </summary>
    public string[] DisplayNames = null;
    internal static string[] SharedDisplayNames;
    public string[] SoundKeys = null;
    internal static string[] SharedSoundKeys;
    public GameObject HeadGear;
    internal static GameObject SharedHeadGear;
    public GameObject ShieldObject;
    internal static GameObject SharedShieldObject;
    public Vector3 ShotDirection;
    internal static Vector3 SharedShotDirection;
    public Vector3 ShotOrigin;
    internal static Vector3 SharedShotOrigin;
    public RaycastHit[] PenetrationHits = null;
    internal static RaycastHit[] SharedPenetrationHits;
    public RaycastHit[] ShellHits = null;
    internal static RaycastHit[] SharedShellHits;
    /// <summary>
    /// Transform anchors, static or instance, point to scene objects and become equal to null once
    /// those objects are destroyed.
    /// </summary>
    public Transform ProjectileSpawn;
    internal static Transform SharedProjectileSpawn;
    public Transform EjectPort;
    internal static Transform SharedEjectPort;
    public Transform SightAnchor;
    internal static Transform SharedSightAnchor;
    public Transform GripAnchor;
    internal static Transform SharedGripAnchor;
    /// <summary>
    /// The readiness and state flags at the end are plain bools, and any rule that keeps them
    /// consistent with each other, such as not swapping while reloading, is left to code that sets
    /// them.
    /// </summary>
    public bool IsWeaponReady;
    internal static bool SharedIsWeaponReady;
    public bool IsTriggerHeld;
    internal static bool SharedIsTriggerHeld;
    public bool IsAimLocked;
    internal static bool SharedIsAimLocked;
    public bool IsReloadQueued;
    internal static bool SharedIsReloadQueued;
    public bool IsSwapping;
    internal static bool SharedIsSwapping;
    public bool IsBarrelHot;
    /// <summary>
    /// Last pair in the class; like every Shared field, it is initialized once per type load to
    /// false and is never reset by this class.
    /// </summary>
    internal static bool SharedIsBarrelHot;
}
