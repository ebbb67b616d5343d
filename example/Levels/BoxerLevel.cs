using UnityEngine;

/// <summary>
/// BoxingBoxer: the profile screen with its intro panels and gym panel, the player's boxer model, the
/// two tutorials, the popups the profile forces off, and the shop and currency panels.
/// </summary>
public static class BoxerLevel
{
	public static void Build()
	{
		Host.Make("player1", null, typeof(SkinnedMeshRenderer), typeof(InitializerBoxer));

		// The profile: off until BoxerProfile shows it; its intro panels off until their commands play.
		var profile = Host.Make("profilecustomizationpanel", null, typeof(UIPanel));
		Host.Make("titlepanelprofile", profile, typeof(UIPanel)).SetActive(false);
		Host.Make("beltframe01", profile, typeof(UIPanel)).SetActive(false);
		Host.Make("profilepanel01", profile, typeof(UIPanel)).SetActive(false);
		var gymPanel = Host.Make("gympanel", profile, typeof(UIPanel));
		profile.SetActive(false);

		var ui = Host.Make("_UI", null, typeof(BoxingUIEpic), typeof(GymAdapter));
		var gym = ui.GetComponent<GymAdapter>();
		gym.nameLabel = Host.Make<UILabel>("gym_name", gymPanel);
		gym.powerLabel = Host.Make<UILabel>("gym_power", gymPanel);
		gym.resistanceLabel = Host.Make<UILabel>("gym_resistance", gymPanel);
		gym.speedLabel = Host.Make<UILabel>("gym_speed", gymPanel);
		gym.staminaLabel = Host.Make<UILabel>("gym_stamina", gymPanel);

		Host.Make("UI_Tutorial_Profile", null, typeof(UIPanel), typeof(ProfileTutorialManager)).SetActive(false);
		Host.Make("UI_Tutorial_GymMain", null, typeof(UIPanel)).SetActive(false);
		Host.Make("skilllockedpanel", null, typeof(UIPanel));
		Host.Make("energynotificationpanel", null, typeof(UIPanel));
		MainMenuLevel.Shop();
	}
}
