using System.Reflection;
using net.velmevel.proto;
using UnityEngine;
using Xunit;

namespace Tests.Screens
{
    using Assert = Xunit.Assert;

    public class AccountCityScreenTests
    {
        [Fact]
        public void The_player_center_renames_the_player_through_the_server_and_its_options_save_a_choice()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            server.Request(() => ClientContext.Instance.SwitchTo(ContextNodeType.Manor));
            // What the HUD's settings button does.
            ClientContext.Instance.SwitchIn(ContextNodeType.PlayerCenter, "BI", "btn_player_setting");
            Assert.Equal("PlayerCenter", GameUI.CurrentScreen);
            var screen = Object.FindObjectOfType<GameScreenPlayer>();

            screen.btnEdit.SendMessage("OnClick");
            screen.inputName.value = "Ayla";
            server.Request(() => screen.btnUpdateName.SendMessage("OnClick"));
            Assert.Equal("Ayla", PlayerMgr.Instance.GetLocalPlayer().name);
            Assert.Equal("Ayla", screen.labelName.text);

            screen.btnSettings.SendMessage("OnClick");
            Assert.Equal("Options", GameUI.GetCurDialogName());
            Host.Step(0.02f);
            // A choice ticked in the dialog is saved by its okay button.
            var options = Object.FindObjectOfType<GameDialogOptions>();
            bool notification = PlayerMgr.Instance.GetCurGameSettings().notification;
            options.toggleRoot.Find("notification").SendMessage("OnClick");
            server.Request(() => options.btnOkay.SendMessage("OnClick"));
            Assert.Equal(!notification, PlayerMgr.Instance.GetCurGameSettings().notification);
        }

        [Fact]
        public void A_tapped_building_opens_its_screen_through_the_city_menu_whose_resource_bar_opens_the_shop()
        {
            using var server = new Server.Connection();
            Object.Instantiate(Resources.Load<GameObject>("GameUI"));
            BuildingCtrl fortuneTeller = null;
            // The city's level with its troop visual, the fortune teller and the godrays manager a tap's effect reads (art is not here).
            Host.AddScene(EnterCityHelper.CITY1, () =>
            {
                new GameObject("CityTroopVisual").AddComponent<CityTroopVisual>();
                fortuneTeller = new GameObject("FortuneTeller").AddComponent<BuildingCtrl>();
                fortuneTeller.type = BuildingType.BUILDING_FORTUNETELLER;
                var rays = new GameObject("Godrays");
                rays.SetActive(false);
                var godrays = rays.AddComponent<CityBuildingGodraysMgr>();
                godrays.buildingTypes = new BuildingType[0];
                godrays.buildingGodrays = new Transform[0];
                rays.SetActive(true);
            });
            // The building sheet's row.
            var sheet = (ResBuildingInfo[,])typeof(BuildingBehavior).GetField("s_buildingStaticInfos", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            sheet[(int)BuildingType.BUILDING_FORTUNETELLER, 1] = new ResBuildingInfo { type = BuildingType.BUILDING_FORTUNETELLER, rating = 1 };
            try
            {
                server.Request(() => ClientContext.Instance.SwitchTo(ContextNodeType.Manor));
                server.StepUntil(() => BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_FORTUNETELLER) != null);
                // The stand-in's city keeps the fortune teller locked; the city screen opens as the core opens it once the level is there.
                BuildingBehavior.Instance.ResetBuildingInst(new[] { new BuildingInfo { type = BuildingType.BUILDING_FORTUNETELLER, isLock = false } });
                ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
                // The building's tap: the city screen's context menu enters it.
                fortuneTeller.SendMessage("OnSelectionChanged", true);
                Assert.Equal("FortuneTeller", GameUI.CurrentScreen);

                // Its resource bar's add-gem button opens the shop.
                server.Request(() => Object.FindObjectOfType<GameScreenFortuneTeller>().resPanel.buttonAddGem.SendMessage("OnClick"));
                Assert.Equal("Emporium", GameUI.CurrentScreen);
            }
            finally
            {
                sheet[(int)BuildingType.BUILDING_FORTUNETELLER, 1] = null;
            }
        }
    }
}
