/*
 * A MonoBehaviour whose Awake is empty, so it adds no behaviour of its own.
 */
using UnityEngine;

public class CampaignFogRoot : MonoBehaviour
{
    void Awake()
    {
    }
}
