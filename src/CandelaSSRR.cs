/*
 * Adds screen-space reflections to the camera it is attached to, as a three-stage image effect.
 * OnEnable creates a hidden, disabled helper camera and three materials. On the Forward path,
 * OnPreRender re-renders the scene through that helper with two replacement shaders and publishes
 * the results as global textures. OnRenderImage then copies the fields and camera matrices into
 * the materials and runs the ray trace, blur and composite blits in that order. This class owns
 * the materials and two persistent reflection textures, and OnDisable frees them.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/CandelaSSRR")]
public class CandelaSSRR : MonoBehaviour
{

	[HideInInspector]
	[Range(0.1f, 40f)]
	public float MaxDistance = 7.5f;

	[Range(1, 120)]
	[HideInInspector]
	public int MaxSteps = 85;

	[Range(1, 40)]
	[HideInInspector]
	public int BinarySearchSteps = 12;

	[HideInInspector]
	[Range(0f, 0.001f)]
	public float Falloff = 0.0065f;

	[Range(1f, 10f)]
	[HideInInspector]
	public float Roughness = 7.9f;

	[HideInInspector]
	[Range(0.001f, 1.5f)]
	public float Thickness = 0.38f;

	[Range(0f, 1f)]
	[HideInInspector]
	public float Opacity = 1f;

	[HideInInspector]
	[Range(0f, 1f)]
	public float EdgeFade;

	[Range(0f, 1f)]
	[HideInInspector]
	public float SpecularStrength = 1f;

	[Range(0f, 10f)]
	[HideInInspector]
	public float Sharpness = 0.8f;

	[Range(0f, 8f)]
	[HideInInspector]
	public float BlurRadius = 0.8f;

	[HideInInspector]
	[Range(0f, 10f)]
	public float FresnelPower = 3.5f;

	[HideInInspector]
	public bool UseFresnel = true;

	[Range(1f, 5f)]
	[HideInInspector]
	public int DownsampleFactor = 2;

	[HideInInspector]
	public float IorRatio = 1.15f;

	[HideInInspector]
	public bool changeBackground;

	[HideInInspector]
	public int grabRt;

	[HideInInspector]
	public float Exposure = 1.07f;

	[Range(0f, 10f)]
	[HideInInspector]
	public float ScreenEdgeFade = 9.47f;

	[Range(0f, 4f)]
	[HideInInspector]
	public float Jitter = 0.03f;

	[HideInInspector]
	public float Intensity = 1f;

	[HideInInspector]
	public bool UseHdr = true;

	public LayerMask ReflectionLayers = 0;

	[HideInInspector]
	public float Contrast = 1f;

	[HideInInspector]
	public bool UseMotionVectors = true;

	[HideInInspector]
	public int ReflectionMode = 2;

	[HideInInspector]
	public float Brightness = 8f;

	[HideInInspector]
	public int ReflectionWidth = 1024;

	[HideInInspector]
	public int ReflectionHeight = 512;

	[HideInInspector]
	[Range(0f, 1f)]
	public float Bias;

	[HideInInspector]
	public float NoiseStrength = 0f;

	[HideInInspector]
	public Texture2D NoiseTexture = null;

	[HideInInspector]
	public bool UseDepthBuffer;

	[HideInInspector]
	public bool UseNormals = false;

	[HideInInspector]
	public bool UseJitter;

	[HideInInspector]
	public bool UseBlur;

	[HideInInspector]
	public float RangeStart;

	[HideInInspector]
	[Range(0f, 3f)]
	public float RangeEnd;

	[HideInInspector]
	public Camera sourceCamera = null;

	[HideInInspector]
	public int QualityLevel = 1;
	
	private Shader replacementShader;

	private Shader normalShader;

	/// <summary>
	/// Helper that copies this camera's settings and draws only when RenderWithShader is called on
	/// it. It is disabled, so Unity's normal camera loop skips it.
	/// </summary>
	private Camera replacementCamera;

	private Material rayTraceMaterial;

	private Material blurMaterial = null;

	/// <summary>
	/// Kept across frames: reflectionTexture holds the ray-trace output, and
	/// blurredReflectionTexture holds the blurred copy that the apply pass samples.
	/// </summary>
	private RenderTexture reflectionTexture = null;

	private RenderTexture blurredReflectionTexture = null;

	private Material applyMaterial;

	/// <summary>
	/// Unity's Object bool conversion is false for null and for already destroyed objects, so both
	/// cases are skipped.
	/// </summary>
	private static void DestroyMaterial(Material material)
	{
		if (material)
		{
			Material.DestroyImmediate(material);
		}
	}

	private void Awake()
	{
		// Shader.Find returns null if a shader is not included in the build, so these lookups need
		// the Hidden/CandelaSSRR shaders to be present.
		replacementShader = Shader.Find("Hidden/CandelaSSRR/ReflectionReplacement");
		normalShader = Shader.Find("Hidden/CandelaSSRR/CompositeNormal");
	}

	private void OnEnable()
	{
		// HideAndDontSave keeps the helper out of the hierarchy and out of saved scenes.
		if (!replacementCamera)
		{
			GameObject gameObject = new GameObject("FlareReplacementCamera", typeof(Camera));
			gameObject.hideFlags = HideFlags.HideAndDontSave;
			replacementCamera = gameObject.GetComponent<Camera>();
			replacementCamera.CopyFrom(GetComponent<Camera>());
			replacementCamera.clearFlags = CameraClearFlags.SolidColor;
			replacementCamera.renderingPath = RenderingPath.Forward;
			replacementCamera.backgroundColor = new Color(0f, 0f, 0f, 0f);
			replacementCamera.enabled = false;
		}
		// The materials are rebuilt on every enable, and OnDisable destroys them each time.
		rayTraceMaterial = new Material(Shader.Find("Hidden/CandelaSSRR/RayTraceLinear"));
		rayTraceMaterial.hideFlags = HideFlags.HideAndDontSave;
		applyMaterial = new Material(Shader.Find("Hidden/CandelaSSRR/ApplyReflection"));
		applyMaterial.hideFlags = HideFlags.HideAndDontSave;
		blurMaterial = new Material(Shader.Find("Hidden/CandelaSSRR/PoissonBlur"));
		blurMaterial.hideFlags = HideFlags.HideAndDontSave;
	}

	private void OnPreRender()
	{
		// On DeferredLighting only depth textures are requested; the replacement passes below run
		// only for Forward.
		if (GetComponent<Camera>().renderingPath == RenderingPath.DeferredLighting)
		{
			sourceCamera = GetComponent<Camera>();
			// OR-ing the flags keeps any depth modes that were already requested.
			sourceCamera.depthTextureMode |= DepthTextureMode.Depth;
			sourceCamera.depthTextureMode |= DepthTextureMode.DepthNormals;
		}
		if (replacementCamera)
		{
			// Copying every frame keeps the helper's transform and projection in step with this
			// camera. The path and clear mode are then set again because CopyFrom overwrites them.
			replacementCamera.CopyFrom(GetComponent<Camera>());
			replacementCamera.renderingPath = RenderingPath.Forward;
			replacementCamera.clearFlags = CameraClearFlags.SolidColor;
			if (GetComponent<Camera>().renderingPath == RenderingPath.Forward)
			{
				sourceCamera = GetComponent<Camera>();
				sourceCamera.depthTextureMode |= DepthTextureMode.Depth;
				sourceCamera.depthTextureMode |= DepthTextureMode.DepthNormals;
				// A white clear makes pixels with no geometry read 1 in the single-channel float
				// map. The normals pass below clears to transparent black instead.
				replacementCamera.backgroundColor = new Color(1f, 1f, 1f, 1f);
				RenderTexture reflectionMap = RenderTexture.GetTemporary(Screen.width, Screen.height, 24, RenderTextureFormat.RFloat);
				reflectionMap.filterMode = FilterMode.Point;
				replacementCamera.targetTexture = reflectionMap;
				replacementCamera.RenderWithShader(this.replacementShader, string.Empty);
				reflectionMap.SetGlobalShaderProperty("_CandelaReflectionMap");
				RenderTexture.ReleaseTemporary(reflectionMap);
				replacementCamera.backgroundColor = new Color(0f, 0f, 0f, 0f);
				RenderTexture normalMap = RenderTexture.GetTemporary(Screen.width, Screen.height, 24, RenderTextureFormat.ARGBFloat);
				replacementCamera.targetTexture = normalMap;
				replacementCamera.RenderWithShader(this.normalShader, string.Empty);
				normalMap.SetGlobalShaderProperty("_CandelaReflectedReflectionNormals");
				RenderTexture.ReleaseTemporary(normalMap);
			}
		}
	}

	private void OnDisable()
	{
		Object.DestroyImmediate(replacementCamera.gameObject);
		DestroyMaterial(rayTraceMaterial);
		DestroyMaterial(applyMaterial);
		DestroyMaterial(blurMaterial);
		Object.DestroyImmediate(reflectionTexture);
		reflectionTexture = null;
		Object.DestroyImmediate(blurredReflectionTexture);
		blurredReflectionTexture = null;
	}

	/// <summary>
	/// ImageEffectOpaque makes this run after opaque geometry and before transparent objects, so
	/// the source holds opaque surfaces only.
	/// </summary>
	[ImageEffectOpaque]
	private void OnRenderImage(RenderTexture source, RenderTexture destination)
	{
		int width = ReflectionWidth;
		int height = ReflectionHeight;
		RenderTextureFormat format = RenderTextureFormat.ARGB32;
		// HDR switches both reflection textures to half-float ARGB, so values above 1 survive;
		// otherwise they use 8-bit ARGB32.
		if (UseHdr)
		{
			format = RenderTextureFormat.ARGBHalf;
		}
		// Rebuilt only when missing or resized, so a steady size reuses the same textures every
		// frame. Mips with trilinear filtering give each texture a blendable mip chain.
		if (reflectionTexture == null || reflectionTexture.width != width || reflectionTexture.height != height)
		{
			Object.DestroyImmediate(reflectionTexture);
			reflectionTexture = new RenderTexture(width, height, 0, format);
			reflectionTexture.hideFlags = HideFlags.HideAndDontSave;
			reflectionTexture.isPowerOfTwo = true;
			reflectionTexture.useMipMap = true;
			reflectionTexture.generateMips = true;
			reflectionTexture.filterMode = FilterMode.Trilinear;
		}
		if (blurredReflectionTexture == null || blurredReflectionTexture.width != width || blurredReflectionTexture.height != height)
		{
			Object.DestroyImmediate(blurredReflectionTexture);
			blurredReflectionTexture = new RenderTexture(width, height, 0, format);
			blurredReflectionTexture.hideFlags = HideFlags.HideAndDontSave;
			blurredReflectionTexture.isPowerOfTwo = true;
			blurredReflectionTexture.useMipMap = true;
			blurredReflectionTexture.generateMips = true;
			blurredReflectionTexture.filterMode = FilterMode.Trilinear;
		}
		// Each field is copied to the property named in its call, and the names often differ; for
		// example, Roughness becomes _MaxRoughness and Opacity becomes _EdgeFade.
		applyMaterial.SetFloat("_FlareResolution", width);
		rayTraceMaterial.SetFloat("_MaxDistance", MaxDistance);
		rayTraceMaterial.SetFloat("_Thickness", Falloff);
		rayTraceMaterial.SetFloat("_Linesamples", MaxSteps);
		rayTraceMaterial.SetFloat("_Reflectionsamples", BinarySearchSteps);
		rayTraceMaterial.SetFloat("_EdgeFade", Opacity);
		rayTraceMaterial.SetFloat("_EdgeFadeStart", EdgeFade);
		applyMaterial.SetFloat("_EdgeFadeStart", EdgeFade);
		applyMaterial.SetFloat("_MaxRoughness", Roughness);
		applyMaterial.SetFloat("_ReflectionBlur", Thickness);
		Matrix4x4 projectionMatrix = GetComponent<Camera>().projectionMatrix;
		bool isDirect3D = SystemInfo.graphicsDeviceVersion.IndexOf("Direct3D") > -1;
		// Direct3D clip depth runs from 0 to w rather than from -w to w, so row 2 becomes the
		// average of rows 2 and 3. A near-plane point with z=-w maps to (-w+w)/2=0, and a
		// far-plane point with z=w maps to w.
		if (isDirect3D)
		{
			for (int i = 0; i < 4; i++)
			{
				projectionMatrix[2, i] = projectionMatrix[2, i] * 0.5f + projectionMatrix[3, i] * 0.5f;
			}
		}
		// The inverse of projection times view maps clip-space positions back to world space. It
		// is set globally and also on the apply material.
		Matrix4x4 inverseViewProjection = (projectionMatrix * GetComponent<Camera>().worldToCameraMatrix).inverse;
		Shader.SetGlobalMatrix("_InverseTransformMatrixCNR", inverseViewProjection);
		Shader.SetGlobalFloat("_RayStepSize", BlurRadius);
		Shader.SetGlobalFloat("_DistanceFog", Bias);
		Shader.SetGlobalFloat("_FogFalloff", FresnelPower);
		Shader.SetGlobalFloat("_Jitter", Intensity);
		// Set to 1 only when MSAA is on and the camera renders Forward; otherwise 0.
		Shader.SetGlobalFloat("_HalfResTrace", (QualitySettings.antiAliasing > 0 && GetComponent<Camera>().renderingPath == RenderingPath.Forward) ? 1f : 0f);
		rayTraceMaterial.SetMatrix("_InvProjectionMatrix", projectionMatrix);
		rayTraceMaterial.SetMatrix("_InverseProjectionMatrix", projectionMatrix.inverse);
		rayTraceMaterial.SetMatrix("_TransInvCamTransMatrix", GetComponent<Camera>().worldToCameraMatrix.inverse.transpose);
		rayTraceMaterial.SetMatrix("_TransCamMatrix", GetComponent<Camera>().cameraToWorldMatrix);
		applyMaterial.SetMatrix("_TransCamMatrix", GetComponent<Camera>().cameraToWorldMatrix);
		applyMaterial.SetMatrix("_InverseTransformMatrixCNR", inverseViewProjection);
		float regularity = (!UseMotionVectors) ? 0f : 1f;
		rayTraceMaterial.SetFloat("_Regularity", regularity);
		Vector4 brdfBias = default(Vector4);
		brdfBias.x = RangeStart;
		brdfBias.y = ScreenEdgeFade;
		brdfBias.z = RangeEnd;
		brdfBias.w = Jitter;
		applyMaterial.SetVector("_BRDFBias", brdfBias);
		applyMaterial.SetFloat("_WorldBlurRadius", NoiseStrength);
		applyMaterial.SetTexture("_Cube", NoiseTexture);
		applyMaterial.SetFloat("_Intensity", SpecularStrength);
		applyMaterial.SetFloat("_Dither", Brightness);
		// At most one of these flags becomes 1: _GBuffer for Forward, _Forward for
		// DeferredLighting, _Deferred for DeferredShading. Any other path leaves all three at 0.
		float gBuffer = 0f;
		float forward = 0f;
		float deferred = 0f;
		if (GetComponent<Camera>().renderingPath == RenderingPath.Forward)
		{
			gBuffer = 1f;
		}
		applyMaterial.SetFloat("_GBuffer", gBuffer);
		rayTraceMaterial.SetFloat("_GBuffer", gBuffer);
		if (GetComponent<Camera>().renderingPath == RenderingPath.DeferredLighting)
		{
			forward = 1f;
		}
		applyMaterial.SetFloat("_Forward", forward);
		rayTraceMaterial.SetFloat("_Forward", forward);
		if (GetComponent<Camera>().renderingPath == RenderingPath.DeferredShading)
		{
			deferred = 1f;
		}
		applyMaterial.SetFloat("_Deferred", deferred);
		rayTraceMaterial.SetFloat("_Deferred", deferred);
		// Pass 0 traces into reflectionTexture, and the blur reads that into
		// blurredReflectionTexture. The blurred texture is bound before the last blit composites
		// it over the source into destination.
		Graphics.Blit(source, reflectionTexture, rayTraceMaterial, 0);
		Graphics.Blit(reflectionTexture, blurredReflectionTexture, blurMaterial);
		applyMaterial.SetTexture("_ReflectionTexture0", blurredReflectionTexture);
		Graphics.Blit(source, destination, applyMaterial);
	}
}
