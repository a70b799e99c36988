using UnityEngine;
using System.Collections;
using App.Text;

public class Weapon : MonoBehaviour {

	public WeaponType Kind = WeaponType.Pistol;

	public enum WeaponType
    {
		Pistol,
		AutoRifle,
		Shotgun,
		Minigun,
		Sniper,
		Launcher
    }

	public AmmoType Ammo = AmmoType.Bullet;

	/// <summary>
	/// Only Bullet ammo takes the raycast path in Fire; Rocket ammo spawns BulletPrefab as a
	/// physics projectile and does no raycast.
	/// </summary>
	public enum AmmoType
    {
		Bullet,
		Rocket
    }

	public GameObject BulletPrefab;

	public float MaxSpread = 0.5f;

	public GameObject MuzzlePoint;

	public int Damage = 50;

	public int ImpactForce = 10;

	public int ExplosionForce = 50;

	public GameObject MuzzleFlash;

	private float recoverTimer = 0.2f;

	public float AimHeightOffset = 0.1f;

	public float SlideDistance = 0.2f;

	public GameObject SlideObject;

	public float RecoverTime = 1f;

	public float SlideDuration = 1f;

	private float slideTimer = 0.49f;

	/// <summary>
	/// Set in Start: 10 for a Shotgun and 1 otherwise. Fire loops this many times, and pelletHits
	/// must hold at least this many entries.
	/// </summary>
	private int pelletCount = 1;

	public GameObject Holder;

	public float SpreadAngle = 0f;

	public float FireInterval = 0.05f;

	public Texture2D Crosshair;

	public Texture2D TargetMarker;

	private Vector3 slideOffset = Vector3.zero;

	private Vector3 worldSlideOffset = Vector3.zero;

	private Vector3 recoilDirection = Vector3.zero;

	private Vector3 slideStartPosition = Vector3.zero;

	public float RecoilSpin = 0f;

	private float spinAmount = 0f;

	private float spinVelocity = 0f;

	public bool AlignHolder = true;

	private float defaultFieldOfView = 60f;

	public float MaxRange = 400f;

	/// <summary>
	/// Shared by Fire and UpdateTargetLock, so each raycast overwrites the last one's result.
	/// </summary>
	private RaycastHit hit;

	private RaycastHit[] pelletHits = new RaycastHit[10];

	private GameObject muzzleFlashInstance;

	private AudioSource audioSource;

	public AudioClip[] FireSounds;

	private float nextFireTime = 0f;

	private bool isAutomatic = false;

	public bool CanZoom = false;

	public bool ScanTargets = false;

	public string[] TargetTags;

	private Vector3 markerJitter = Vector3.zero;

	private GameObject lockedTarget;

	public Transform SightPoint;

	public Transform HandPoint;

	/// <summary>
	/// Read only by weapons that are not automatic. Update clears it and calls Fire once, so each
	/// set gives at most one shot.
	/// </summary>
	public bool ReloadRequested = false;

	public bool TriggerHeld = false;

	public bool ResetSpread = false;

