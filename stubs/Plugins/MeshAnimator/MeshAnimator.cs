// Stand-in for the Mesh Animator asset: MeshAnimation (a baked clip: its frame meshes, speed, wrap mode and
// frame events) and MeshAnimator (the player the game's OMeshAnimator extends: clip list, current clip and
// frame, queue, speed and finish events; the game's subclass steps the frames). The stand-in bakes nothing:
// a frame not baked shows the base mesh.
using System;
using System.Collections.Generic;
using UnityEngine;

public class MeshAnimation : ScriptableObject
{
    [Serializable]
    public class FrameEvent
    {
        public int frame;
        public string methodName;
    }

    public Mesh[] frames = new Mesh[0];

    public float playbackSpeed = 1f;

    public WrapMode wrapMode = WrapMode.Loop;

    public List<FrameEvent> events = new List<FrameEvent>();

    public void GenerateFrameIfNeeded(Mesh baseMesh, int frame)
    {
        if (frame >= 0 && frame < frames.Length && frames[frame] == null)
            frames[frame] = baseMesh;
    }

    public void DisplayFrame(MeshFilter meshFilter, int frame, int previousFrame)
    {
        if (meshFilter != null && frame != previousFrame && frame >= 0 && frame < frames.Length)
            meshFilter.sharedMesh = frames[frame];
    }

    public void FireEvents(GameObject eventReciever, int frame)
    {
        foreach (FrameEvent e in events)
            if (e.frame == frame)
                eventReciever.SendMessage(e.methodName, SendMessageOptions.DontRequireReceiver);
    }
}

public class MeshAnimator : MonoBehaviour
{
    public MeshAnimation[] animations = new MeshAnimation[0];

    public MeshAnimation defaultAnimation;

    public MeshFilter meshFilter;

    public Mesh baseMesh;

    public GameObject eventReciever;

    public float speed = 1f;

    public int FPS = 30;

    public bool resetOnEnable = true;

    public bool updateWhenOffscreen;

    public bool isPaused;

    public Action<string> OnAnimationFinished;

    public Action OnFrameUpdated;

    [NonSerialized] public MeshAnimation currentAnimation;

    [NonSerialized] public int currentFrame;

    [NonSerialized] public int currentAnimIndex = -1;

    protected bool isCrossfading;

    protected bool pingPong;

    protected Queue<string> queuedAnims = new Queue<string>();

    // There is no renderer culling in the stand-in, so the animator counts as visible.
    protected bool mIsVisible = true;

    protected virtual void Start()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnDisable()
    {
    }

    public virtual void Play()
    {
        if (defaultAnimation != null)
            Play(defaultAnimation.name);
    }

    public void Play(string animationName)
    {
        int index = Array.FindIndex(animations, a => a != null && a.name == animationName);
        if (index >= 0)
            Play(index);
    }

    // Starts the clip at index from its first frame; the clip already playing goes on.
    public virtual void Play(int index)
    {
        if (index < 0 || index >= animations.Length || index == currentAnimIndex)
            return;
        currentAnimIndex = index;
        currentAnimation = animations[index];
        currentFrame = 0;
        pingPong = false;
    }
}
