/*
 * Height lookup storage choice: a Dictionary or a QuadTree.
 */
namespace Apex.DataStructures
{
    public enum HeightLookupType
    {
        Dictionary,
        QuadTree
    }
}
