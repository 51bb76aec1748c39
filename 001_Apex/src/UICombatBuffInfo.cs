using UnityEngine;

/// <summary>
///// 一个UIEffectState类似，有几个图片，倒计时器，，（如果没有改良过的话，
/// </summary>
public class	UICombatBuffInfo
{
	/// <summary>
	/// Texture2D路径
	/// </summary>
	public string icon;
	public int id;
	public bool isDebuff;
	//有buff的时候通过手动scale hud层
	public float time;
}
