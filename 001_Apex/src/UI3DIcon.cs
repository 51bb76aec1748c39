using UnityEngine;

/// <summary>
/// This is for UI icon display a 3-D model portrait when possible, or a 2-D photo when
/// we don't support 3-D model portrait. The 3-D model portrait will show only when loading
/// model finished, so that we don't show any black square, which is the raw texture used
/// by model portrait.
/// </summary>
public class UI3DIcon : MonoBehaviour {
	/// <summary>
	/// Sentinel meaning no cap on the 2D alpha; any real target alpha is expected to be 0 or above.
	/// </summary>
	public const float INVALID_ICON_2D_TARGET_ALPHA = -1.0f;
	private const string USE_3D_ICON_PREF_KEY = "Use3DIcon";
	private const float CROSSFADE_TIME = 0.5f;
	private const string CROSSFADE_TWEENER_NAME = "Crossfade";
	private const string DEFAULT_ICON_MASK_TEXTURE = "portrait_icon_frame_mask";

	public UITexture icon2D = null;

	public UITexture icon3D = null;

	public bool autoChangeTo3D = true;

	private string m_model = null;
	private bool m_playAnimation = true;
	private HeroIconPortraitViewerStage m_stage = null;
	private float m_icon2DTargetAlpha = INVALID_ICON_2D_TARGET_ALPHA;
	private static bool s_use3DIcon;
	private static float s_pixelSizeMultiplier = 0f;

	/// <summary>
	/// Initialize the icon widgets
	/// </summary>
	public void Init(UITexture icon2D, UITexture icon3D, bool autoChangeTo3D = true) {
		this.icon2D = icon2D;
		this.icon3D = icon3D;

		this.autoChangeTo3D = autoChangeTo3D;
	}

	/// <summary>
	/// Set model on icon, so it knows model to be replaced when going to 3D mode
	/// </summary>
	public void SetModel(string model, bool playAnimation = true) {
		m_model = model;
		m_playAnimation = playAnimation;

		if (gameObject.activeInHierarchy) {
			SetupStage();
		}
	}

	/// <summary>
	/// Crossfade from 2D to 3D
	/// </summary>
	public void CrossfadeTo3D() {
		// Clear any 2D cap left by an earlier fade to 2D so the 2D image can fade fully out.
		m_icon2DTargetAlpha = INVALID_ICON_2D_TARGET_ALPHA;
		Crossfade(0f, 1f, "OnCompleteCrossfadeTo3D");
	}

	/// <summary>
	/// Crossfade from 3D to 2D.
	/// </summary>
	/// <param name="targetAlpha">Ending alpha of the 2D image. If this value is smaller than 
	/// current alpha, current alpha will be used since NGUI will set alpha only when alpha 
	/// value changed.
	/// Set this value to INVALID_ICON_2D_TARGET_ALPHA to ignore
	/// </param>
	public void CrossfadeTo2D(float targetAlpha = INVALID_ICON_2D_TARGET_ALPHA) {
		m_icon2DTargetAlpha = targetAlpha;
		Crossfade(1f, 0f, "OnCompleteCrossfadeTo2D");
	}

	private void OnEnable() {
		if (!string.IsNullOrEmpty(m_model)) {
			SetupStage();
		}
	}

	private void OnDisable() {
		// Skip releasing during shutdown, when the shared portrait viewer may already be gone.
		if(GameCore.IsQuiting) {
			return;
		}
		ReleaseStage();
	}

	private void OnDestroy() {
		if (GameCore.IsQuiting) {
			return;
		}
		ReleaseStage();
	}

	private void SetupStage() {
		// Keep a stage already held, so repeated SetModel or enable calls reuse one stage instead
		// of occupying another.
		if (m_stage == null) {
			m_stage = HeroIconPortraitViewer.Instance.OccupyStage(m_model);
		}

		if (m_stage != null) {
			// Set the callback before SetHero so a load that finishes during SetHero still
			// triggers the crossfade.
			m_stage.onLoaded = HandleOnStageLoaded;
			bool loadSuccess;
			m_stage.SetHero(m_model, out loadSuccess);
			m_stage.PlayAnimation = m_playAnimation;
			// The 3D view shows at once only if the model is already loaded; otherwise
			// HandleOnStageLoaded fades it in later.
			bool use3D = loadSuccess && autoChangeTo3D;
			m_stage.Visible = use3D;

			if (loadSuccess) {
				ApplyIconPortraitDef();
			}

			// Looks like we have to check for null first. Unity treat this destroyed object as null. Why?
			if (icon3D != null) {
				icon3D.mainTexture = m_stage.texture;
				NGUITools.SetActive(icon3D.gameObject, use3D);

				// Set up portrait pixel size multiplier
				Vector2 iconScreenSize = UIUtility.CalculateScreenPixelSize(icon3D.transform);
				
				// Render above screen size for sharpness; with the default factor 1.5, an icon
				// 100x80 pixels on screen gets a 150x120 render.
				var pixelSize = iconScreenSize * PixelSizeMultiplier;
				m_stage.SetPixelSize(Mathf.RoundToInt(pixelSize.x), 
				                     Mathf.RoundToInt(pixelSize.y));
			}

			if (icon2D != null) {
				NGUITools.SetActive(icon2D.gameObject, !use3D);
			}

			// Snap alphas to the chosen mode with no tween, so 2D and 3D never both show
			// half-faded here.
			OnUpdateCrossfade(use3D ? 1 : 0);
		}
	}

