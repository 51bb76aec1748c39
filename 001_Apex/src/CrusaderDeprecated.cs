/*
 * Holds three separate components: a camera field-of-view adjuster, a material colour tween and a
 * sequencer event that switches background music. FovNormalizer keeps the horizontal view width of
 * a reference aspect ratio on whatever aspect the camera has. MaterialValueAnimator gathers
 * renderer materials on enable and blends each one's colour property toward a target over m_time
 * seconds. It puts the starting colours back on disable. USPlayBackgroundMusic acts only when the
 * sequence fires it.
 */
using System.Collections.Generic;
using UnityEngine;
using WellFired;

#region FovNormalizer
[ExecuteInEditMode]
public class FovNormalizer : MonoBehaviour {
	
	// Public
	
	public int m_width = 16;
    public int m_height = 9;
    public int m_fov = 45;
	
	// Private
	
	Camera myCamera;
	
	float m_targetWidth = 1f;
    readonly float k_distance = 50f;
	
	bool m_runOnce = true;	// Runs @ Update() once
	
	void OnEnable(){
		myCamera = GetComponent<Camera>();
		
        // Full view height at k_distance for the reference vertical fov, since distance / (0.5 /
        // tan(fov/2)) equals 2 * distance * tan(fov/2). With fov 45 that is about 41.4, and the
        // 16:9 width is about 73.6.
        float targetViewHeight = (k_distance/(0.5f/Mathf.Tan(m_fov*0.5f*Mathf.Deg2Rad)));
        m_targetWidth = targetViewHeight * (m_width/(float)m_height);
		
		m_runOnce = true;
	}
	
	void Update(){
		if (myCamera != null){
			if (myCamera.enabled == true){
				// The fov is applied once per enable, and only after the camera is enabled, so
				// later aspect changes are not followed until the component is enabled again.
				if (m_runOnce) {
	                // Derives the vertical fov that shows the stored width at this aspect. On a
	                // 4:3 camera, the 73.6 width needs a height of 55.2, which gives about 58
	                // degrees.
	                float viewHeight = (m_targetWidth / myCamera.aspect);
	                float viewFov = 2.0f * Mathf.Atan(viewHeight * 0.5f / k_distance);
	                
	                viewFov = viewFov * Mathf.Rad2Deg;
	                
	                myCamera.fieldOfView = viewFov;
					
					m_runOnce = false;
				}
			}
		}
	}
}
#endregion

#region MaterialValueAnimator
public class MaterialValueAnimator : MonoBehaviour {
	
	// Public
	
	[Tooltip("Leave empty to auto-find renderer or link direct")]
	public List<Renderer> myRenderers = new List<Renderer>();
	
	[Tooltip("Change r,g,b")]
    public bool m_changeColor;
	
	[Tooltip("Change a")]
    public bool m_changeAlpha;
    [Tooltip("Target color")]
    public Color m_TintColor = Color.white;
	
	[Tooltip("Start with target and go to original")]
	public bool m_runReverse;
	
	[Tooltip("Duration of transition")]
	public float m_time;
	
	// Private
	
	List<MaterialColorEntry> myMaterials = new List<MaterialColorEntry>();
	
	float m_deltaTime;
	
    bool done;
	
	void OnEnable () {
		done = false;
		m_deltaTime = 0;
		
		BuildMaterialList();
	}
	
	void OnDisable () {
		Reset();
	}
	
	void BuildMaterialList () {
		// Loop through every child looking for renderers
		
		if (myRenderers.Count == 0) {
			// No renderers specified, find first and proceed
			
			Renderer myRenderer = GetComponent<Renderer>();
			
			if (myRenderer != null) {
				myRenderers.Add(myRenderer);
			}
			
			// Auto-found renderers are stored in myRenderers, so on later enables the list is no
			// longer empty and the same renderers are reused.
			Renderer[] children = GetComponentsInChildren<Renderer>();
			
			//For each child
			foreach(Renderer child in children){
				myRenderers.Add(child);
			}
		}
		
		//For each renderer
		foreach(Renderer child in myRenderers){
			Material tmpMat = null;
			
			tmpMat = child.material;
			
	        // Did we find anything
            if (tmpMat != null) {
				// There might not be material!
				MaterialColorEntry node = new MaterialColorEntry(tmpMat);
				node.SetTargetColor(m_TintColor, m_changeColor, m_changeAlpha);
				
				myMaterials.Add(node);
			}
		}
		
		// Applies the starting blend at once, so the first frame already shows progress 0, or the
		// target colour when m_runReverse is set.
		UpdateProgress(0.0f);
	}
	
	void Reset () {
		foreach(MaterialColorEntry tree in myMaterials) {
			tree.Reset();
		}
		
		// A fresh list is needed because BuildMaterialList appends, so entries from a previous
		// enable would otherwise be animated again.
		myMaterials = new List<MaterialColorEntry>();
	}
	
