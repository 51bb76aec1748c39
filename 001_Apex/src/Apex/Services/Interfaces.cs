/*
 * Service contracts: a layer mask with name and layer conversions, a message bus factory, and a
 * typed message handler.
 */
using UnityEngine;

namespace Apex.Services
{
    public interface ILayerMask
    {
        int value { get; set; }

        string LayerToName(int layer);

        int NameToLayer(string layerName);

        int GetMask(string[] layerNames);
    }

	/// <summary>
	/// Adds no members; it reuses LoadBalancing.ILoadBalanced under this namespace.
	/// </summary>
	public interface ILoadBalanced : LoadBalancing.ILoadBalanced
	{ }

    public interface IMessageBusFactory
    {
        IMessageBus CreateMessageBus();
    }

    /// <summary>
    /// T is contravariant, so a handler for a base message type also handles derived ones.
    /// </summary>
    public interface IHandleMessage<in T>
    {
		void Handle(T message);
    }
}
