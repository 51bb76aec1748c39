/*
 * Keys of the analytics events that ContextNodeScreen sends for button clicks. A screen's name is
 * sent under the key "ui_name", as GameUI does for screen switches; the button keys are not found
 * in the code, so they are the constants' own names.
 */
public class BiParam
{
    public const string SCREEN_NAME = "ui_name";

    public class UIButton
    {
        public const string BUTTON_NAME = "BUTTON_NAME";
        public const string BUTTON_MODE = "BUTTON_MODE";
    }
}
