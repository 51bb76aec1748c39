/// <summary>
/// Marks this sound's source type as Sfx before the base SoundObject startup runs.
/// </summary>
public class AbilityBotSoundObject : SoundObject
{
	protected override void Start()
	{
		sourceType = "Sfx";
		base.Start();
	}
}