	void Update () {
		if(!done){
			m_deltaTime	+= Time.deltaTime;
			UpdateProgress(m_deltaTime);
			
			// The last call may pass more than m_time. UpdateProgress clamps it, so the final
			// colour is exactly the end colour, or the start colour when reversed.
			done = m_deltaTime > m_time;
		}
	}
	
	void UpdateProgress (float inDuration) {
        float percent = 1f;

        // A zero duration makes the blend jump straight to full progress. Example: with m_time 2
        // and 0.5 s elapsed, progress is 0.25, or 0.75 when reversed.
        if (m_time > Mathf.Epsilon) {
            percent = inDuration / m_time;
        }

		if (m_runReverse) percent = 1f - percent;

        percent = Mathf.Clamp01(percent);
		
        foreach (MaterialColorEntry tree in myMaterials) {
            tree.UpdateValue(percent);
        }
	}
	
	// Private Class
	
	sealed class MaterialColorEntry
    {

        string m_colorSettingName;
        Color m_startingColor;
        Material m_material;
        Color m_endingColor;

        /// <summary>
        /// Finds the colour property for the material's shader. An unrecognised shader clears
        /// MyMaterial, which turns UpdateValue and Reset into no-ops.
        /// </summary>
        public MaterialColorEntry(Material material)
        {
            this.MyMaterial = material;
            if (material != null)
            {
                Shader shader = material.shader;
                if (shader != null)
                {
                    this.ColorSettingName = this.GetColorSettingName(shader.name);
                    if (string.IsNullOrEmpty(this.ColorSettingName))
                    {
                        this.MyMaterial = null;
                    }
                    else
                    {
                        this.MyStartingColor = material.GetColor(this.ColorSettingName);
                        this.MyEndingColor = this.MyStartingColor;
                    }
                }
            }
        }

        public string ColorSettingName
        {
            get
            {
                return this.m_colorSettingName;
            }
            private set
            {
                this.m_colorSettingName = value;
            }
        }

        public Color MyStartingColor
        {
            get
            {
                return this.m_startingColor;
            }
            private set
            {
                this.m_startingColor = value;
            }
        }

        public Material MyMaterial
        {
            get
            {
                return this.m_material;
            }
            private set
            {
                this.m_material = value;
            }
        }

        public Color MyEndingColor
        {
            get
            {
                return this.m_endingColor;
            }
            private set
            {
                this.m_endingColor = value;
            }
        }

        public Color GetColorAt(float percent)
        {
            percent = Mathf.Clamp01(percent);
            return Color.Lerp(this.MyStartingColor, this.MyEndingColor, percent);
        }

        public void UpdateValue(float percent)
        {
            if (this.MyMaterial != null)
            {
                Color color = this.GetColorAt(percent);
                this.MyMaterial.SetColor(this.ColorSettingName, color);
            }
        }

        /// <summary>
        /// Only the channels chosen by the flags take the target's value; the others keep the
        /// starting colour, so an alpha-only fade leaves r, g and b untouched.
        /// </summary>
        public void SetTargetColor(Color target, bool changeColor, bool changeAlpha)
        {
            float r = changeColor ? target.r : this.MyStartingColor.r;
            float g = changeColor ? target.g : this.MyStartingColor.g;
            float b = changeColor ? target.b : this.MyStartingColor.b;
            float a = changeAlpha ? target.a : this.MyStartingColor.a;
            this.MyEndingColor = new Color(r, g, b, a);
        }

        public void Reset()
        {
            if (this.MyMaterial != null)
            {
                this.MyMaterial.SetColor(this.ColorSettingName, this.MyStartingColor);
            }
        }

        /// <summary>
        /// Maps four known shader names to their tint property, three to _Color and one to
        /// _TintColor. Any other name logs an error and returns an empty string.
        /// </summary>
        string GetColorSettingName(string shaderName)
        {
            if (shaderName == "Diffuse")
            {
                return "_Color";
            }
            if (shaderName == "Mobile/Bumped Diffuse")
            {
                return "_Color";
            }
            if (shaderName == "Unlit/Transparent Colored NGUI")
            {
                return "_Color";
            }
            if (shaderName == "Particles/Additive")
            {
                return "_TintColor";
            }
            Debug.LogError("NOT FOUND! - " + shaderName);
            return string.Empty;
        }
    }
}
#endregion

#region USPlayBackgroundMusic
[USequencerEvent("Velmevel/USPlayBackgroundMusic")]
[USequencerFriendlyName("USPlayBackgroundMusic")]
[USequencerEventHideDuration]
public class USPlayBackgroundMusic : USEventBase {
	public string musicName = string.Empty;
	
	/// <summary>
	/// Crossfades to the named track when the event fires; an empty name does nothing, and
	/// ProcessEvent has no per-frame work.
	/// </summary>
	public override void FireEvent () {
		if(!string.IsNullOrEmpty(musicName)) {
			BackgroundMusicMgr.Crossfade(musicName);
		}
	}
	
	public override void ProcessEvent (float deltaTime) {
	}
}
#endregion
