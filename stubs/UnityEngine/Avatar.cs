// Stand-in for the Unity engine: a character's bone layout asset.
namespace UnityEngine
{
    public class Avatar : Object
    {
    }
}
