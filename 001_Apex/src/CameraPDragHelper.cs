/*
 * Classifies a two-finger drag, frame by frame, as tilt, zoom, rotate or combined zoom-rotate. It
 * keeps the previous frame's finger values so per-frame deltas can be read. SetGesture must
 * receive every gesture update: it builds the new finger vector, distance, midpoint and angle,
 * stores their difference from the previous frame, advances a small state machine, then remembers
 * the new values. A chosen type stays until the gesture ends or restarts. The Is* properties and
 * Get* methods only read this stored state.
 */
using UnityEngine;

/// <summary>
/// マルチドラッグ用情報構造体クラス。
/// ドラッグジェスチャの情報をそのまま持ってくると
/// 連続したジェスチャでない場合のフレーム間で情報がずれてしまう。
/// そこで手動で直前フレームと比較できるようにしてある。
/// </summary>
public class CameraPDragHelper
{

    /// <summary>
    /// ジェスチャの性質を記録するタイプ
    /// </summary>
    private enum DragType
    {
        None,
        Waiting,
        Tilt,
        ZoomRotate,
        Zoom,
        Rotate,
        ExclusivePending
    }

    private GestureValues m_lastValues = new GestureValues();
    private GestureValues m_deltaValues = new GestureValues();

    private DragType m_dragType = DragType.None;
    private bool m_exclusiveZoomRotate = false;
    private bool m_lockRotation = false;
    private const float RadToDeg = Mathf.Rad2Deg;

    /// <summary>
    /// カメラ操作を「拡大・縮小と回転」に特化させるためのフラグ
    /// これがtrueな場合は拡大縮小と回転しか起きない以外は
    /// IsZoomとIsRotateは同じ結果を返す
    /// </summary>
    public bool ExclusiveZoomRotate
    {
        get
        {
            return m_exclusiveZoomRotate;
        }
        set
        {
            m_exclusiveZoomRotate = value;
        }
    }

    /// <summary>
    /// ドラッグが無いか
    /// </summary>
    public bool IsIdle
    {
        get
        {
            return m_dragType == DragType.None;
        }
    }

    /// <summary>
    /// 上下にドラッグをしているか
    /// </summary>
    public bool IsTilt
    {
        get
        {
            return m_dragType == DragType.Tilt;
        }
    }

    /// <summary>
    /// 拡大・縮小しているか
    /// </summary>
    public bool IsZoom
    {
        get
        {
            return m_dragType == DragType.ZoomRotate || m_dragType == DragType.Zoom;
        }
    }

    /// <summary>
    /// 回転しているか
    /// </summary>
    public bool IsRotate
    {
        get
        {
            // The lock hides rotation from callers without changing the detected type; zoom is
            // unaffected.
            return !m_lockRotation && (m_dragType == DragType.ZoomRotate || m_dragType == DragType.Rotate);
        }
    }

    /// <summary>
    /// 現在まで履歴が貯まりちゃんとgetが効くか
    /// </summary>
    public bool IsDeltaReady
    {
        get
        {
            // The first frame's delta compares against values left from before, and Waiting has
            // not classified yet. Deltas therefore count as ready only once a type or
            // ExclusivePending is chosen.
            return m_dragType != DragType.None && m_dragType != DragType.Waiting;
        }
    }

    /// <summary>
    /// タイプをクリアする
    /// </summary>
    public void Clear()
    {
        m_dragType = DragType.None;
    }

    /// <summary>
    /// 回転のロック
    /// </summary>
    public bool LockRotation
    {
        get
        {
            return m_lockRotation;
        }
        set
        {
            m_lockRotation = value;
        }
    }

