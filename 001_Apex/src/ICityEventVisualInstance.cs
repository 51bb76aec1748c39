/*
 * Begin and end events hand their handlers an Action; the notify event passes a string.
 */
using System;

public interface ICityEventVisualInstance
{
    event Action<Action> onEventVisualBegin;
    event Action<Action> onEventVisualEnd;
    event Action<string> onEventVisualNotify;
}