	void Start(){
		if(Kind == WeaponType.Shotgun){
			pelletCount = 10;
		}
		else{
			pelletCount = 1;
		}
		
		audioSource = gameObject.AddComponent<AudioSource>();
		
		// Captured before any zoom is applied, so releasing the right button can restore it.
		defaultFieldOfView = Camera.main.GetComponent<Camera>().fieldOfView;
		if(Kind == WeaponType.AutoRifle || Kind == WeaponType.Minigun){
			isAutomatic = true;
		}
		// Starts a coroutine by the name that StringTable returns.
		StartCoroutine(StringTable.GetString239());
	}
	void Update(){
		if(transform.parent){
			// Holder is refreshed from the parent each frame. Fire, UpdateTargetLock and
			// RecoverAim read Holder.transform, which needs a Holder.
			Holder = transform.parent.gameObject;
		}
		if(isAutomatic){
			// Automatic weapons fire every frame the trigger is held. Fire's FireInterval gate
			// sets the real rate.
			if(TriggerHeld){
				Fire();
			}
		}
		else{
			if(ReloadRequested){
				ReloadRequested = false;
				Fire();
			}
		}
		if(ResetSpread){
			ResetSpread = false;
			SpreadAngle = 0f;
		}
		if(CanZoom){
			if(Input.GetMouseButtonUp(1)){
				Camera.main.GetComponent<Camera>().fieldOfView = defaultFieldOfView;
			}
			else if(Input.GetMouseButton(1)){
				// Holding the right button narrows the view by 20 degrees, for example from 60 to
				// 40.
				Camera.main.GetComponent<Camera>().fieldOfView = defaultFieldOfView - 20;
			}
		}
		if(ScanTargets){
			UpdateTargetLock();
		}
		if(AlignHolder){
			RecoverAim();
		}
		if(SlideDistance > 0){
			if(SlideObject){
				var restPosition = SlideObject.transform.parent.position;
				if(slideTimer < SlideDuration){
					// While slideTimer is below SlideDuration, each frame pushes the slide back by
					// the offset. It then lerps toward its parent's position, and the lerp weight
					// grows as slideTimer rises.
					worldSlideOffset = transform.TransformDirection(slideOffset);
					slideStartPosition = (SlideObject.transform.position + worldSlideOffset);
					SlideObject.transform.position = Vector3.Lerp(slideStartPosition,restPosition,slideTimer/SlideDuration);
					slideTimer += Time.deltaTime;
				}
			}
		}
		if(spinAmount > 0){
			if(SlideObject){
				SlideObject.transform.Rotate (new Vector3(0,0,spinAmount));
				// Eases the spin toward zero over about half a second. Spinning stops once
				// spinAmount is no longer positive.
				spinAmount = Mathf.SmoothDamp(spinAmount, 0, ref spinVelocity, 0.5f);
			}
		}
	}
	public void Fire(){
        // The test is strict, so shots are at least FireInterval apart. At 0.05 that is at most 20
        // shots a second.
        if ((Time.time > nextFireTime))
        {
            nextFireTime = Time.time + FireInterval;
            if (Kind == WeaponType.Shotgun)
            {
                // A Shotgun always fires at full spread, whatever the automatic build-up has
                // reached.
                SpreadAngle = MaxSpread;
            }
            Vector3 spawnPosition;
            Quaternion spawnRotation;
            // Without a MuzzlePoint, bullets, rockets and the flash spawn at the weapon's own
            // transform.
            if (MuzzlePoint)
            {
                spawnRotation = MuzzlePoint.transform.rotation;
                spawnPosition = MuzzlePoint.transform.position;
            }
            else
            {
                spawnPosition = transform.position;
                spawnRotation = transform.rotation;
            }
            if (Ammo == AmmoType.Bullet)
            {
                int pellet;
                int hitCount;
                pellet = 0;
                hitCount = 0;
                while ((pellet < pelletCount))
                {
                    Vector3 spread;
                    // Each axis gets a random offset in plus or minus SpreadAngle, then divided by
                    // 100. At SpreadAngle 0.5 the forward vector moves at most 0.005 per axis.
                    spread = new Vector3(Random.Range(-SpreadAngle, SpreadAngle), Random.Range(-SpreadAngle, SpreadAngle), Random.Range(-SpreadAngle, SpreadAngle)) / 100;
                    Vector3 direction;
                    // The ray starts from the Holder, not the muzzle, so hits follow the holder's
                    // aim while visuals spawn at the muzzle.
                    direction = Holder.transform.forward + spread;
                    if ((Physics.Raycast(Holder.transform.position, direction, out hit)))
                    {
                        Debug.Log(StringTable.GetString240() + hit.transform.name + StringTable.GetString241() + hit.distance + StringTable.GetString242());
                        Debug.DrawLine(transform.position, hit.point);
                        if ((Kind == WeaponType.Shotgun))
                        {
                            // Only Shotgun hits are recorded, one slot per pellet, so hitCount can
                            // never pass pelletCount.
                            pelletHits[hitCount] = hit;
                            hitCount++;
                        }
                        if ((hit.transform.GetComponent<Health>()))
                        {
                            hit.transform.GetComponent<Health>().TakeDamage(Damage);
                        }
                        if ((hit.rigidbody))
                        {
                            Vector3 force;
                            // The push is ImpactForce times the weapon's forward direction,
                            // applied at the hit point so the body can also turn.
                            force = new Vector3(ImpactForce * transform.forward.x, ImpactForce * transform.forward.y, ImpactForce * transform.forward.z);
                            hit.rigidbody.AddForceAtPosition(force, hit.point);
                        }
                        if ((BulletPrefab))
                        {
                            GameObject bullet;
                            bullet = Instantiate(BulletPrefab, spawnPosition, spawnRotation);
                            // A bullet spawned for a hit is given that hit's data. On a miss the
                            // bullet gets no hit data.
                            bullet.GetComponent<GenericBullet>().Hit = hit;
                            bullet.transform.parent = transform;
                        }
                    }
                    else
                    {
                        Debug.Log(StringTable.GetString243());
                        if ((BulletPrefab))
                        {
                            GameObject bullet;
                            bullet = Instantiate(BulletPrefab, spawnPosition, spawnRotation);
                            bullet.transform.parent = transform;
                        }
                    }
                    pellet++;
                }
            }
            if ((Ammo == AmmoType.Rocket && BulletPrefab))
            {
                GameObject rocket;
                rocket = Instantiate(BulletPrefab, spawnPosition, spawnRotation);
                // The rocket gets a one-off impulse of ExplosionForce along its own forward. The
                // prefab must have a Rigidbody.
                rocket.transform.GetComponent<Rigidbody>().AddForce(rocket.transform.forward * ExplosionForce, ForceMode.Impulse);
                if ((rocket.GetComponent<Explosive>()))
                {
                    Explosive explosive;
                    explosive = rocket.GetComponent<Explosive>();
                    explosive.Damage = Damage;
                    explosive.ForceMultiplier = ImpactForce;
                }
                if ((rocket.GetComponent<MissileGuidance>()))
                {
                    MissileGuidance guidance;
                    guidance = rocket.GetComponent<MissileGuidance>();
                    // Guidance receives the current lock, which may be null, together with this
                    // weapon's tags and range.
                    guidance.Target = lockedTarget;
                    guidance.Seeker = transform;
                    guidance.TargetTags = TargetTags;
                    guidance.PropagateTracking = ScanTargets;
                    guidance.IconRange = MaxRange;
                }
            }
            if ((MuzzleFlash))
            {
                muzzleFlashInstance = Instantiate(MuzzleFlash, spawnPosition, spawnRotation);
                muzzleFlashInstance.transform.parent = transform;
            }
            ApplyRecoil();
            if ((isAutomatic))
            {
                // Each automatic shot widens spread by 25 times the frame time, about 0.4 at 60
                // frames per second. The total is clamped to MaxSpread. ResetSpread sets it back
                // to zero.
                SpreadAngle += Time.deltaTime * 25;
                SpreadAngle = Mathf.Clamp(SpreadAngle, 0, MaxSpread);
            }
            if ((AlignHolder))
            {
                // Restarting at 0.2 rather than 0 means the aim recovery begins 20 percent of the
                // way back when RecoverTime is 1.
                recoverTimer = 0.2f;
                recoilDirection = Holder.transform.forward + new Vector3(0, AimHeightOffset / 2, 0);
            }
            if ((FireSounds.Length > 0))
            {
                // The upper bound of the int Random.Range is exclusive, so any clip can be picked.
                audioSource.PlayOneShot(FireSounds[Random.Range(0, FireSounds.Length)]);
            }
        }
    }

