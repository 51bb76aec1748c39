/*
 * Localization terms of the launcher's loading steps, read through ScriptLocalization.Get. The
 * terms are not found in the code or its data, so each is the constant's own name.
 */
public class CommonTerms
{
    public const string LOADING = "LOADING";
    public const string CONNECTING = "CONNECTING";
}
