/*
 * An asset holding one scene look for SceneVisualMgr: render values, lightmap textures, character
 * brightness and per-material shader properties. Each property is stored as a float or a colour
 * according to its type. The field defaults are the values a freshly created asset starts with.
 */
using System;
using UnityEngine;

[CreateAssetMenu]
public class SceneVisualSettings : ScriptableObject
{
	public enum ValueType
	{
		Float = 0,
		Color = 1,
	}

	[Serializable]
	public class MaterialProperty
	{
		public string name;

		public ValueType type;

		public float valueFloat;

		public Color valueColor = Color.black;
	}

	[Serializable]
	public class MaterialInfo
	{
		public string name;

		public MaterialProperty[] properties;
	}

	[Serializable]
	public class RenderSettings
	{
		public Texture2D[] lightmaps;

		public Color ambientColor = Color.grey;

		public float ambientIntensity = 1f;

		public bool fog = true;

		public FogMode fogMode = FogMode.Linear;

		public Color fogColor = Color.white;

		public float fogStartDistance = 50f;

		public float fogEndDistance = 100f;
	}

	[Serializable]
	public class CharacterSettings
	{
		public float brightness = 1f;
	}

	public RenderSettings renderSettings;

	public CharacterSettings characterSettings;

	public MaterialInfo[] materials;

	/// <summary>
	/// Editor menu action that adds the leading underscore to stored property names. Names that
	/// already start with "_" are left alone, so running it twice changes nothing.
	/// </summary>
	[ContextMenu("Convert")]
	private void ConvertPropertyNames()
	{
		foreach (MaterialInfo materialInfo in materials)
		{
			foreach (MaterialProperty materialProperty in materialInfo.properties)
			{
				if (!materialProperty.name.StartsWith("_"))
				{
					materialProperty.name = "_" + materialProperty.name;
				}
			}
		}
	}
}
