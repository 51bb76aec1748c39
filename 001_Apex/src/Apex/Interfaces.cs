/*
 * Basic Apex contracts: exposing a GameObject, and re-evaluating state at runtime.
 */
using UnityEngine;

namespace Apex
{
	public interface IGameObjectComponent
	{
		GameObject gameObject { get; }
	}

	public interface ISupportRuntimeStateChange
	{
		void ReevaluateState();
	}
}
