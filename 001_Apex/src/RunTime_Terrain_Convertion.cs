using UnityEngine;
using VacuumShaders.TerrainToMesh;

/// <summary>
/// This demonstrates how you can convert mesh from script in Runtime
/// </summary>
public class RunTime_Terrain_Convertion : MonoBehaviour 
{
    /// <summary>
    /// Terrain to convert; when left unassigned, Start does nothing and no components or children
    /// are added.
    /// </summary>
    public Terrain sourceTerrain;

    //Here you can change conversion options
    public TerrainConvertInfo convertInfo;

    /// <summary>
    /// Conversion runs once in Start, so changes to the fields after the first frame have no
    /// effect.
    /// </summary>
    void Start()
    {
        if (sourceTerrain != null)
        {
            ///Convert terrain.
            ///Convert( ... * delegate is used to show progress bar. This is optional. You can pass NULL ... * )
            Mesh[] convertedMesh = TerrainToMeshConverter.Convert(sourceTerrain, convertInfo, null);

            // A null result means nothing is created, neither material nor renderer.
            if (convertedMesh != null)
            {
                ///Use Unlit/Texture shader on material for conversion
                Material mat = new Material(Shader.Find("Unlit/Texture"));


                ///If it is only one mesh (no splitting was used while conversion), just create MeshFilter and MeshRenderer
                ///on same object as script is attached
                if(convertedMesh.Length == 1)
                {
                    ///MeshFilter
                    MeshFilter meshFilter = gameObject.GetComponent<MeshFilter>();
                    // Reuses an existing MeshFilter so a second conversion on the same object does
                    // not fail on a duplicate component.
                    if (meshFilter == null) meshFilter = gameObject.AddComponent<MeshFilter>(); ///Add if does not exist

                    ///Assign mesh on this object
                    meshFilter.sharedMesh = convertedMesh[0];



                    ///MeshRenderer
                    MeshRenderer meshRenderer = gameObject.GetComponent<MeshRenderer>();
                    // Same reuse rule as the MeshFilter: an existing renderer keeps its place and
                    // only gets the new material.
                    if (meshRenderer == null) meshRenderer = gameObject.AddComponent<MeshRenderer>(); ///Add if does not exist

                    ///Assign material to this renderer
                    meshRenderer.sharedMaterial = mat;
                }
  

                ///Multiple meshes because of splitting.  Create childs under this object        
                else
                {
                    // One child per split mesh, named after the mesh, all sharing the single
                    // material made above.
                    for(int i = 0; i < convertedMesh.Length; i++)
                    {
                        ///New child
                        GameObject newCH = new GameObject(convertedMesh[i].name);

                        ///Set parent and center it
                        newCH.transform.parent = gameObject.transform;
                        // Zero local offset keeps each split piece where the converter placed it
                        // relative to this object.
                        newCH.transform.localPosition = Vector3.zero;


                        ///Add MeshFilter to child
                        MeshFilter meshFilter = newCH.AddComponent<MeshFilter>();

                        ///Assign mesh on child object
                        meshFilter.sharedMesh = convertedMesh[i];


                        ///Add MeshRenderer to child
                        MeshRenderer meshRenderer = newCH.AddComponent<MeshRenderer>();

                        ///Assign material to this renderer
                        meshRenderer.sharedMaterial = mat;
                    }
                }
            }
        }
    }
}