    /// <summary>
    /// 指の動きをワールドな計算の為に使えるように
    /// 保持したい。
    /// </summary>
    /// <param name="gesture"></param>
    public void SetGesture(DragGesture gesture)
    {
        // Frames with fewer than two fingers are ignored entirely, keeping both the type and the
        // last values.
        if (gesture.Fingers.Count < 2)
        {
            return;
        }

        // Any state other than started or in progress ends the gesture and resets to None.
        if (gesture.State != GestureRecognitionState.Started && gesture.State != GestureRecognitionState.InProgress)
        {
            Clear();
            return;
        }

        if (gesture.State == GestureRecognitionState.Started)
        {
            Clear();
        }

        FingerGestures.Finger fingerA = gesture.Fingers[0];
        FingerGestures.Finger fingerB = gesture.Fingers[1];
        GestureValues newValues = new GestureValues();
        // Vector from finger B to finger A. Its length and its Atan2 angle in degrees (-180 to
        // 180) feed the zoom and rotate tests.
        newValues.position = fingerA.Position - fingerB.Position;
        newValues.distance = newValues.position.magnitude;
        newValues.midPoint = gesture.Position;
        newValues.angle = Mathf.Atan2(newValues.position.y, newValues.position.x) * RadToDeg;


        m_deltaValues.SetDelta(m_lastValues, newValues);

        switch (m_dragType)
        {
            // The first frame only records values for the next comparison.
            case DragType.None:
                m_dragType = DragType.Waiting;
                break;
            case DragType.Waiting:
                m_deltaValues.LogValues();
                // Rotation is tested first, so a frame that twists past 4 degrees and also pinches
                // past 15 is classed as rotation.
                if (CheckRotate())
                {
                }
                else if (CheckZoom())
                {
                }
                else
                {
                    // If neither test passes, a midpoint shift larger than 1 decides between tilt
                    // and the zoom/rotate path. Smaller shifts stay in Waiting.
                    if (m_deltaValues.midPoint.sqrMagnitude > 1.0f)
                    {
                        float deltaPositionAngle = Mathf.Abs(Mathf.Atan2(m_lastValues.position.y, m_lastValues.position.x) * RadToDeg);
                        // Tilt needs the fingers outside 70–110 degrees, so not stacked roughly
                        // vertically, and a mostly vertical midpoint move. Example: fingers side
                        // by side (0°) sliding up give Tilt, while sliding sideways gives
                        // ZoomRotate or ExclusivePending.
                        if ((deltaPositionAngle < 70 || deltaPositionAngle > 110) && Mathf.Abs(m_deltaValues.midPoint.y) > Mathf.Abs(m_deltaValues.midPoint.x))
                        {
                            m_dragType = DragType.Tilt;
                        }
                        else
                        {
                            if (m_exclusiveZoomRotate)
                            {
                                m_dragType = DragType.ExclusivePending;
                            }
                            else
                            {
                                m_dragType = DragType.ZoomRotate;
                            }
                        }
                    }
                }
                break;
            // Waits here until a twist or pinch crosses its threshold. Meanwhile IsDeltaReady is
            // true, but neither zoom nor rotate is reported.
            case DragType.ExclusivePending:
                if (CheckRotate())
                {
                }
                else if (CheckZoom())
                {
                }
                break;
        }


        // Stored last, so the Waiting test above reads the previous frame's finger vector.
        m_lastValues = newValues;
    }

    private bool CheckRotate()
    {
        // More than 4 degrees in one frame counts as a twist; exclusive mode records Rotate alone.
        if (Mathf.Abs(m_deltaValues.angle) > 4.0f)
        {
            if (m_exclusiveZoomRotate)
            {
                m_dragType = DragType.Rotate;
            }
            else
            {
                m_dragType = DragType.ZoomRotate;
            }
            return true;
        }
        return false;
    }

    private bool CheckZoom()
    {
        // A change of more than 15 in finger distance, in either direction, counts as a pinch.
        if (Mathf.Abs(m_deltaValues.distance) > 15.0f)
        {
            if (m_exclusiveZoomRotate)
            {
                m_dragType = DragType.Zoom;
            }
            else
            {
                m_dragType = DragType.ZoomRotate;
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// 現在のフィンガー座標
    /// </summary>
    /// <returns></returns>
    public Vector2 GetFingerPosition()
    {
        return m_lastValues.position;
    }

    /// <summary>
    /// 2つのフィンガーの中点座標
    /// </summary>
    /// <returns></returns>
    public Vector2 GetMidPoint()
    {
        return m_lastValues.midPoint;
    }

    /// <summary>
    /// フィンガーの距離変化量
    /// </summary>
    /// <returns></returns>
    public float GetDeltaDistance()
    {
        return m_deltaValues.distance;
    }

    /// <summary>
    /// フィンガーの角度変化量
    /// </summary>
    /// <returns></returns>
    public float GetDeltaAngle()
    {
        return m_deltaValues.angle;
    }

    /// <summary>
    /// フィンガーの相対座標変化量
    /// </summary>
    /// <returns></returns>
    public Vector2 GetDeltaFingerPosition()
    {
        return m_deltaValues.position;
    }

    /// <summary>
    /// 2つのフィンガーの中点座標の変化量
    /// </summary>
    /// <returns></returns>
    public Vector2 GetDeltaMidPoint()
    {
        return m_deltaValues.midPoint;
    }


    private sealed class GestureValues
    {
        public float distance = 0.0f;
        public float angle = 0.0f;
        public Vector2 position = Vector2.zero;
        public Vector2 midPoint = Vector2.zero;

        public void SetDelta(GestureValues prevValues, GestureValues newValues)
        {
            // Deltas are previous minus new, so fingers going from 100 apart to 80 apart give
            // distance +20. A positive value means pinching in.
            this.position = prevValues.position - newValues.position;
            this.midPoint = prevValues.midPoint - newValues.midPoint;
            distance = prevValues.distance - newValues.distance;
            angle = Mathf.DeltaAngle(newValues.angle, prevValues.angle);

            // Angle changes under 0.5 degrees are zeroed as jitter. The wrap at ±180 degrees is
            // handled, so crossing it gives the shortest change.
            if (Mathf.Abs(angle) < 0.5f)
            {
                angle = 0.0f;
            }

        }

        public void LogValues()
        {
            Debug.Log("距離=" + distance + ", 角度=" + angle + ", 位置X=" + position.x + ", 位置Y=" + position.y);
        }
    }
}
