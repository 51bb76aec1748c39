/*
 * Steps a mesh animation clip frame by frame on its own clock, shows each frame on the mesh filter
 * and fires per-frame events. Update adds up scaled time, turns it into a whole-frame step and
 * applies direction and ping-pong reflection. Running off either end then reports completion,
 * plays a queued clip or wraps. The Play overrides clear the leftover time so a new clip starts
 * fresh, and OnDisable clears the playback flags and the queue.
 */
using UnityEngine;

public class OMeshAnimator : MeshAnimator
{
    /// <summary>
    /// Scaled time not yet turned into frames; it can go slightly negative when a step is rounded
    /// up.
    /// </summary>
    protected float m_elapsedTime = 0f;
    public int playbackFPS = 30;

    protected override void Start()
    {
        base.Start();
    }

    protected override void OnEnable()
    {
        if (resetOnEnable)
        {
            if (meshFilter)
            {
                Play(defaultAnimation.name);

                if (currentAnimation != null)
                {
                    currentAnimation.GenerateFrameIfNeeded(baseMesh, currentFrame);
                    currentAnimation.DisplayFrame(meshFilter, currentFrame, -1);
                }
            }
        }
    }

    /// <summary>
    /// Clearing these means a re-enabled animator starts with no pending crossfade, no reversed
    /// ping-pong direction and no queued clips.
    /// </summary>
    protected override void OnDisable()
    {
        isCrossfading = false;
        currentAnimIndex = -1;
        pingPong = false;
        queuedAnims.Clear();
    }
    void Update()
    {
        if (!mIsVisible && !updateWhenOffscreen)
            return;

        if (isPaused || (currentAnimation == null) || (speed == 0f) || (currentAnimation.playbackSpeed == 0))
        {
            return;
        }

        #region FPS limit

        MeshAnimation clip = currentAnimation;
        float deltaTime = Time.deltaTime * speed;

        m_elapsedTime += deltaTime;
        float renderSpeed = Mathf.Abs(clip.playbackSpeed);
        // With FPS 30 and playbackSpeed 2, frameTime is 1/60 s. Then 0.04 s of elapsed time gives
        // frameRate 2.4, a step of 2 frames, and leaves about 0.0067 s for the next update.
        float frameTime = 1f / FPS / renderSpeed;

        float frameRate = m_elapsedTime / frameTime;

        if (frameRate < 1f)
            return;

        // A second gate against playbackFPS: elapsed time must reach 1 / (playbackFPS ×
        // renderSpeed), so the slower of the two rates limits how often frames advance.
        if (m_elapsedTime * playbackFPS * renderSpeed < 1f)
            return;

        // calculate current frame index
        int d = Mathf.RoundToInt(frameRate);

        m_elapsedTime -= d * frameTime;

        // set desiredFrame
        if (speed * clip.playbackSpeed < 0f)
            d *= -1;

        // Direction is reversed once above for a negative animator or clip speed, and once more
        // here while pingPong is set, so two flips cancel.
        if (pingPong)
            d *= -1;

        #endregion

        int previousFrame = currentFrame;
        int nextFrame = currentFrame + d;
        int maxLength = clip.frames.Length;

        if (clip.wrapMode == WrapMode.PingPong)
        {
            if (nextFrame >= maxLength)
            {
                // Reflects off the last frame. With 10 frames, frame 8 plus a step of 3 gives 11,
                // which mirrors to 18 − 11 = 7, and the direction flips. A step so large that the
                // mirror falls below 0 is clamped to 0 without a flip.
                currentFrame = (maxLength + maxLength - 2) - nextFrame;

                if (currentFrame < 0)
                {
                    currentFrame = 0;
                }
                else
                {
                    pingPong = !pingPong;
                }
            }
            else if (nextFrame < 0)
            {
                // Reflects off frame 0, so −2 becomes 2.
                currentFrame = -nextFrame;

                if (currentFrame >= maxLength)
                {
                    currentFrame = maxLength - 1;
                }
                else
                {
                    pingPong = !pingPong;
                }
            }
            else
            {
                currentFrame += d;
            }
        }
        else
        {
            currentFrame += d;
        }

        int prevRollingOverFrame = -1;
        // Set when a clip played backwards wraps from its start to its end.
        bool reverseWrap = false;

        // end loop
        if (currentFrame >= maxLength)
        {
            if (OnAnimationFinished != null)
                OnAnimationFinished(clip.name);

            if (queuedAnims.Count > 0)
            {
                Play(queuedAnims.Dequeue());
                return;
            }

            if (clip.wrapMode == WrapMode.Loop)
            {
                // Loop keeps the overshoot: with 10 frames, frame 11 becomes frame 1, and the
                // rollover is recorded so events fire across the wrap.
                currentFrame = currentFrame % maxLength;
                prevRollingOverFrame = maxLength - 1;
            }
            else if (clip.wrapMode == WrapMode.PingPong)
            {
            }
            else
            {
                return;
            }
        }

        // start loop
        if (currentFrame < 0)
        {
            if (OnAnimationFinished != null)
                OnAnimationFinished(currentAnimation.name);

            if (queuedAnims.Count > 0)
            {
                Play(queuedAnims.Dequeue());
                return;
            }

            if (clip.wrapMode == WrapMode.Loop || clip.wrapMode == WrapMode.PingPong)
            {
                // Going backwards past the start wraps to the end, so with 10 frames −2 becomes 8.
                currentFrame = maxLength + currentFrame;
                reverseWrap = true;

                if (currentFrame < 0)
                    currentFrame = 0;
            }
            else
            {
                return;
            }
        }

        clip.GenerateFrameIfNeeded(baseMesh, currentFrame);

        if ((currentFrame >= 0) && (currentFrame < maxLength))
        {
            clip.DisplayFrame(meshFilter, currentFrame, previousFrame);
        }
        else
        {
            Debug.LogWarning(j.StringTable.Get(33131) + meshFilter.name + j.StringTable.Get(33134) + clip.name + j.StringTable.Get(33145) + currentFrame);
        }

        if (OnFrameUpdated != null)
            OnFrameUpdated();

        // Events fire for every frame passed since the last update, not only the displayed one.
        // Across a wrap, the range is split into the part before the end and the part after the
        // start.
        if (eventReciever)
        {
            if (reverseWrap)
            {
                if (previousFrame > 0)
                    handleFrameEvents(clip, previousFrame - 1, 0);
                handleFrameEvents(clip, maxLength - 1, currentFrame);
            }
            else if (prevRollingOverFrame >= 0)
            {
                if (previousFrame < maxLength - 1)
                    handleFrameEvents(clip, previousFrame + 1, maxLength - 1);

                if (currentFrame >= 0)
                    handleFrameEvents(clip, 0, currentFrame);
            }
            else
                handleFrameEvents(clip, currentFrame < previousFrame ? previousFrame - 1 : previousFrame + 1, currentFrame);
        }
    }

    /// <summary>
    /// Fires events for each frame from `from` to `to` inclusive, walking downward when `from` is
    /// greater than `to`.
    /// </summary>
    void handleFrameEvents(MeshAnimation clip, int from, int to)
    {
        if (from <= to)
        {
            for (int i = from; i <= to; i++)
                clip.FireEvents(eventReciever, i);
        }
        else if (from > to)
        {
            for (int i = from; i >= to; i--)
                clip.FireEvents(eventReciever, i);
        }
    }

    public override void Play()
    {
        base.Play();

        m_elapsedTime = 0f;
    }

    public override void Play(int index)
    {
        base.Play(index);

        // Elapsed time is not reset when the index is out of range or equals currentAnimIndex.
        if (animations.Length <= index || currentAnimIndex == index)
            return;

        m_elapsedTime = 0f;
    }
}
