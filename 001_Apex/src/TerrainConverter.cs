/*
 * Turns a Terrain into one ordinary mesh object through TerrainToMeshConverter. It copies name,
 * layer, tag, position, parent, lightmap placement and collider flags from the terrain, and takes
 * shadow settings from the fields. BuildMaterial clones the terrain's material template and fills
 * in the splat layers and the control map. Start removes this component when it starts.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;
using VacuumShaders.TerrainToMesh;

public class TerrainConverter : MonoBehaviour
{
	public bool destroyOnConvert = true;

	public int vertexCountVertical = 25;

	public int vertexCountHorizontal = 25;

	public ShadowCastingMode castShadows;

	public bool receiveShadows;

	private Terrain m_terrain;

	private GameObject m_meshTerrain;

	/// <summary>
	/// Newest mesh object made by any converter, read through Terrain. Each success overwrites it.
	/// </summary>
	private static GameObject s_lastMeshTerrain;

	public static GameObject Terrain
	{
		get
		{
			return s_lastMeshTerrain;
		}
	}

	private void Start()
	{
		UnityEngine.Object.Destroy(this);
	}

	/// <summary>
	/// Returns false and builds nothing when there is no terrain, the conversion fails, or it
	/// yields other than exactly one mesh, in which case those meshes are destroyed at once. On
	/// success, the mesh object this component made earlier is destroyed first.
	/// </summary>
	private bool Generate()
	{
		if (m_terrain == null)
		{
			Debug.LogError("Should apply this script on terrain object.");
			return false;
		}
		TerrainConvertInfo terrainConvertInfo = new TerrainConvertInfo();
		terrainConvertInfo.vertexCountVertical = vertexCountVertical;
		terrainConvertInfo.vertexCountHorizontal = vertexCountHorizontal;
		terrainConvertInfo.generateUV2 = false;
		terrainConvertInfo.generateNormals = false;
		terrainConvertInfo.generateTangents = false;
		Mesh[] meshes = TerrainToMeshConverter.Convert(m_terrain, terrainConvertInfo, null);
		if (meshes == null)
		{
			Debug.LogError("Convert terrain to mesh failed.\nVertex count vertical: " + terrainConvertInfo.vertexCountVertical + " --- Vertex count hozirontal:" + terrainConvertInfo.vertexCountHorizontal + " --- Vertex count total: " + terrainConvertInfo.GetVertexCountTotal());
			return false;
		}
		if (meshes.Length != 1)
		{
			foreach (Mesh mesh in meshes)
			{
				UnityEngine.Object.DestroyImmediate(mesh);
			}
			Debug.LogError("Mesh count is " + meshes.Length + ", but expect 1.");
			return false;
		}
		if (m_meshTerrain != null)
		{
			UnityEngine.Object.Destroy(m_meshTerrain);
			m_meshTerrain = null;
		}
		GameObject gameObject = new GameObject(m_terrain.gameObject.name);
		gameObject.layer = m_terrain.gameObject.layer;
		gameObject.tag = m_terrain.tag;
		gameObject.transform.position = m_terrain.transform.position;
		gameObject.transform.parent = m_terrain.transform.parent;
		MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();
		meshFilter.sharedMesh = meshes[0];
		MeshRenderer meshRenderer = gameObject.AddComponent<MeshRenderer>();
		meshRenderer.sharedMaterial = BuildMaterial();
		meshRenderer.lightmapIndex = m_terrain.lightmapIndex;
		meshRenderer.lightmapScaleOffset = m_terrain.lightmapScaleOffset;
		meshRenderer.shadowCastingMode = castShadows;
		meshRenderer.receiveShadows = receiveShadows;
		Collider terrainCollider = m_terrain.GetComponent<Collider>();
		if (terrainCollider != null)
		{
			MeshCollider meshCollider = gameObject.AddComponent<MeshCollider>();
			meshCollider.isTrigger = terrainCollider.isTrigger;
			meshCollider.sharedMaterial = terrainCollider.sharedMaterial;
		}
		m_meshTerrain = gameObject;
		s_lastMeshTerrain = gameObject;
		return true;
	}

	/// <summary>
	/// Returns null when there is no terrain. At most four splat layers are set, as _Splat0 to
	/// _Splat3, and only the first alphamap texture becomes _Control, so any further layers are not
	/// applied.
	/// </summary>
	private Material BuildMaterial()
	{
		if (m_terrain == null)
		{
			return null;
		}
		Material material = new Material(m_terrain.materialTemplate);
		TerrainData terrainData = m_terrain.terrainData;
		int layerCount = Mathf.Min(4, terrainData.splatPrototypes.Length);
		for (int i = 0; i < layerCount; i++)
		{
			SetupTileProperty(material, "_Splat" + i, terrainData.splatPrototypes[i], terrainData.size);
		}
		if (terrainData.alphamapTextures != null && terrainData.alphamapTextures.Length > 0)
		{
			material.SetTexture("_Control", terrainData.alphamapTextures[0]);
		}
		return material;
	}

	/// <summary>
	/// Turns world-unit tile size and offset into UV values across the whole terrain. For example,
	/// a 500 by 500 terrain with 10 by 10 tiles gives scale (50, 50), and a tile offset of 5 gives
	/// offset 0.5.
	/// </summary>
	private void SetupTileProperty(Material material, string name, SplatPrototype sp, Vector3 terrainSize)
	{
		material.SetTexture(name, sp.texture);
		material.SetTextureScale(name, new Vector2(terrainSize.x / sp.tileSize.x, terrainSize.z / sp.tileSize.y));
		material.SetTextureOffset(name, new Vector2(sp.tileOffset.x / sp.tileSize.x, sp.tileOffset.y / sp.tileSize.y));
	}
}
