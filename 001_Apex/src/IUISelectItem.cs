/*
 * Selectable item exposing a string id and a write-only selected flag.
 */
using UnityEngine;
public interface IUISelectItem 
{
    bool Selected { set; }
    string Id { get; }
}
