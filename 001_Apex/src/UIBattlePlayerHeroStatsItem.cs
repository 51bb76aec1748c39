/*
 * Shows a hero in a combat report's stats list. It copies the report's hero fields into a
 * UIBattlePlayerHeroInfo and runs them through the inherited SetInfo, which sets heroID, frame,
 * level and stars. It then writes the damage as text and the dealt progress onto a bar.
 */
using net.velmevel.proto;
using PB = net.velmevel.proto;

public class UIBattlePlayerHeroStatsItem : UIBattlePlayerHeroItem
{
	public UIProgressBar progress;
	public UILabel labelValue;
	
	public void SetStatsInfo(UICombatReportHeroStatsInfo hero, int summary)
	{
		var playerHero = new UIBattlePlayerHeroInfo();
		playerHero.heroIcon = hero.icon;
		playerHero.roleIcon = hero.roleIcon;
		playerHero.id = hero.id;
		playerHero.colorRank = hero.quality;
		playerHero.level = hero.level;
		playerHero.status = HeroItemStatus.Common;
		playerHero.starRating = hero.starRating;
		playerHero.unitType = hero.unitType;
		playerHero.heroProfession = hero.heroProfession;
		playerHero.preamble = hero.preamble;

		SetInfo(playerHero);


		if (labelValue != null)
		{
			labelValue.text = string.Format("{0}", hero.damage);
		}
		
		if (progress != null)
		{
			progress.value = hero.detail.dealtProgress;
		}
	}
}
