/*
 * Shows floating text messages under a root and reuses UIMessageItem objects through a pool.
 * Append moves every live item up by spacing before the new one begins. Update returns items that
 * have deactivated themselves to the pool and drops destroyed ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePanelMessage : MonoBehaviour
{
    public Transform root;
    public GameObject messagePrefab;
    public float spacing = 50;

    Queue<UIMessageItem> m_cache = new Queue<UIMessageItem>();
    List<UIMessageItem> m_items = new List<UIMessageItem>();

    void Awake()
    {
        if (root == null)
            root = transform;
    }

    void Update()
    {
        UpdateItems();
    }

    public void Append(string msg, float duration, Color color)
    {
        var item = GetNewMessage();
        if (item == null)
            return;

        AdjustItems();

        item.Begin(msg, duration, color);
        m_items.Add(item);
    }

    UIMessageItem GetNewMessage()
    {
        UIMessageItem item = null;
        if (m_cache.Count > 0)
        {
            // A pooled item that was destroyed dequeues as null, so the code falls through and
            // creates a fresh instance.
            item = m_cache.Dequeue();
            if (item != null)
            {
                NGUITools.SetActive(item.gameObject, true);
                return item;
            }
        }

        if (messagePrefab == null)
            return null;

        var go = NGUITools.AddChild(root.gameObject, messagePrefab);
        item = go.GetComponent<UIMessageItem>();
        if (item == null)
            item = go.AddComponent<UIMessageItem>();
        return item;
    }

    void UpdateItems()
    {
        // Walks backward so RemoveAt does not skip the entry after a removed one.
        for (int i = m_items.Count - 1; i >= 0; i--)
        {
            var item = m_items[i];
            if (item == null || item.gameObject == null)
            {
                m_items.RemoveAt(i);
            }
            else if (!item.gameObject.activeSelf)
            {
                m_items.RemoveAt(i);
                m_cache.Enqueue(item);
            }
        }
    }

    void AdjustItems()
    {
        for (int i = m_items.Count - 1; i >= 0; i--)
        {
            var item = m_items[i];

            if (item == null || item.gameObject == null)
                continue;

            var pos = item.transform.localPosition;
            // Example: with spacing 50, live items at y 0, 50 and 100 move to 50, 100 and 150.
            pos.y += spacing;
            item.transform.localPosition = pos;
        }
    }
}
