using System;
using System.Collections.Generic;
using UnityEngine;



// cache by path
public class ObjectCache
{
    public const int CACHE_SIZE_MAX_DEFAULT = 64;
    public const int CACHE_REPORT_INTERVAL_DEFAULT = 100;

	public delegate UnityEngine.Object LoadObjectFunction(string path);
    public delegate void UnloadObjectFunction(string path, UnityEngine.Object obj);

    public ObjectCache(
                        string name, 
                        int cacheSizeMax = CACHE_SIZE_MAX_DEFAULT, 
                        int reportInterval = CACHE_REPORT_INTERVAL_DEFAULT,  
                        UnloadObjectFunction unloadFunc = null)
    {
        m_name = name;
        m_cacheSizeMax = cacheSizeMax;
        m_reportInterval = reportInterval;
        m_unloadFunc = unloadFunc;

        if (m_reportInterval <= 0) 
        {
            m_reportInterval = CACHE_REPORT_INTERVAL_DEFAULT;
        }
    }

    public float HitRatio
    {
        // Ratio of hits to lookups, e.g. 3 hits in 10 lookups gives 0.3; 0 before any lookup.
        get { return (m_hitCount == 0) ? 0 : ( (float)m_cacheHitCount / (float)m_hitCount ); }
    }

    /// <summary>
    /// While locked, Add never evicts; unlocking trims the cache back down to its maximum size at
    /// once.
    /// </summary>
    public bool Locked
    {
        get { return m_locked; }
        set 
        {
            if (m_locked == value) 
                {
                return;
            }

            m_locked = value;
            if (value == false)
            {
                // not locked anymore, flush every thing to the limit size now
                _Flush();
            }
        }
    }

    public bool Has(string path)
    {

        if (string.IsNullOrEmpty(path))
        {
            return false;
        }
        
        UnityEngine.Object obj;
        bool has = m_storage.TryGetValue(path, out obj);
        return has;
    }

    public bool TryGet(string path, out UnityEngine.Object obj)
    {
        if (string.IsNullOrEmpty(path))
        {
            obj = null;
            return false;
        }
        
        // is recorded in cache or in existing values?
        m_hitCount++;
        // Logs the hit ratio every m_reportInterval lookups; an interval of zero or less was
        // replaced by the default in the constructor.
        if ((m_hitCount % m_reportInterval) == 0)
        {
            Debug.Log(j.StringTable.Get(65987) + m_name + j.StringTable.Get(65542) + this.HitRatio + j.StringTable.Get(65563) + m_storage.Count);
        }
                
        if (m_storage.TryGetValue(path, out obj))
        {
            // but attention it moves to the top, so from this step on it won't be the LRU any more
            Update(path);
            return true;
        }
        else
        {
            return false;
        }
    }
    

    // Get -> TryGet -> Add(CreateObject())
    public UnityEngine.Object Get(string path, LoadObjectFunction loadFunc = null)
    {
        // args check
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        
        UnityEngine.Object obj;
        
        // is recorded in cache or in existing values?
        bool found = this.TryGet(path, out obj);

        if (found)
        {
            return obj;
        }
        else
        {
            if( loadFunc != null )
            {
                obj = loadFunc( path );
                // A null load result is cached too, so later Get calls return null without loading
                // again.
                Add(path, obj);
            }
            
            return obj;
        }
    }
    
    /// <summary>
    /// Throws if path is already present: m_storage.Add fails after the key was added to m_LRU,
    /// leaving a duplicate LRU entry.
    /// </summary>
    public void Add(string path, UnityEngine.Object obj)
    {
        // if entries exceed Limit, remove the LRU (the footer) first
        System.Collections.Generic.LinkedListNode<string> newNode = m_LRU.AddLast(path);
        
        // add new entry to dictionary
        m_storage.Add(path, obj);
        
        // should be placed after m_LRU update
        // must be sure if the adding object will response via Update(path) after this setence
        // NOTICE
        if (!m_locked && m_cacheSizeMax > 0)
        {
            // At most one entry is evicted per Add; an over-full cache after unlocking is trimmed
            // by _Flush.
            if (m_LRU.Count > m_cacheSizeMax)
            {
                string pathKilled = m_LRU.First.Value;
                // ALERT KILL HIM
                m_LRU.RemoveFirst();
                
                // time consuming
                Remove(pathKilled);
            }
        }
    }
    
    /// <summary>
    /// Removes from m_storage and m_LRU; callers that evict have already taken the key out of m_LRU.
    /// </summary>
    public void Remove(string path)
    {
        UnityEngine.Object killed;
        if (!m_storage.TryGetValue(path, out killed))
        {
            return;
        }
        
        bool didit = m_storage.Remove(path);
        m_LRU.Remove(path);

        _UnloadOne(path, killed);
    }
    
    public void RemoveAllContains( string partialName )
    {
        List<string> removeList = new List<string>();
        
        foreach( var pair in m_storage )
        {
            if( pair.Key.Contains( partialName ) ){
                removeList.Add( pair.Key );
            }
        }
        
        foreach( var removePath in removeList ){
            // Direct removals also take the path out of m_LRU, so it no longer counts toward the
            // limit.
            this.Remove( removePath );
        }
    }
    
    public void Clear()
    {
        // Unload runs before the clear; the callback must not change this cache, or the
        // enumeration throws.
        foreach( var pair in m_storage )
        {
            var pathKilled = pair.Key;
            var killed = pair.Value;
            _UnloadOne(pathKilled, killed);
        }

        // clear all
        m_LRU.Clear();
        m_storage.Clear();        
    }

    // already known to hit in cache
    void Update(string path)
    {
        // reistert path(key) at the head of queue
        bool removed = m_LRU.Remove( path );
        var newNode = m_LRU.AddLast( path );
        
        // for record
        m_cacheHitCount++;
    }
    
    /// <summary>
    /// Null objects are skipped; a throwing unload callback is logged so one failure does not stop
    /// an eviction loop.
    /// </summary>
    void _UnloadOne(string path, UnityEngine.Object obj)
    {
        if( obj == null)
        {
            return;
        }

        if( m_unloadFunc != null)
        {        
            try
            {
                m_unloadFunc(path, obj);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
        else
        {
            GameObject.Destroy(obj);
        }        
    }

    void _Flush()
    {
        if (m_cacheSizeMax <= 0)
        {
            // only used when _cacheSizeMax = 0;
            return;
        }

        while (m_LRU.Count > m_cacheSizeMax)
        {
            string pathKilled = m_LRU.First.Value;
            // ALERT KILL HIM
            m_LRU.RemoveFirst();
            
            // time consuming
            Remove(pathKilled);
        }
    }

    private Dictionary<string, UnityEngine.Object> 
                                                            m_storage = new Dictionary<string, UnityEngine.Object>();
    private System.Collections.Generic.LinkedList<string>   m_LRU = new System.Collections.Generic.LinkedList<string>();
    private int                                             m_cacheSizeMax = CACHE_SIZE_MAX_DEFAULT;
    private int                                             m_reportInterval = CACHE_REPORT_INTERVAL_DEFAULT;
    
    private string                                          m_name;
    private int                                             m_cacheHitCount;
    private int                                             m_hitCount;
    
    private UnloadObjectFunction                            m_unloadFunc = null;
    
    private bool                                            m_locked = false;
}
