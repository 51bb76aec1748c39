/*
 * Keeps a lazily created registry of tutorial props and runs them by name. Props add and remove
 * themselves without creating duplicates. OnPropExecute runs every registered prop whose name
 * matches, and an empty name on either side matches all. InstanceValid lets callers check for the
 * registry without creating it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TutorialPropMgr : MonoBehaviour {

    static private TutorialPropMgr s_instance = null;
    static public bool InstanceValid {
        get {
            return s_instance != null;
        }
    }
    static public TutorialPropMgr Instance {
        get {
            if (s_instance == null) {
                GameObject newGO = new GameObject("TutorialPropMgr");
                s_instance = newGO.AddComponent<TutorialPropMgr>();
            }
            return s_instance;
        }
    }

    private List<ITutorialProp> myProps = new List<ITutorialProp>();
    public void AddTutorialProp(ITutorialProp inProp) {
        if (!myProps.Contains(inProp)) {
            myProps.Add(inProp);
        }
    }
    public void RemoveTutorialProp(ITutorialProp inProp) {
        if (myProps.Contains(inProp)) {
            myProps.Remove(inProp);
        }
    }
    public void OnPropExecute(string inName) {
        // Iterates a snapshot, so a prop may register or unregister during ITP_Execute without
        // breaking the loop.
        foreach (ITutorialProp i in myProps.ToArray()) {
            string name = i.ITP_Name();
            // Example: OnPropExecute("") runs every prop, and a prop with an empty name runs for
            // any request.
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(inName) || name == inName) {
                i.ITP_Execute();
            }
        }
    }
}