	IEnumerator Noises(){
        if (lockedTarget)
        {
            // Int ranges exclude their upper bound, so the marker jitters 0 to 3 pixels in x and 0
            // to 1 in y and z.
            markerJitter = new Vector3(Random.Range(0, 4), Random.Range(0, 2), Random.Range(0, 2));
        }
        // The wait is 0, 0.1 or 0.2 seconds.
        yield return new WaitForSeconds(Random.Range(0, 3) * 0.1f);
        StartCoroutine(StringTable.GetString239());
    }

	void OnGUI() {
		if(Crosshair){
			// Draws the crosshair at half its texture size, centered. A 64-pixel texture becomes a
			// 32-pixel square offset 16 pixels from the center.
			GUI.DrawTexture(new Rect(Screen.width/2-(Crosshair.width/4), Screen.height/2-(Crosshair.height/4), Crosshair.width/2, Crosshair.height/2), Crosshair);
		}
		if(lockedTarget){
			if(TargetMarker){
				// A positive dot product means the target is in front of the weapon. A target
				// behind it drops the lock.
				if(Vector3.Dot(transform.forward, (lockedTarget.transform.position - transform.position)) > 0){
					Vector3 screenPoint = Camera.main.GetComponent<Camera>().WorldToScreenPoint(lockedTarget.transform.position);
					Rect screenRect = new Rect(0, 0, Screen.width, Screen.height);
					// WorldToScreenPoint uses a bottom-left origin, and this bounds check works in
					// the same space. A target off screen drops the lock.
					if(screenRect.Contains(screenPoint)){
						float distance = Vector3.Distance (transform.position, lockedTarget.transform.position);
						if (distance > MaxRange){
							distance = MaxRange;
						}
						// Scale runs from 0.55 at distance 0 down to 0.1 at MaxRange. With
						// MaxRange 400 and distance 100 it is 300/800 = 0.375, times 0.9 plus 0.1,
						// giving 0.4375.
						var scale = ((MaxRange - distance ) / ( MaxRange * 2f));
						scale *= 0.9f;
						scale += 0.1f;
						screenPoint += markerJitter;
						// The y value is flipped with Screen.height minus y, because GUI rects
						// measure from the top left.
						GUI.DrawTexture(new Rect(screenPoint.x-TargetMarker.width*scale/2, Screen.height-screenPoint.y-TargetMarker.height*scale/2, TargetMarker.width*scale, TargetMarker.height*scale), TargetMarker);
					}
					else{
						lockedTarget = null;
					}
				}
				else{
					lockedTarget = null;
				}
			}
		}
	}

