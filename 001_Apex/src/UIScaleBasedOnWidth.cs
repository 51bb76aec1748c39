/*
 * Scales the object so its width follows the screen width relative to a reference width, keeping
 * the height in the aspect ratio of initialSize. Update reads the UI camera's pixel rect and
 * converts it to UIRoot units when the root adjusts pixel size. It then divides the width by
 * screenWidth. With runOnlyOnce the component disables itself in play mode after the first pass,
 * and a screen resize runs that pass again.
 */
using UnityEngine;

/// <summary>
/// Scales the transform to follow the width of the screen.
/// </summary>

[AddComponentMenu("DOAR/UI/ScaleBasedOnWidth")]
[ExecuteInEditMode]
public class UIScaleBasedOnWidth : MonoBehaviour
{
	
	public bool			runOnlyOnce = true;
	public int			screenWidth = 1024;
    public Vector2      initialSize = Vector2.one;
	
	public Camera uiCamera;
	
	Transform mTrans;
	UIRoot mRoot;
	Rect mRect;
	bool mStarted = false;
	
	void Awake()
	{
		mRect = new Rect();
		mTrans = transform;
		
		//--- NGUI's UICamera screen size issue ---
		UICamera.onScreenResize += ScreenSizeChanged;
		//-----------------------------------------		
	}
	
	void OnDestroy()
	{
		UICamera.onScreenResize -= ScreenSizeChanged;
	}
	
	void ScreenSizeChanged()
	{
		// Only needed once runOnlyOnce has disabled Update; otherwise Update already runs every
		// frame.
		if (mStarted && runOnlyOnce) Update();
	}
	
	void Start ()
	{
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		mRoot = NGUITools.FindInParents<UIRoot>(gameObject);
		Update();
		mStarted = true;
	}
	
	void Update ()
	{
		float pixelSizeAdjustment;

		if(uiCamera != null)
		{
			mRect = uiCamera.pixelRect;
			if (mRoot != null)
				pixelSizeAdjustment = mRoot.pixelSizeAdjustment;
			else
				pixelSizeAdjustment = 1f;
		}
        else
        {
            return;
        }
		
		float x = mRect.width;
		float y = mRect.height;
		
		if (pixelSizeAdjustment != 1f && y > 1f)
		{
			// Converts to the root's virtual height. A 2048x1536 camera with activeHeight 768
			// gives a scale of 0.5 and x of 1024, so localScale.x is 1 with the default
			// screenWidth.
			float scale = mRoot.activeHeight / y;
			x *= scale;
			y *= scale;
		}
				
		Vector3 localScale = mTrans.localScale;
		localScale.x = x / screenWidth;
        // With initialSize 200x100 and an x scale of 0.8, the y scale is 0.8 * 100 / 200 = 0.4.
        localScale.y = (localScale.x * initialSize.y / initialSize.x);
		
		if (mTrans.localScale != localScale)
		{
			mTrans.localScale = localScale;						
		}		
		
		// Update once then disable this
		if(runOnlyOnce == true && Application.isPlaying)
		{
			enabled = false;
		}
	}
}
