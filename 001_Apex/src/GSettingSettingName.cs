/*
 * Names of the rows of the game settings tab that CameraSettings reads (camera shake times and
 * vectors). Not found in the code, so each is the member's own name.
 */
public class GSettingSettingName
{
    public class Camera
    {
        public const string SmallShakeTime = "SmallShakeTime";
        public const string SmallShakeVectorX = "SmallShakeVectorX";
        public const string SmallShakeVectorY = "SmallShakeVectorY";
        public const string SmallShakeVectorZ = "SmallShakeVectorZ";
        public const string BigShakeTime = "BigShakeTime";
        public const string BigShakeVectorX = "BigShakeVectorX";
        public const string BigShakeVectorY = "BigShakeVectorY";
        public const string BigShakeVectorZ = "BigShakeVectorZ";
    }
}
