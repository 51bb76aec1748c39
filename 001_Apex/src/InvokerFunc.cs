/// <summary>
/// Parameterless, void delegate for callbacks that take and return nothing.
/// </summary>
public delegate void InvokerFunc();
