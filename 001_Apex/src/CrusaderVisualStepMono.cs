/*
 * Spins a step object around a random axis for a tweened duration, then turns it on to a full
 * revolution before enabling its position tween. Meanwhile a shader float on its renderer is
 * raised. StartMono must be called to begin, and OnTweenEnd or TweenEndImmediately end the spin.
 * Update drives the recovery turn and the shader value until the Finished state is reached.
 */
using UnityEngine;


public class CrusaderVisualStepMono : MonoBehaviour, IDisableObfuscation {
	#region Constants
	private const float FROM_VALUE = -1f;
	private const float TO_VALUE = 0.6f;
	private const float SPEED = 7f;
	private const float RECOVERY_RATE = 0.5f;
	#endregion

	#region Children
	public TweenPosition tweenPos;
	public Renderer render;
	#endregion

	#region Variables
	Transform m_trans;
	Material m_mat;
	Bounds m_side;
	float m_value;

	Quaternion m_rotOrg;

	enum StepState {
		Rotating,
		Recovering,
		Finished
	}
	StepState m_state;
	
	float m_spdLen;
	float m_rotValue;
	float m_rotVec;
	Vector3 m_rotAxis;
	#endregion

	#region MonoBehaviour Functions
	void OnEnable() {
		m_trans = transform;
		// Have to enable the tween after the settings are loaded.
		if(tweenPos != null) tweenPos.enabled = false;
	}

	public void StartMono() {
		if(render == null) {
			Debug.LogError("[TOC] " + gameObject.name + " visual step child not render.");
			return;			// skip start if no child renderer found.
		}

		// Obtain data from settings.
		CrusaderPrefabs settings = CrusaderPrefabs.Instance;
		if(settings != null) {
			Collider sideCol = settings.GetRockEffectSide();
			if(sideCol != null) m_side = sideCol.bounds;
			// Rotation speed in degrees per second. With no settings it falls back to a whole
			// number from 45 to 89 and a 10-second duration.
			m_spdLen = Random.Range(settings.stepRotateSpeedMin, settings.stepRotateSpeedMax);
		} else {
			m_spdLen = Random.Range(45, 90);
		}

		// Reset settings.
		float time = settings != null ? settings.stepRotateTime : 10f;
		m_rotAxis = Random.onUnitSphere;
		// Total spin angle at tween end; for example, 10 s at 60 degrees per second gives 600
		// degrees.
		m_rotVec = time * m_spdLen;

		m_mat = render.material;
		m_trans = transform;
		m_value = 0f;
		m_state = StepState.Rotating;

		m_rotOrg = m_trans.rotation;

		if (m_trans != null) {
			iTween.ValueTo(gameObject, iTween.Hash("from", 0, 
												  "to", 1, 
			                                      "time", time, 
												  "easetype", settings != null ? settings.stepRotateEaseType : iTween.EaseType.linear,
			                                      "onupdate", "RotUpdate"));
		}

		if(m_mat != null) {
			m_mat.SetFloat("_RedChannelContrast", FROM_VALUE);
		}
	}

	void RotUpdate(float value) {
		if(m_trans == null) return;
		m_rotValue = value;
		m_trans.rotation = Quaternion.AngleAxis(m_rotValue * m_rotVec, m_rotAxis) * m_rotOrg;
	}

	void Update() {
		switch(m_state) {
		case StepState.Finished: return;

		case StepState.Recovering:
			m_rotValue = Mathf.Clamp(m_rotValue + Time.deltaTime * RECOVERY_RATE, 0, 1f);
			if(m_trans != null) m_trans.rotation = Quaternion.AngleAxis(m_rotValue * 360f, m_rotAxis) * m_rotOrg;

			if(m_rotValue >= 1f) {
				m_state = StepState.Finished;
				if(tweenPos != null) tweenPos.enabled = true;
			}
			break;
		}

		UpdateRender();
	}

	void UpdateRender() {
		// The shader value rises at SPEED per second, clamped to TO_VALUE, and pauses while the
		// object is inside the side bounds taken from settings.
		if(m_mat == null || m_side.Contains(m_trans.position) || m_value > TO_VALUE) return;
		m_value += SPEED * Time.deltaTime;
		m_mat.SetFloat("_RedChannelContrast", Mathf.Clamp(m_value, FROM_VALUE, TO_VALUE));
	}

	public void OnTweenEnd() {
		iTween.Stop(gameObject);
		// Keeps only the part of the angle past whole turns, as a fraction of a turn. 600 degrees
		// leaves 240, so m_rotValue becomes 0.667, and recovery at RECOVERY_RATE 0.5 takes about
		// 0.67 s to reach 1.
		float rotIndex = m_rotValue * m_rotVec % 360f;
		m_rotValue = rotIndex / 360f;
		m_state = StepState.Recovering;
	}

	public void TweenEndImmediately() {
		OnTweenEnd();
		m_state = StepState.Finished;
		if(tweenPos != null) tweenPos.enabled = true;
	}
	#endregion
}
