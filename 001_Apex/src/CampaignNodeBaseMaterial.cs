/*
 * Switches a map node's renderer between an active and an inactive material, then tints it with
 * the base color for the node's difficulty.
 */
using UnityEngine;
using net.velmevel.proto;
using System.Collections.Generic;

public class CampaignNodeBaseMaterial : CampaignNodeActiver
{
    public string dm = "MapNodeMaterial/Despair";
    public string am = "MapNodeMaterial/Active";

    private Renderer r;

    private const string PATH_PREFIX = "MapNodeMaterial/";

	private static Dictionary<string, Material> s_material = new Dictionary<string, Material>();

    private static Material GetMaterial(string value)
    {
		if (s_material.ContainsKey(value))
			return s_material[value];
		// dm and am may already start with the prefix, so it is added only when missing.
		string path = value.StartsWith(PATH_PREFIX, System.StringComparison.Ordinal) ? value : PATH_PREFIX + value;
		return Resources.Load<Material> (path);
    }

    void Awake()
    {
        r = GetComponent<Renderer>();
    }


    public override void Active(CampaignNode node, bool active)
    {
        // Without a Renderer found in Awake, nothing changes. With a null node, the material is
        // swapped but not tinted.
        if (r == null)
        {
            return;
        }
        r.material = active ? GetMaterial (am) : GetMaterial (dm);
        if (node != null)
        {
            // The tint comes from CampaignBaseMatMgr, so its Init must have run.
            r.material.SetColor ("_Color", CampaignBaseMatMgr.GetBaseColor(node.Info.difficulty));
        }
    }
}
