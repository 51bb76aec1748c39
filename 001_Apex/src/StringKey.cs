/*
 * Localization keys of GameCore's version-update and quit prompts, looked up through
 * UIUtility.GetLocal. No term of them is found in the code or its data, so each key is the
 * constant's own name; a key the localization lacks shows as "<KEY>".
 */
namespace App;

public class StringKey
{
    public const string VERSION_UPDATE_MESSAGE_FORCED_FORMAT = "VERSION_UPDATE_MESSAGE_FORCED_FORMAT";
    public const string VERSION_UPDATE_MESSAGE_FORCED_TITLE = "VERSION_UPDATE_MESSAGE_FORCED_TITLE";
    public const string VERSION_UPDATE_MESSAGE_OPTIONAL_FORMAT = "VERSION_UPDATE_MESSAGE_OPTIONAL_FORMAT";
    public const string VERSION_UPDATE_MESSAGE_OPTIONAL_TITLE = "VERSION_UPDATE_MESSAGE_OPTIONAL_TITLE";
    public const string VERSION_UPDATE_MESSAGE_BUTTON_UPDATE = "VERSION_UPDATE_MESSAGE_BUTTON_UPDATE";
    public const string VERSION_UPDATE_MESSAGE_BUTTON_IGNORE = "VERSION_UPDATE_MESSAGE_BUTTON_IGNORE";
    public const string QUIT_PROMPGING_QUIT_TITLE = "QUIT_PROMPGING_QUIT_TITLE";
    public const string QUIT_PROMPGING_QUIT_MESSAGE = "QUIT_PROMPGING_QUIT_MESSAGE";
}
