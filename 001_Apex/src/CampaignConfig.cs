/*
 * Moves the campaign map camera between an overview zoom level and per-chapter framings, and opens
 * or closes each chapter's background to match. GetInRegion picks one of three motion styles from
 * the chapter's CtrlType and drives it with iTween, whose per-frame callbacks update the rotation
 * or the path position. It then starts a coroutine that fades the background in near the end of
 * the move. ExitRegion returns the camera to the zoom level set by SetCurrentLevel and closes the
 * current chapter's background. The single instance is published in Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using iTweenType = iTween.EaseType;

using net.velmevel.proto;

public class CampaignConfig : MonoBehaviour
{
    /// <summary>
    /// Chooses the branch in GetInRegion. Default tweens to a stored rotation, PathUnion flies
    /// along a CameraPath, and LookAt turns toward a target transform while moving.
    /// </summary>
    public enum CtrlType
    {
        Default,
        PathUnion,
        LookAt,
    }
    const float DEFAULT_SET_LEVEL_TIME = 1e-3f; //设置level的时候的时间为0.001s，为了初始化地图，不会播放动作

    //--------------相机位置-----------
    public ZoomLevelConfig[] zoomLevels = new ZoomLevelConfig[0];
    public RegionConfig[] chapters = new RegionConfig[0];

    public float zoom_in_visual_time = 2.5f;
    const float ZOOM_PRE_SCALE = 0.5f;
    public float zoom_in_look_at_param = 0.12f;
    public float zoom_in_default_param = 0.3f;

    public CampaignMap map;

    public iTweenType camera_zoomin_ease_type;

    static CampaignConfig s_ins;
    public static CampaignConfig Instance
    {
        get
        {
            return s_ins;
        }
    }

    /// <summary>
    /// Index into zoomLevels used by ResetViewToCurrentLevel. It is not range-checked there, so
    /// SetCurrentLevel must pass a valid index.
    /// </summary>
    int currentLevelIndex = 0;
    void Awake()
    {
        s_ins = this;
        // This replaces any global filter already set, including the one CityCamera installs in
        // OnEnable; whichever assignment runs last decides.
        FingerGestures.GlobalTouchFilter = FingerGesturesGlobalTouchFilter;
    }

    void OnDestroy()
    {
        if (!GameCore.IsQuiting)
        {
            CampaignMgr.Instance.NotifyFlushCache();
        }
    }

    bool FingerGesturesGlobalTouchFilter(int fingerIndex, Vector2 position)
    {
        // Touches for which UICamera.Raycast reports a UI hit are filtered out, so map gestures
        // ignore touches on the UI.
        return !UICamera.Raycast(position);
    }

    /// <summary>
    /// 进入某章节
    /// </summary> 
    /// <param name="chapter">章节</param> 
    /// <param name="time">进入时间</param> 
    public void GetInRegion(int chapter, float time)
    {
        // chapter is 1-based: with 3 chapters, the valid values are 1 to 3, used as indices 0 to 2
        // after the decrement.
        if (chapter < 1 || chapter > chapters.Length)
        {
            Debug.LogError("GetInRegion No such Chapter" + chapter);
            return;
        }
        chapter -= 1;

        // Running tweens and any pending background coroutine are stopped first, so an earlier
        // transition does not fight this one.
        iTween.Stop(gameObject);
        if (m_openRegionRoutine != null)
        {
            StopCoroutine(m_openRegionRoutine);
        }
        switch (chapters[chapter].ctrlType)
        {
            case CtrlType.PathUnion:
                if (time <= 0)
                {
                    // With no time, m_currentPath is set here so OnPathUpdate(1) places the camera
                    // at the end of the path.
                    CameraPath path = chapters[chapter].path;
                    if (path == null)
                    {
                        Debug.LogError("CampaignConfig No Path In Chapter " + chapter);
                        return;
                    }
                    m_currentPath = new PathTransit(transform.position, transform.rotation, path);
                    OnPathUpdate(1);
                }
                else
                {
                    CameraPath path = chapters[chapter].path;
                    if (path == null)
                    {
                        Debug.LogError("CampaignConfig No Path In Chapter " + chapter);
                        return;
                    }
                    // The tween feeds progress from 0 to 1 into OnPathUpdate, which first flies
                    // from the current pose to the path start and then follows the path.
                    m_currentPath = new PathTransit(transform.position, transform.rotation, path);
                    iTween.ValueTo(gameObject,
                                   iTween.Hash("from", 0, "to", 1, "onupdate", "OnPathUpdate",
                                               "time", time, "easetype", camera_zoomin_ease_type));
                }
                break;
            case CtrlType.LookAt:
                if (time <= 0)
                {
                    transform.position = chapters[chapter].pos;
                    transform.rotation = Quaternion.LookRotation((chapters[chapter].lookAtTrans.position - chapters[chapter].pos));
                }
                else
                {
                    // The target position is captured once, but the look direction is recomputed
                    // every frame from the moving camera in OnRotationLookAtUpdate.
                    m_lookAtPos = chapters[chapter].lookAtTrans.position;
                    m_initDir = transform.rotation;
                    // Rotation and position run as two tweens of equal length. Rotation uses a
                    // fixed ease, while position uses camera_zoomin_ease_type.
                    iTween.ValueTo(gameObject
                        , iTween.Hash(
                            "time", time,
                            "from", 0,
                            "to", 1,
                            "onupdate", "OnRotationLookAtUpdate",
                            "easetype", iTweenType.easeInOutQuad
                        )
                    );

                    iTween.MoveTo(gameObject
                        , iTween.Hash(
                            "time", time,
                            "position", chapters[chapter].pos,
                            "easetype", camera_zoomin_ease_type
                        )
                    );
                }
                break;
            case CtrlType.Default:
                if (time <= 0)
                {
                    transform.position = chapters[chapter].pos;
                    transform.rotation = chapters[chapter].rotation;
                }
                else
                {
                    m_finalDir = chapters[chapter].rotation;
                    m_initDir = transform.rotation;
                    iTween.ValueTo(gameObject
                        , iTween.Hash(
                            "time", time,
                            "from", 0,
                            "to", 1,
                            "onupdate", "OnRotationUpdate"
                        )
                    );

                    iTween.MoveTo(gameObject
                        , iTween.Hash(
                            "time", time,
                            "position", chapters[chapter].pos,
                            "easetype", camera_zoomin_ease_type
                        )
                    );
                }
                break;
        }

        // The handle is kept so that the next GetInRegion or ResetViewToCurrentLevel can cancel a
        // background opening that is still waiting.
        m_openRegionRoutine = StartCoroutine(OpenRegionDelaySeconds(chapter, time));
    }


    IEnumerator OpenRegionDelaySeconds(int chapter, float time)
    {
        var bgRegion = chapters[chapter].bgRegion;
        if (bgRegion == null)
        {
            yield break;
        }

        CampaignRegionBG bg = chapters[chapter].bgRegion;
        if (bg != null)
        {
            // The wait is shortened by the background's fade time so the fade ends together with
            // the camera move: time 2.5 and fade 1 wait 1.5 seconds. A fade longer than the move
            // starts at once.
            float delayTime = Mathf.Clamp(time - bg.fade_enter_time, 0, float.MaxValue);
            yield return new WaitForSeconds(delayTime);
            bg.OpenRegionBG(time <= 0);
            yield return 0;
        }

    }
    /// <summary>
    /// 离开章节
    /// </summary>
    /// <param name="time">离开时间</param>
    public void ExitRegion(float time, bool bgInstant = false)
    {

        int chapter = CampaignMgr.Instance.RegionNo - 1;

        //相机位置回到开始页
        ResetViewToCurrentLevel(time);


        // The view is reset even when the region number is out of range; only closing the
        // background is skipped.
        if (chapters == null || chapter >= chapters.Length || chapter < 0)
        {
            return;
        }
        CloseBackground(chapter, bgInstant);
    }

    public void CloseBackground(int regionIndex, bool instant)
    {
        CampaignRegionBG bg = chapters[regionIndex].bgRegion;
        if (bg != null)
        {
            CampaignRegionBG bgRegion = chapters[regionIndex].bgRegion;
            if (bgRegion != null)
            {
                bgRegion.CloseRegionBG(instant);
            }
        }
    }

    void ResetViewToCurrentLevel(float time)
    {
        iTween.Stop(gameObject);
        if (m_openRegionRoutine != null)
        {
            StopCoroutine(m_openRegionRoutine);
        }

        if (time > 0)
        {
            iTween.RotateTo(gameObject
                , iTween.Hash(
                    "time", time,
                    "rotation", zoomLevels[currentLevelIndex].rotation.eulerAngles
                )
            );

            iTween.MoveTo(gameObject
                , iTween.Hash(
                    "time", time,
                    "position", zoomLevels[currentLevelIndex].pos
                )
            );
        }
        else
        {
            transform.rotation = zoomLevels[currentLevelIndex].rotation;
            transform.position = zoomLevels[currentLevelIndex].pos;
        }


    }

    public void SetCurrentLevel(int levelIndex)
    {
        currentLevelIndex = levelIndex;
    }

    /// <summary> 
    /// iTween +LookAt方式的旋转回调函数
    /// </summary>
    /// <param name="value">当前进度</param>
    public void OnRotationLookAtUpdate(float value)
    {
        // Recomputed every frame because MoveTo is moving the camera at the same time.
        Quaternion target = Quaternion.LookRotation((m_lookAtPos - transform.position));
        // Early in the tween, the target is pulled back toward the current rotation by
        // (zoom_in_look_at_param − value). With the default 0.12, value 0 blends 12% toward the
        // current rotation, and the pull fades to none at 0.12.
        if (value < zoom_in_look_at_param)
        {
            target = Quaternion.Lerp(target, transform.rotation, zoom_in_look_at_param - value);
        }
        transform.rotation = Quaternion.Slerp(m_initDir, target, value);
    }


    /// <summary>
    /// iTween +直接给转身角度的回调函数
    /// </summary>
    /// <param name="value">当前进度</param>
    public void OnRotationUpdate(float value)
    {
        Quaternion target = m_finalDir;
        // Likewise, below zoom_in_default_param the target leans toward looking straight down.
        // With the default 0.3, value 0.1 blends 20% toward that downward rotation.
        if (value < zoom_in_default_param)
        {
            target = Quaternion.Lerp(target, Quaternion.LookRotation(Vector3.down), zoom_in_default_param - value);
        }
        transform.rotation = Quaternion.Slerp(m_initDir, target, value);
    }

    /// <summary>
    /// iTween + Path方式的回调
    /// </summary>
    /// <param name="value">当前run away 距离</param>
    public void OnPathUpdate(float value)
    {
        transform.position = m_currentPath.GetPosition(value);
        transform.rotation = m_currentPath.GetRotation(value);
    }

    PathTransit m_currentPath;
    Coroutine m_openRegionRoutine;
    Quaternion m_finalDir;
    Quaternion m_initDir;
    Vector3 m_lookAtPos;

    /// <summary>
    /// Splits a 0-to-1 progress between a straight transit from the starting pose to the path's
    /// first point and the path itself, giving each stretch a share in proportion to its length.
    /// </summary>
    private sealed class PathTransit
    {
        private Vector3 startPos;
        private Vector3 endPos;
        private Quaternion startRot;
        private Quaternion endRot;

        private CameraPath path;
        float startDist;
        float endDist;

        public PathTransit(Vector3 startPos, Quaternion startRot, CameraPath path)
        {
            this.startPos = startPos;

            this.startRot = startRot;
            this.endPos = path.GetPathPosition(0);
            this.endRot = path.GetPathRotation(0);
            float transit = Vector3.Distance(startPos, endPos);
            // Example: a 10-unit transit and a 30-unit path give startDist 0.25 and endDist 0.75.
            // Progress 0.1 is then 40% along the transit, and 0.625 maps to path parameter 0.5. A
            // camera already at the path start gets startDist 0 and goes straight onto the path.
            startDist = transit / (transit + path.pathLength);
            endDist = 1 - startDist;
            this.path = path;

        }
        public Quaternion GetRotation(float value)
        {
            if (value < startDist)
            {
                return Quaternion.Slerp(this.startRot, this.endRot, value / startDist);
            }
            else
            {
                return path.GetPathRotation((value - startDist) / endDist);
            }

        }
        public Vector3 GetPosition(float value)
        {
            if (value < startDist)
            {
                return Vector3.Lerp(this.startPos, this.endPos, value / startDist);
            }
            else
            {
                return path.GetPathPosition((value - startDist) / endDist);
            }
        }

    }
}
