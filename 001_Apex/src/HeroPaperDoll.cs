/*
 * Shows one hero model on a stage. Awake takes the PaperDollCamera from the main camera, Start
 * points that camera at the stage, and SpawnHero swaps in a new model.
 */
using UnityEngine;

public class HeroPaperDoll : MonoBehaviour {

    public GameObject m_targetModel;
    public Transform m_modelStage;
    public PaperDollCamera m_camera;

    private GameObject m_hero;

    // Use this for initialization
    void Awake ()
    {
	    // m_camera stays null if the main camera has no PaperDollCamera, and both Start and
	    // SpawnHero check for that.
	    m_camera = Camera.main.GetComponent<PaperDollCamera>();
	}

	// Use this for initialization
	void Start ()
    {
        if (m_camera != null)
        {
            m_camera.SetTarget(m_modelStage.transform);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SpawnHero(string name)
    {
        HeroDef def = HeroMgr.GetDef(name);

        if (def != null)
        {
            string modelName = def.GetModel(HeroDef.Model.MODEL1);

            // A missing def or an empty model name leaves the current hero in place; only a valid
            // name replaces it.
            if (!string.IsNullOrEmpty(modelName))
            {
                if (m_hero != null)
                {
                    GameObject.Destroy(m_hero);
                    m_hero = null;
                }

                m_hero = CharacterDef.Load(modelName, CharacterDef.LoadType.Combat);
                m_hero.transform.parent = m_modelStage;
                m_hero.transform.localPosition = Vector3.zero;
                if (m_camera != null)
                {
                    // The camera position with y set to 0, so the hero turns toward a ground-level
                    // point.
                    Vector3 cameraForward = m_camera.transform.position;
                    cameraForward.y = 0.0f;
                    m_hero.transform.LookAt(cameraForward);
                }
            }
        }
    }

    public void FireHeroAbility()
    {
         
    }
}
