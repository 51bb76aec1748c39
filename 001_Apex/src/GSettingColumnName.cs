/*
 * Column names of the game setting sheets. The camera tabs hold one row per screen aspect
 * (CameraBattleInfo.LoadFrom reads both camera tabs with these columns); the settings tab holds
 * name/value rows. The sheets are not in the repo, so each column is the member's own name.
 */
public class GSettingColumnName
{
    public class CameraBattle
    {
        public const string Aspect = "Aspect";
        public const string FOV = "FOV";
        public const string DistanceStart = "DistanceStart";
        public const string DistanceMin = "DistanceMin";
        public const string DistanceMax = "DistanceMax";
        public const string AngleMin = "AngleMin";
        public const string AngleMax = "AngleMax";
        public const string Rotation = "Rotation";
        public const string FriendAbilityDistance = "FriendAbilityDistance";
        public const string EnemyAbilityDistance = "EnemyAbilityDistance";
        public const string AutoCenterOffset = "AutoCenterOffset";
    }

    public class Setting
    {
        public const string Name = "Name";
        public const string Value = "Value";
    }
}
