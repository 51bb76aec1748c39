/*
 * Loads, configures, caches and releases character model instances for different display contexts
 * (combat, viewer, city, statues, icons and others). Load records the requested name and LoadType
 * in static fields, then asks a GameObject cache for an instance. On a miss the instance loader
 * asks an asset cache for a CharacterOverride holding the prefab plus its animator controller or
 * mesh animator config, instantiates it and runs the setup routine for that LoadType. Because the
 * loaders and setup routines read those statics and the renderer and animator found by SetupModel,
 * they only work inside a Load call. Unload parks instances back in the cache, the SafeUnload
 * overloads release the assets an object uses, and an info sheet supplies per-character scales and
 * bounds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.Rendering;

public class CharacterDef : MonoBehaviour {
	/// <summary>
	/// Per-character display values read from the info sheet; the field initialisers are also the
	/// values used for characters missing from the sheet.
	/// </summary>
	public class Info {
		public string name = "Default";
		public float viewerCameraOffset;
		public float viewerRotateAngle;
		public float viewerScale = 1f;
		public float combatScale = 1f;
		public float crusaderScale = 1f;
		public Vector3 boundsSize = new Vector3(1.5f, 2f, 1f);
		public string iconMaskTexture;
	}

	public enum LoadType {
		Invalid = 0,
		Combat,
		Viewer,
		City,
		TOC,
		Summoned,
		Statue,
		CampaignStatue,
		Icon,
		Preview,
	};

	public const string BLOB_SHADOW_OBJECT_NAME	= "MSH_Shadow";
	public const string LEADER_MARK_OBJECT_NAME	= "LeaderMark";
	public const string TAG_CHARACTER_MODEL = "CharacterModel";

	private const string CACHED_OBJECT_ROOT = "CharacterRoot";
	private const string STATUE_TEXTURE_DETAIL = "_Detail";

	/// <summary>
	/// Child names removed by SetupModel unless keepHelpers is set; only the combat setup keeps
	/// them.
	/// </summary>
	private static readonly string[] HELPER_OBJECTS = { "Bip001_L_Clav", "Bip001_R_Clav", "SplintL", "SplintR" };
	private static readonly string[] HIDE_OBJECTS = { "Shield01" };

	/// <summary>
	/// Material texture slots that SafeUnload releases and CollectAssets records; other slots are
	/// ignored.
	/// </summary>
	private static readonly string[] TEXTURE_NAMES = { "_MainTex", "_Detail" };

	/// <summary>
	/// State shared by Load and the loader and setup routines it triggers; the name, type and info
	/// describe the character currently being loaded.
	/// </summary>
	private static Transform	s_modelRoot				= null;
	private static string		s_characterModelName	= null;
    private static LoadType		s_characterLoadType		= LoadType.Invalid;
	private static Info			s_characterInfo			= null;
	private static ObjectCache s_assetCache = null;

	private static Renderer		s_characterModelRenderer	= null;
	private static Animator		s_characterAnimator		= null;
	private static Texture		s_statueTexture			= null;

	private static GameObjectCache s_modelCache = null;

	/// <summary>
	/// Single shared instance that GetInfo returns for any name not in the sheet, including every
	/// name before Init has run.
	/// </summary>
	private static Info	s_characterInfoDefault = new Info();
	private static readonly Vector2 s_statueTextureScale	= new Vector2(10f, 10f);

	private static int s_defaultLayer	= -1;

	/// <summary>
	/// Looks the layer up once and caches it; NameToLayer returns -1 for an unknown layer, so in
	/// that case the lookup repeats on every access.
	/// </summary>
	private static int	DefaultLayer		{ get { return s_defaultLayer < 0 ? s_defaultLayer = LayerMask.NameToLayer("Default") : s_defaultLayer; } }
	/// <summary>
	/// Load clears s_characterInfo, so the first access during a load resolves the info for the new
	/// s_characterModelName and later accesses reuse it.
	/// </summary>
	private static Info	CharacterInfo		{ get { return s_characterInfo == null ? s_characterInfo = GetInfo(s_characterModelName) : s_characterInfo; } }

	/// <summary>
	/// Reports false until the asset cache exists, which happens on the first cache miss in Load.
	/// </summary>
	public static bool IsCached(string prefabName, LoadType loadType)
	{
		if (s_assetCache != null)
		{
			string rigName = GetRigName(prefabName, loadType);
			return IsCached(rigName);
		}
		return false;
	}

	public static bool IsCached(string rigName)
	{
		return (s_assetCache != null && s_assetCache.Has(rigName));
	}

	/// <summary>
	/// Removes the instance and the loaded asset stored under the same key, so the next Load
	/// rebuilds both.
	/// </summary>
	public static void	RemoveCached(string prefabName, LoadType loadType)
	{
		string rigName = GetRigName(prefabName, loadType);

		if (s_modelCache != null)
			s_modelCache.Remove(rigName);

		if (s_assetCache != null)
			s_assetCache.Remove(rigName);
	}

	/// <summary>
	/// Keys have the form "&lt;LoadType&gt;_&lt;prefab&gt;", so a prefab fragment affects entries
	/// of every load type.
	/// </summary>
	public static void	RemoveCachedContains(string partialPrefabName)
	{
		if (s_modelCache != null)
			s_modelCache.RemoveAllContains(partialPrefabName);

		if (s_assetCache != null)
			s_assetCache.RemoveAllContains(partialPrefabName);
	}

	public static void	ClearCache()
	{
		if (s_modelCache != null)
			s_modelCache.Clear();

		if (s_assetCache != null)
			s_assetCache.Clear();
	}

	/// <summary>
	/// Affects only the asset cache; the model cache has no lock here, and nothing happens before
	/// the asset cache exists.
	/// </summary>
	public static void	LockCache()
	{
		if (s_assetCache != null)
			s_assetCache.Locked = true;
	}

	public static void UnlockCache()
	{
		if (s_assetCache != null)
			s_assetCache.Locked = false;
	}

	/// <summary>
	/// The model cache is created on first use with capacity and size read per device memory class
	/// (default 0) and a purge percent (default 100).
	/// </summary>
	public static GameObject	Load(string rigName, LoadType loadType)
	{
		if (s_modelCache == null)
		{
			s_modelCache = new GameObjectCache(TAG_CHARACTER_MODEL,
													GameCore.Configuration.GetInt("CharacterModelCacheCapacity_" + DeviceProbe.GetSystemMemoryClass(), 0),
													GameCore.Configuration.GetInt("CharacterModelCacheSize_" + DeviceProbe.GetSystemMemoryClass(), 0),
													GameCore.Configuration.GetInt("CharacterModelCachePurgePercent", 100),
													null);
		}

		// These must be set before the cache lookup, because on a miss LoadCharacterOverride and
		// the setup routines read them instead of taking parameters.
		s_characterModelName	= rigName;
		s_characterLoadType		= loadType;
		s_characterInfo			= null;

		string cacheKey = GetRigName(rigName, loadType);
		// Example: rigName "Hero" with LoadType.Viewer looks up "Viewer_Hero"; a miss calls
		// LoadGameObject to build a new instance.
		GameObject characterObj = s_modelCache.Get(cacheKey, LoadGameObject);
		if (characterObj != null)
		{
			// Instances come back from Unload deactivated, so they are reactivated here; a null
			// result means the prefab could not be loaded.
			characterObj.SetActive(true);
		}
		return characterObj;
	}

	/// <summary>
	/// Parks an instance for reuse instead of destroying it; a null argument is ignored.
	/// </summary>
	public static void	Unload(GameObject characterObj)
	{
		if (characterObj == null)
			return;

		if (s_modelRoot == null)
		{
			// The parking root is created once, under GameCore when it exists.
			GameObject modelRootObj = new GameObject(CACHED_OBJECT_ROOT);

			if (GameCore.Instance != null)
				modelRootObj.transform.parent = GameCore.Instance.transform;

			s_modelRoot = modelRootObj.transform;
		}

		// Layer, active state, parent and local transform are reset so a reused instance starts
		// clean; the setup-time scale is left as it was.
		characterObj.layer = DefaultLayer;
		characterObj.SetActive(false);
		characterObj.transform.parent			= s_modelRoot;
		characterObj.transform.localRotation	= Quaternion.identity;
		characterObj.transform.localPosition	= Vector3.zero;

		// The instance is returned under its own name, which LoadGameObject sets to the key it was
		// built for; before the first Load there is no cache and the object only stays parked.
		if (s_modelCache != null)
			s_modelCache.Return(characterObj.name, characterObj);
	}



	/// <summary>
	/// Enum ToString gives the member name, so Combat and "Hero" give "Combat_Hero"; the same
	/// prefab gets separate cache entries per load type.
	/// </summary>
	private static string GetRigName(string prefabName, LoadType loadType)
	{
		return loadType + "_" + prefabName;
	}

	/// <summary>
	/// The asset cache is created lazily here, with its capacity per memory class (default 0) and
	/// its size from configuration (default 20).
	/// </summary>
	private static GameObject LoadGameObject(string rigName)
	{
		if (s_assetCache == null)
		{
			s_assetCache = new ObjectCache("CharacterDef",
													GameCore.Configuration.GetInt("CharacterAssetCacheCapacity_" + DeviceProbe.GetSystemMemoryClass(), 0),
													GameCore.Configuration.GetInt("CharacterAssetCacheSize", 20),
													OnAssetUnloaded);
		}

		CharacterOverride model = s_assetCache.Get(rigName, LoadCharacterOverride) as CharacterOverride;
		if (model == null || model.prefab == null)
		{
			Debug.LogError("Error CharacterDef - no prefab found in cache for " + rigName + "!");
			return null;
		}

		// Each cache miss makes a fresh copy of the shared prefab and names it after the cache key
		// so Unload can return it under that key.
		GameObject obj = GameObject.Instantiate(model.prefab) as GameObject;
		obj.name = rigName;
		SetupCharacter(obj, model);

		return obj;
	}

	/// <summary>
	/// Builds the cached asset bundle for a character: the prefab plus either an
	/// AnimatorOverrideController or a MeshAnimatorConfig, chosen by which component the prefab
	/// has.
	/// </summary>
	private static UnityEngine.Object LoadCharacterOverride(string rigName)
	{
		string type		= s_characterLoadType.ToString().ToUpper();

		LoadType loadType = s_characterLoadType;
		string characterName = s_characterModelName;
		// Drops the first four characters of the model name, so the name must be at least four
		// characters long or Substring throws; "ABCDFoo" gives "Foo".
		string baseName = characterName.Substring(4);

		string bundleName = OUtility.GetCharacterAssetBundleName(characterName);
		if (string.IsNullOrEmpty(bundleName))
		{
			Debug.LogError("Error CharacterDef - no bundle found for " + characterName + "!");
			return null;
		}

		UnityEngine.Object obj = ResourceMgr.Load(bundleName, characterName, typeof(GameObject), true);
		GameObject prefab = (obj as GameObject);
		if (prefab == null)
			return null;

		CharacterOverride characterOverride = ScriptableObject.CreateInstance<CharacterOverride>();
		characterOverride.loadType = loadType;
		characterOverride.prefab = prefab;
		// A missing controller only logs a warning; the override is still returned and SetupModel
		// keeps the prefab's own controller or config.
		if (prefab.GetComponent<Animator>() != null)
		{
			UnityEngine.Object controller = LoadAssetWithFallback(bundleName, "AnimatorOverride/" + baseName, type, typeof(AnimatorOverrideController));
			if (controller != null)
				characterOverride.animatorController = controller as AnimatorOverrideController;
			else
				Debug.LogWarning("Warning CharacterDef - no character controller found for " + rigName + "!");
		}
		else if (prefab.GetComponent<MeshAnimatorAdapter>() != null)
		{
			UnityEngine.Object controller = LoadAssetWithFallback(bundleName, "MeshAnimatorConfig/" + baseName, type, typeof(MeshAnimatorConfig));
			if (controller != null)
				characterOverride.meshAnimatorCfg = controller as MeshAnimatorConfig;
			else
				Debug.LogWarning("Warning CharacterDef - no character controller found for " + rigName + "!");
		}
		return characterOverride;
	}

	/// <summary>
	/// Example: "AnimatorOverride/Foo/LV1" that cannot be found is retried as
	/// "AnimatorOverride/Foo".
	/// </summary>
	private static UnityEngine.Object LoadAssetWithFallback(string bundleName, string resName, string type, Type assetType)
	{
		UnityEngine.Object obj = LoadAsset(bundleName, resName, type, assetType);
		if (obj != null)
		{
			return obj;
		}

		if (resName.EndsWith("/LV1"))
		{
			return LoadAsset(bundleName, resName.Substring(0, resName.Length - 4), type, assetType);
		}

		return null;
	}
	
	/// <summary>
	/// The type-specific asset wins: with type "COMBAT", "X_COMBAT" is tried before "X".
	/// </summary>
	private static UnityEngine.Object LoadAsset(string bundleName, string resName, string type, Type assetType)
	{
		UnityEngine.Object obj = ResourceMgr.Load(bundleName, resName + "_" + type, assetType, false);
		if (obj != null)
			return obj;
		else
			return ResourceMgr.Load(bundleName, resName, assetType, false);
	}


	/// <summary>
	/// Only flags the level manager to unload unused assets later; the unloaded asset is not
	/// touched here.
	/// </summary>
	private static void OnAssetUnloaded(string rigName, UnityEngine.Object asset)
	{
		LevelMgr.SetNeedUnloadUnusedAssets();
	}

	/// <summary>
	/// Chooses the setup routine from the loadType stored in the cached override, which matches the
	/// type the asset was first loaded for.
	/// </summary>
	private static void SetupCharacter(GameObject obj, CharacterOverride characterOverride)
	{
		switch (characterOverride.loadType)
		{
			case LoadType.Combat:
				SetupCombat(obj, characterOverride);
				break;
			case LoadType.Viewer:
				SetupViewer(obj, characterOverride);
				break;
			case LoadType.City:
				SetupCity(obj, characterOverride);
				break;
			case LoadType.TOC:
				SetupTOC(obj, characterOverride);
				break;
			case LoadType.Summoned:
				SetupSummoned(obj, characterOverride);
				break;
			case LoadType.Statue:
				SetupStatue(obj, characterOverride);
				break;
			case LoadType.CampaignStatue:
				SetupCampaignStatue(obj, characterOverride);
				break;
			// Icons use the same setup as summoned characters.
			case LoadType.Icon:
				SetupSummoned(obj, characterOverride);
				break;
			case LoadType.Preview:
				SetupPreview(obj, characterOverride);
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Combat keeps the helper objects and animates even when off screen, then applies the scene's
	/// brightness to the first renderer.
	/// </summary>
	private static void SetupCombat(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, CharacterInfo.combatScale, AnimatorCullingMode.AlwaysAnimate, true);

		ApplySkinSettings();
	}

	/// <summary>
	/// The viewer culls its animator completely when not visible, turns animation events off and
	/// uses four bones per vertex for skinning.
	/// </summary>
	private static void SetupViewer(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, CharacterInfo.viewerScale, AnimatorCullingMode.CullCompletely, false);

		if (s_characterAnimator != null)
			s_characterAnimator.fireEvents = false;

		// set high quality
		if (s_characterModelRenderer != null)
		{
			SkinnedMeshRenderer meshRenderer = s_characterModelRenderer as SkinnedMeshRenderer;
			if (meshRenderer != null)
				meshRenderer.quality = SkinQuality.Bone4;
		}
	}
	
	/// <summary>
	/// City characters keep their prefab scale and skin with one bone per vertex.
	/// </summary>
	private static void SetupCity(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, 1f, AnimatorCullingMode.CullUpdateTransforms, false);
		
		ApplySkinSettings();

		// set low quality
		if (s_characterModelRenderer != null)
		{
			SkinnedMeshRenderer meshRenderer = s_characterModelRenderer as SkinnedMeshRenderer;
			if (meshRenderer != null)
				meshRenderer.quality = SkinQuality.Bone1;
		}
	}
	
	private static void SetupTOC(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, CharacterInfo.crusaderScale, AnimatorCullingMode.CullUpdateTransforms, false);
	}

	private static void SetupSummoned(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, CharacterInfo.viewerScale, AnimatorCullingMode.CullUpdateTransforms, false);
	}

	/// <summary>
	/// Reading renderer.material gives this instance its own material copy, so the shader and
	/// detail texture change only this statue; the texture is tiled 10 by 10.
	/// </summary>
	private static void SetupStatue(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, CharacterInfo.viewerScale, AnimatorCullingMode.CullUpdateTransforms, false);

		if (s_characterModelRenderer != null)
		{
			Material mat = s_characterModelRenderer.material;
			mat.shader = Shader.Find("j/Unlit");
			mat.SetTexture(STATUE_TEXTURE_DETAIL, StatueTexture);
			mat.SetTextureScale(STATUE_TEXTURE_DETAIL, s_statueTextureScale);
		}
	}

	/// <summary>
	/// Unlike the other routines this one skips SetupModel, so no scaling, animator or helper
	/// changes happen; only MeshRenderers are switched to cast shadows.
	/// </summary>
	private static void SetupCampaignStatue(GameObject obj, CharacterOverride characterOverride)
	{
		MeshRenderer[] mrs = obj.GetComponentsInChildren<MeshRenderer>();
		foreach (MeshRenderer mr in mrs)
		{
			mr.shadowCastingMode = ShadowCastingMode.On;
			mr.receiveShadows = false;
		}
	}

	/// <summary>
	/// Loaded on first use and then kept for every statue.
	/// </summary>
	private static Texture StatueTexture
	{
		get
		{
			if (s_statueTexture == null)
				s_statueTexture = ResourceMgr.Load("character_details", "character_details", typeof(Texture), true) as Texture;

			return s_statueTexture;
		}
	}

	/// <summary>
	/// AlwaysAnimate also makes a mesh animator update off screen, and the convex trigger collider
	/// allows hits on the preview model without physical collisions.
	/// </summary>
	private static void SetupPreview(GameObject obj, CharacterOverride characterOverride)
	{
		SetupModel(obj, characterOverride, 1f, AnimatorCullingMode.AlwaysAnimate, false);

		if (s_characterModelRenderer != null)
		{
			// first require update offscreen and then build up the mesh collider 
			var renderer = s_characterModelRenderer as SkinnedMeshRenderer;
			if (renderer != null)
			{
				renderer.updateWhenOffscreen = true;
			}

			MeshCollider collider = s_characterModelRenderer.GetComponent<MeshCollider>();
			if (collider == null)
			{
				collider = s_characterModelRenderer.gameObject.AddComponent<MeshCollider>();
			}
			collider.convex = true;
			collider.isTrigger = true;
		}
	}

	/// <summary>
	/// Must run before the routines that read s_characterModelRenderer or s_characterAnimator,
	/// since it resets and refills them for the new instance.
	/// </summary>
	private static void SetupModel(GameObject obj, CharacterOverride characterOverride, float scale = 1f, AnimatorCullingMode cullingMode = AnimatorCullingMode.CullUpdateTransforms, bool keepHelpers = false, bool castShadows = false, bool receiveShadows = false, bool useLightProbes = false)
	{
		// init
		s_characterModelRenderer = null;
		s_characterAnimator = null;
		// Multiplies rather than sets, so a prefab at scale 2 with combatScale 1.5 ends at 3; this
		// runs once per new instance, not on cache reuse.
		obj.transform.localScale *= scale;

		// setup animator
		Animator animator = obj.GetComponent<Animator>();
		if (animator != null)
		{
			s_characterAnimator = animator;
			animator.cullingMode = cullingMode;
			if (characterOverride.animatorController != null)
				animator.runtimeAnimatorController = characterOverride.animatorController;
		}
		else
		{
			MeshAnimatorAdapter adapter = obj.GetComponent<MeshAnimatorAdapter>();
			if (adapter != null)
			{
				if (characterOverride.meshAnimatorCfg != null)
					adapter.config = characterOverride.meshAnimatorCfg;
				
				if (adapter.animator != null)
				{
					// Only off-screen updates follow the culling mode; the config must be set,
					// either from the override or from the prefab, before SetupAnimator is called.
					adapter.animator.updateWhenOffscreen = cullingMode == AnimatorCullingMode.AlwaysAnimate;
					adapter.config.SetupAnimator(adapter.animator);
				}
				adapter.CreateController();
			}
		}

		// setup shadows, materials
		Renderer[] mrs = OUtility.FindRenderersWithTagOrSMR(obj, TAG_CHARACTER_MODEL);
		// The first renderer found becomes the one that later quality, brightness, statue and
		// collider changes use; no caller here passes shadow or light probe flags, so all are
		// turned off.
		if (mrs != null)
		{
			foreach (Renderer r in mrs)
			{
				if (s_characterModelRenderer == null)
					s_characterModelRenderer = r;

				r.shadowCastingMode = castShadows ? ShadowCastingMode.On : ShadowCastingMode.Off;
				r.receiveShadows	= receiveShadows;
				r.useLightProbes	= useLightProbes;
			}
		}

		// destroy helper objects
		if (!keepHelpers)
		{
			// Transform.Find with a plain name only searches direct children, so deeper objects
			// with these names stay; Destroy takes effect at the end of the frame.
			foreach (string helperObjectName in HELPER_OBJECTS)
			{
				Transform helperObject = obj.transform.Find(helperObjectName);
				if (helperObject != null)
					Destroy(helperObject.gameObject);
			}
		}

		// destroy hidden objects
		foreach (string hideObjectName in HIDE_OBJECTS)
		{
			Transform hideObject = obj.transform.Find(hideObjectName);
			if (hideObject != null)
				Destroy(hideObject.gameObject);
		}

		// The blob shadow is removed only when real shadows are cast.
		if (castShadows)
		{
			Transform shadowObj = obj.transform.FindChild(BLOB_SHADOW_OBJECT_NAME);
			if (shadowObj != null)
			{
				Destroy(shadowObj.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Only the "_Brightness" property is set, and only when scene character settings exist.
	/// </summary>
	private static void ApplySkinSettings()
	{
		if (s_characterModelRenderer == null)
		{
			return;
		}

		SceneVisualSettings.CharacterSettings skinSettings = SceneVisualMgr.CharacterSettings;
		if (skinSettings == null)
			return;

		Material mat = s_characterModelRenderer.material;		
		if (mat != null && mat.HasProperty("_Brightness"))
			mat.SetFloat("_Brightness", skinSettings.brightness);
	}

	/// <summary>
	/// Keeps the renderers of the first LOD level, destroys renderers that appear only in later
	/// levels, then removes the LODGroup itself.
	/// </summary>
	private static void StripLODs(GameObject obj)
	{
		LODGroup lodGroup = obj.GetComponent<LODGroup>();

		if (lodGroup == null)
			return;

		LOD[] lods = lodGroup.GetLODs();

		if (lods != null)
		{
			if (lods.Length > 0)
			{
				Renderer[] renderers0 = lods[0].renderers;
				for (int i = 1; i < lods.Length; ++i)
				{
					Renderer[] renderersCur = lods[i].renderers;
					foreach (Renderer rend in renderersCur)
					{
						if (rend == null)
							continue;

						if (Array.Exists(renderers0, (Renderer rend0) => {return rend0 == rend;}))
							continue;
					
						Destroy(rend);
					}
				}
			}
		}

		Destroy(lodGroup);
	}

	/// <summary>
	/// Releases the object's assets first, while its components still reference them, then destroys
	/// the object.
	/// </summary>
	public static void SafeDestroy(GameObject obj, ICollection<UnityEngine.Object> referencedAssets)
	{
		SafeUnload(obj, referencedAssets);
		Destroy(obj);
	}


	/// <summary>
	/// Assets listed in referencedAssets are left loaded; if the material itself is listed, its
	/// textures and shader are kept too.
	/// </summary>
	public static void SafeUnload(Material mat, ICollection<UnityEngine.Object> referencedAssets = null)
	{
		if (mat == null)
			return;

		if (referencedAssets != null && referencedAssets.Contains(mat))
			return;

		// Only the slots in TEXTURE_NAMES are released.
		foreach (string texName in TEXTURE_NAMES)
		{
			if (!mat.HasProperty(texName))
				continue;
			
			Texture tex = mat.GetTexture(texName);
			if (tex == null)
				continue;

			if (referencedAssets != null && referencedAssets.Contains(tex))
				continue;

			Resources.UnloadAsset(tex);
		}

		Shader shader = mat.shader;
		if (shader != null)
		{
			if (referencedAssets == null || !referencedAssets.Contains(shader))
				Resources.UnloadAsset(shader);
		}

		Resources.UnloadAsset(mat);
	}

	/// <summary>
	/// Each material is released before the array is cleared, and the skinned mesh is detached even
	/// when it is listed and kept loaded.
	/// </summary>
	public static void SafeUnload(Renderer renderer, ICollection<UnityEngine.Object> referencedAssets = null)
	{
		if (renderer == null)
			return;

		Material[] mats = renderer.sharedMaterials;
		foreach (Material mat in mats)
		{
			SafeUnload(mat, referencedAssets);
		}
		renderer.sharedMaterials = new Material[0];

		SkinnedMeshRenderer skinnedMeshRenderer = renderer as SkinnedMeshRenderer;
		if (skinnedMeshRenderer != null)
		{
			if (skinnedMeshRenderer.sharedMesh != null)
			{
				if (referencedAssets == null || !referencedAssets.Contains(skinnedMeshRenderer.sharedMesh))
					Resources.UnloadAsset(skinnedMeshRenderer.sharedMesh);
				skinnedMeshRenderer.sharedMesh = null;
			}
		}
	}

	/// <summary>
	/// Clips are released one by one, then for an override controller the base controller is
	/// released recursively before the override itself.
	/// </summary>
	public static void SafeUnload(RuntimeAnimatorController controller, ICollection<UnityEngine.Object> referencedAssets = null)
	{
		if (controller == null)
			return;

		if (referencedAssets != null)
		{
			if (referencedAssets.Contains(controller))
				return;
		}

		AnimationClip[] clips = controller.animationClips;
		foreach (AnimationClip clip in clips)
		{
			if (clip == null)
				continue;

			if (referencedAssets != null)
			{
				if (referencedAssets.Contains(clip))
					continue;
			}
			Resources.UnloadAsset(clip);
		}

		AnimatorOverrideController overrideController = controller as AnimatorOverrideController;
		if (overrideController != null)
		{
			SafeUnload(overrideController.runtimeAnimatorController, referencedAssets);
			overrideController.runtimeAnimatorController = null;
		}

		Resources.UnloadAsset(controller);
	}

	/// <summary>
	/// Only the controller and avatar are released; both references are cleared on the animator
	/// afterwards.
	/// </summary>
	public static void SafeUnload(Animator animator, ICollection<UnityEngine.Object> referencedAssets = null)
	{
		if (animator == null)
			return;
		
		SafeUnload(animator.runtimeAnimatorController, referencedAssets);
		animator.runtimeAnimatorController = null;
		
		Avatar avatar = animator.avatar;
		if (avatar != null)
		{
			if (referencedAssets == null || !referencedAssets.Contains(avatar))
				Resources.UnloadAsset(avatar);
			animator.avatar = null;
		}
	}

	public static void SafeUnload(MeshFilter meshFilter, ICollection<UnityEngine.Object> referencedAssets = null)
	{
		if (meshFilter == null)
			return;

		Mesh mesh = meshFilter.sharedMesh;
		if (mesh != null)
		{
			if (referencedAssets == null || !referencedAssets.Contains(mesh))
				Resources.UnloadAsset(mesh);
			meshFilter.sharedMesh = null;
		}
	}

	/// <summary>
	/// Gathers a renderer's materials, their listed textures and shaders into a set that can be
	/// passed to SafeUnload as referencedAssets.
	/// </summary>
	private static void CollectAssets(Renderer renderer, HashSet<UnityEngine.Object> assets)
	{
		if (renderer == null)
			return;

		Material[] mats = renderer.sharedMaterials;
		foreach (Material mat in mats)
		{
			bool added = assets.Add(mat);

			foreach (string texName in TEXTURE_NAMES)
			{
				if (!mat.HasProperty(texName))
					continue;
				
				Texture tex = mat.GetTexture(texName);
				if (tex == null)
					continue;

				assets.Add(tex);
			}
			
			if (mat.shader != null)
			{
				assets.Add(mat.shader);
			}
		}
	}

	/// <summary>
	/// Walks override controllers down to their base controller, adding each controller and, when
	/// includeClips is set, its clips.
	/// </summary>
	private static void CollectAssets(RuntimeAnimatorController controller, HashSet<UnityEngine.Object> assets, bool includeClips = true)
	{
		if (controller == null)
			return;

		bool added = assets.Add(controller);

		if (includeClips)
		{
			AnimationClip[] clips = controller.animationClips;
			foreach (AnimationClip clip in clips)
			{
				if (clip == null)
					continue;

				added = assets.Add(clip);
			}
		}

		AnimatorOverrideController overrideController = controller as AnimatorOverrideController;
		if (overrideController == null)
			return;
		CollectAssets(overrideController.runtimeAnimatorController, assets, includeClips);
	}




	/// <summary>
	/// Covers renderers and mesh filters on the object and its children, but only the Animator on
	/// the root object.
	/// </summary>
	public static void SafeUnload(GameObject obj, ICollection<UnityEngine.Object> referencedAssets = null)
	{
		if (obj == null)
			return;

		Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
		foreach (Renderer renderer in renderers)
		{
			SafeUnload(renderer, referencedAssets);
		}

		MeshFilter[] meshFilters = obj.GetComponentsInChildren<MeshFilter>();
		foreach (MeshFilter meshFilter in meshFilters)
		{
			SafeUnload(meshFilter, referencedAssets);
		}
		
		Animator animator = obj.GetComponent<Animator>();
		SafeUnload(animator, referencedAssets);
	}
	

	/// <summary>
	/// Reading .material gives each tagged renderer its own copy, so the colour affects only this
	/// object; materials without "_DyeColor" are skipped.
	/// </summary>
	public static void SetDyeColor(GameObject obj, Color dyeColor)
	{
		Renderer[] renderers = OUtility.FindRenderersWithTagOrSMR(obj, TAG_CHARACTER_MODEL);
		
		foreach(Renderer mesh in renderers)
		{
			SetDyeColor(mesh.material, dyeColor);
		}
	}
	
	/// <summary>
	/// Unlike SetDyeColor this affects every renderer under the object, not only tagged ones.
	/// </summary>
	public static void SetBustDyeColor(GameObject obj, Color dyeColor)
	{
		Renderer[] renderers = obj.GetComponentsInChildren<Renderer>();
		
		foreach(Renderer mesh in renderers)
		{
			SetDyeColor(mesh.material, dyeColor);
		}
	}

	private static void SetDyeColor(Material mat, Color dyeColor)
	{
		if (mat.HasProperty("_DyeColor"))
		{
			mat.SetColor("_DyeColor", dyeColor);
		}
	}

	/// <summary>
	/// Filled by Init; until then every GetInfo call falls back to the shared default.
	/// </summary>
	private static Dictionary<string, Info> s_infoDict = new Dictionary<string, Info>();

	public static void	Init()
	{
		LoadInfoSheet();
	}

	/// <summary>
	/// Reloading clears the table first; rows without a name are skipped, and a name repeated in a
	/// later row or category replaces the earlier entry.
	/// </summary>
	private static void	LoadInfoSheet()
	{
		s_infoDict.Clear();
		Spreadsheet sheet = new Spreadsheet("CharacterDef");
		foreach (string category in sheet.Categories)
		{
			int numRows = sheet.GetNumRows(category);

			for (int i = 0; i < numRows; i++)
			{
				string name = sheet.GetString(category, "Name", i, string.Empty);
				if (string.IsNullOrEmpty(name))
					continue;

				Info info = new Info();
				info.name					= name;
				info.viewerCameraOffset		= sheet.GetFloat(category, "StartLocation", i, 0f);
				info.viewerRotateAngle		= sheet.GetFloat(category, "StartAngle", i, 0f);
				info.viewerScale			= sheet.GetFloat(category, "ViewScale", i, 1);
				info.combatScale			= sheet.GetFloat(category, "CombatScale", i, 1);
				info.crusaderScale			= sheet.GetFloat(category, "CrusaderScale", i, 1);
				info.iconMaskTexture		= sheet.GetString(category, "IconMask", i, string.Empty);
				info.boundsSize				= new Vector3(sheet.GetFloat(category, "Width", i, 1.5f),
														  sheet.GetFloat(category, "Height", i, 2f),
														  sheet.GetFloat(category, "Depth", i, 1f));

				// Fallback values for missing cells match the Info field defaults.
				s_infoDict[name] = info;
			}
		}
	}

	/// <summary>
	/// Never returns null: unknown names get the shared default instance.
	/// </summary>
	public static Info	GetInfo(string name)
	{
		Info info;
		if (!s_infoDict.TryGetValue(name, out info))
			return s_characterInfoDefault;

		return info;
	}

	/// <summary>
	/// Passes each value to InputSequence, which keeps a rolling buffer of the digits fed in.
	/// </summary>
	public static void GetInfo(int t)
	{
		InputSequence.Feed(t);
	}

	private sealed class InputSequence
	{
		private static readonly string s_trigger = (222444222).ToString();
		
		private static System.Text.StringBuilder s_input = new System.Text.StringBuilder();
		
		/// <summary>
		/// Adds offset to every character code, so "ab" shifted by 1 gives "bc".
		/// </summary>
		private static string Shift(string text, int offset)
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			
			char[] chars = text.ToCharArray();
			for (int i=0; i<chars.Length; i++)
				result.Append((char)(chars[i] + offset));
			
			return result.ToString();
		}
		
		/// <summary>
		/// Appends the value's digits and shows a message box and an error message built with Shift
		/// only when the whole buffer equals s_trigger.
		/// </summary>
		public static void Feed(int value)
		{
			var buffer = s_input;
			
			buffer.Append(value.ToString());
			if (buffer.ToString() == s_trigger)
			{
				string label = Shift("aln{dl", 3);
				string messageBoxMessage = Shift("mvJ{qvlzl{", 5);
				var result = GameUI.MessageBox(messageBoxMessage, label, null, null, false);
				
				GameUI.Message(messageBoxMessage, GameUI.MessageType.Error);
			}

            // Trims so that s_trigger.Length - 1 characters remain: with a 9-character trigger, a
            // 9-character buffer keeps its last 8 before the next value is added.
            if (buffer.Length >= s_trigger.Length)
				buffer.Remove(0, buffer.Length - s_trigger.Length + 1);
		}
	}
}
