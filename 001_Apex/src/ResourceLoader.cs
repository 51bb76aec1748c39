/*
 * Loads resources by path and caches them per loader instance. With no bundle set it loads from
 * Resources, otherwise from ResourceMgr with the stored type, or UnityEngine.Object when none is
 * set. An optional wrapper transforms the object once before caching. Later calls for that path
 * return the cached result whatever wrapper they pass.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ResourceLoader
{
	public delegate object ResourceWrapper(object loadedRes);

	private string resBundle;
	private Type resType;
	private Dictionary<string, object> resCachePool = new Dictionary<string, object>();

	public ResourceLoader()
	{
	}

	public ResourceLoader(string bundle, Type type)
	{
		resBundle = bundle;
		resType = type;
	}

	public object Get(string path)
	{
		return Get(path, (ResourceWrapper) null);
	}

	public object Get(string path, ResourceWrapper wrapper)
	{
		if (String.IsNullOrEmpty(path))
		{
			Debug.LogError("ResourceLoader receives invalid resource path");
			return null;
		}

		object res = null;
		if (resCachePool.TryGetValue(path, out res))
		{
			return res;
		}

		if (String.IsNullOrEmpty(resBundle))
		{
			res = Resources.Load(path);
		}
		else
		{
			res = ResourceMgr.Load(resBundle, path, resType != null ? resType : typeof(UnityEngine.Object), true);
		}

		// Failed loads are not cached, so each later request for the path tries again.
		if (res == null)
		{
			Debug.LogWarning("ResourceLoader failed to load resource " + path + ", please ensure it's provided");
			return null;
		}

		if (wrapper != null)
		{
			res = wrapper(res);
		}

		resCachePool.Add(path, res);
		return res;
	}
}
