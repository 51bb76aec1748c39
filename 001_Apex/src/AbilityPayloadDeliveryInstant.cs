/*
 * A delivery that keeps the base behavior and makes Update a no-op.
 */
using UnityEngine;

public class AbilityPayloadDeliveryInstant : AbilityPayloadDelivery
{
	public AbilityPayloadDeliveryInstant(PayloadInfo info) : base(info)
	{
	}

	public override void Update()
	{
	}
}
