/*
 * The tag under which AssetLoader loads and unloads its asset bundles; ResourceMgr only writes it
 * to its load log. Its text is not found in the code, so it is the constant's own name.
 */
public class AppVersion
{
    public const string MAIN_BUNDLE_TAG = "MAIN_BUNDLE_TAG";
}
