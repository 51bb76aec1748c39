/*
 * Load-balanced update contract with repeat flag and nullable interval, plus main-thread
 * marshalling.
 */
using System;

namespace Apex.LoadBalancing
{
	public interface ILoadBalanced
	{
		bool repeat { get; }

		float? ExecuteUpdate(float deltaTime, float nextInterval);
	}

    public interface IMarshaller
    {
		void ExecuteOnMainThread(Action a);
    }
}
