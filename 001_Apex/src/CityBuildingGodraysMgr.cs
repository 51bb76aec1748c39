/*
 * Clones each building's god-ray object into a hidden child of this manager. Each clone is keyed
 * by the building type at the same array index and carries a timer that hides it one second after
 * it is shown. ShowGodrays and HideGodrays switch the original ray objects and play their
 * tweeners, while TapCityGodRayEffect only switches on the clone for one type. Awake must run
 * before any tap, because it creates the dictionary.
 */
using UnityEngine;
using j;
using System.Collections.Generic;
using net.velmevel.proto;

public class CityBuildingGodraysMgr : MonoBehaviour
{
    /// <summary>
    /// 外部设置進來的成員
    /// 這個順序要跟 buildingTypes 相對應的順序
    /// </summary>
    public Transform[] buildingGodrays;
    public BuildingType[] buildingTypes;
    /// <summary>
    /// One clone per type; if buildingTypes lists a type twice, the later index overwrites the
    /// earlier entry.
    /// </summary>
    Dictionary<BuildingType, GameObject> m_godRayTapEffect;

    void Awake()
    {
        m_godRayTapEffect = new Dictionary<BuildingType, GameObject>();

        for (int i = 0; i < buildingTypes.Length; ++i)
        {
            BuildingType type = buildingTypes[i];

            // Pairs stop at the shorter array: with 5 types and 3 rays, types 4 and 5 get no
            // clone, so taps on them do nothing.
            if (i >= buildingGodrays.Length) // 判斷 index 是否超過 buildingGodrays 的長度
                break;

            Transform buildingGodray = buildingGodrays[i];
            // An empty ray slot skips its type the same way, leaving no dictionary entry for it.
            if (buildingGodray == null)
                continue;

            GameObject godRay = buildingGodray.gameObject;
            GameObject effect = GameObject.Instantiate(godRay);
            effect.name = j.StringTable.Get(77313) + godRay.name;
            effect.transform.parent = transform;
            m_godRayTapEffect[type] = effect;

            // 加 flow effect Component
            FlowEffect flowEffect = effect.AddComponent<FlowEffect>();

            // The clone starts hidden, so FlowEffect's OnEnable resets its timer each time a tap
            // shows it.
            effect.SetActive(false);
        }
    }

    /// <summary>
    /// 顯示光線、会调用tweener 呈现開啟的动画
    /// </summary>
    public void ShowGodrays()
    {
        if (buildingGodrays == null)
        {
            return;
        }

        foreach (var godray in buildingGodrays)
        {
            if (godray == null)
                continue;
            godray.gameObject.SetActive(true);
            UIUtility.PlayTweener(godray.gameObject, true);
        }
    }

    /// <summary>
    /// 隐藏光线、会调用tweener 呈现關閉的动画
    /// </summary>
    public void HideGodrays()
    {
        if (buildingGodrays == null)
        {
            return;
        }

        foreach (var godray in buildingGodrays)
        {
            if (godray == null)
                continue;
            UIUtility.PlayTweener(godray.gameObject, false);
            godray.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 點擊 buildings 時 顯示該建築光線的發散效果, 1 秒後自動關閉
    /// </summary>
    public void TapCityGodRayEffect(BuildingType type)
    {
        if (!m_godRayTapEffect.ContainsKey(type))
            return;

        // Showing a clone that is already active does not fire OnEnable, so its timer keeps
        // counting instead of restarting at zero.
        m_godRayTapEffect[type].SetActive(true);
    }



    sealed class FlowEffect : MonoBehaviour
    {
        const float EXIST_TIME = 1.0f;
        float timer;
        void OnEnable()
        {
            timer = 0;
        }

        void Update()
        {
            // Time accumulates per frame until it reaches one second; at 60 fps that is about 60
            // frames before the clone hides itself.
            timer += Time.deltaTime;
            if (timer >= EXIST_TIME)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