	private	void UpdateTargetLock(){
        // Raycasts only while nothing is locked, so a lock holds until OnGUI or the right button
        // clears it. The first tag that matches wins.
        if ((!lockedTarget && Physics.Raycast(Holder.transform.position, Holder.transform.forward, out hit, MaxRange)))
        {
            foreach (string targetTag in TargetTags)
            {
                if ((hit.transform.tag == targetTag))
                {
                    lockedTarget = hit.transform.gameObject;
                    Debug.Log(StringTable.GetString244() + lockedTarget.name);
                    break;
                }
            }
        }
        // A right-button press also starts zoom in Update, so zooming in always clears the lock.
        if ((Input.GetMouseButtonDown(1)))
        {
            lockedTarget = null;
        }
    }

	private	void ApplyRecoil(){
		if(SlideObject){
			if(SlideDistance > 0){
				// Starting slideTimer at 0.2 makes the slide's return lerp begin partway along
				// rather than at zero.
				slideTimer = 0.2f;
				slideOffset = new Vector3(0, 0, -SlideDistance);

			   	// The local backward offset is turned into world space because the weapon may be
			   	// rotated.
			   	worldSlideOffset = transform.TransformDirection(slideOffset);
       			slideStartPosition = (SlideObject.transform.position + worldSlideOffset);
			}
			if(RecoilSpin > 0){
				spinAmount = RecoilSpin;
			}
		}
	}

	private void	RecoverAim(){
		var rootForward = (transform.root).transform.forward;
		if(recoverTimer < RecoverTime){
			// Each frame re-adds half of AimHeightOffset upward to the holder's current forward.
			// It then lerps toward the root's forward as recoverTimer goes from its reset value to
			// RecoverTime.
			recoilDirection = Holder.transform.forward + new Vector3(0, AimHeightOffset / 2, 0);
			Holder.transform.forward = Vector3.Lerp(recoilDirection, rootForward, recoverTimer/RecoverTime);
			recoverTimer += Time.deltaTime;
		}
	}
}
