/*
 * Host that configures a UIViewport and reports whether it is fullscreen.
 */
using UnityEngine;
public interface IModelViewerHost 
{
    void SetupViewport(UIViewport viewport, out bool fullscreen);
}