	private void ReleaseStage() {
		// Drop the texture before the stage goes back to the pool, so this icon does not keep
		// drawing a stage another icon now owns.
		if (icon3D != null) {
			icon3D.mainTexture = null;
		}

		if (m_stage != null) {
			HeroIconPortraitViewer.Instance.FreeStage(m_stage);
			m_stage = null;
		}
	}

	private void ApplyIconPortraitDef() {
		if (m_stage == null) {
			return;
		}

		var model = m_stage.Model;
		if (model == null) {
			return;
		}

		if (icon3D != null) {
			var material = icon3D.material;
			if (material != null) {
				Texture mask;

				// Apply icon mask
				var info = CharacterDef.GetInfo(m_model);
				var iconMaskName = string.IsNullOrEmpty(info.iconMaskTexture) ? DEFAULT_ICON_MASK_TEXTURE : info.iconMaskTexture;

				// Only build a new material when the mask differs, so repeated loads do not
				// allocate a material each time.
				if (material.GetTexture("_Mask") == null ||
				    material.GetTexture("_Mask").name != iconMaskName) {
					mask = UIUtility.GetUITexture(iconMaskName);

					// Change material instance so we don't modify original asset
					var instance = new Material(material);
					instance.SetTexture("_Mask", mask);
					icon3D.material = instance;

				}
			}
		}
	}

	private void HandleOnStageLoaded() {
		ApplyIconPortraitDef();

		if (autoChangeTo3D) {
			CrossfadeTo3D();
		}
	}

	private void Crossfade(float from, float to, string completeCallback) {

		if (icon3D != null) {
			// Start from the current 3D alpha, so a fade that interrupts another continues from
			// where it is rather than jumping.
			from = icon3D.alpha;
		}

		if (from == to) {
			return;
		}

		// Show both sides for the duration of the fade; the complete callback hides the side that
		// ended at zero.
		if (m_stage != null) {
			m_stage.Visible = true;
		}

		if (icon2D != null) {
			NGUITools.SetActive(icon2D.gameObject, true);
		}

		if (icon3D != null) {
			NGUITools.SetActive(icon3D.gameObject, true);
		}

		// Stop any running fade first, or two tweens would fight over the alpha.
		iTween.StopByName(gameObject, CROSSFADE_TWEENER_NAME);

		OnUpdateCrossfade(from);

		// Duration scales with distance left, e.g. a fade from 0.4 to 1 takes 0.6 * 0.5 = 0.3
		// seconds.
		float duration = Mathf.Abs(from - to) * CROSSFADE_TIME;
		iTween.EaseType easeType = to == 1.0f ? iTween.EaseType.easeInOutExpo : iTween.EaseType.linear;
		
		iTween.ValueTo(gameObject, iTween.Hash(
			"name", CROSSFADE_TWEENER_NAME,
			"from", from,
			"to", to,
			"time", duration,
			"easetype", easeType,
			"onupdate", "OnUpdateCrossfade",
			"oncomplete", completeCallback
			));
	}

	private void OnUpdateCrossfade(float val) {
		if (icon2D != null) {
			float target2DAlpha = 1 - val;
			// Cap the 2D alpha at the target, e.g. with a target of 0.5 the 2D image never rises
			// above 0.5 during the fade.
			if (m_icon2DTargetAlpha != INVALID_ICON_2D_TARGET_ALPHA &&
				target2DAlpha > m_icon2DTargetAlpha) {
				target2DAlpha = m_icon2DTargetAlpha;
			}
			icon2D.alpha = target2DAlpha;
		}

		if (icon3D != null) {
			icon3D.alpha = val;
		}
	}

	private void OnCompleteCrossfadeTo3D() {
		if (icon2D != null) {
			NGUITools.SetActive(icon2D.gameObject, false);
		}
	}
	
	private void OnCompleteCrossfadeTo2D() {
		if (m_stage != null) {
			m_stage.Visible = false;
		}
		if (icon3D != null) {
			NGUITools.SetActive(icon3D.gameObject, false);
		}
	}

	public static bool Use3DIcon {
		get {
			if (!s_init) {
				// Defaults to on when nothing is stored; a stored value that is not a bool reads
				// as off.
				if (!bool.TryParse(PlayerPrefs.GetString(USE_3D_ICON_PREF_KEY, "true"), out s_use3DIcon)) {
					s_use3DIcon = false;
				}
				s_init = true;
			}
			return s_use3DIcon;
		}

		set {
			if (Use3DIcon == value) return;
			s_use3DIcon = value;
			PlayerPrefs.SetString(USE_3D_ICON_PREF_KEY, value.ToString());
		}
	}
	
	private static float PixelSizeMultiplier {
		get {
			// Zero marks "not yet read"; a configured value of 0 would be read again on every
			// call.
			if (s_pixelSizeMultiplier == 0f) {
				s_pixelSizeMultiplier = GameCore.Configuration.GetFloat("IconPortraitQualityFactor", 1.5f);
			}
			return s_pixelSizeMultiplier;
		}
	}

	// For lazy initialization of s_use3DIcon
	private static bool s_init = false;
}
