/*
 * Registers a Remix options screen once when mods initialise, binds the saved slugpup limit to it,
 * and hooks the getter of StoryGameSession.slugPupMaxCount so the game reads that limit instead of
 * its own. Sessions whose first player is Saint always get zero.
 */
using System.Reflection;
using BepInEx;
using MoreSlugcats;
using Menu;
using Menu.Remix;
using Menu.Remix.MixedUI;
using UnityEngine;
using MonoMod;
using MonoMod.RuntimeDetour;

namespace PupsForEveryone;

[BepInPlugin(MOD_ID, "Pups For Everyone", "1.01")]
public class Plugin : BaseUnityPlugin
{
	public const string MOD_ID = "eldelix.pupsforeveryone";

	public static bool AppliedAlreadyDontDoItAgainPlease = false;
	public static Configurable<int> pupCount;

	public void Awake()
	{
		On.RainWorld.OnModsInit += OnModsInit;
	}

    public static void OnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld raingame)
    {
		orig.Invoke(raingame);
		// The flag lets registration, binding and the hook happen only on the first call, even if
		// OnModsInit runs again.
		if (!AppliedAlreadyDontDoItAgainPlease) //WHY do I have to do this :sob:
		{
			AppliedAlreadyDontDoItAgainPlease = true;
			OptionInterface opt = new PupOptions();
			MachineConnector.SetRegisteredOI(MOD_ID, opt);
			// Defaults to 2, and the menu accepts 0 through 1000.
			pupCount = opt.config.Bind<int>("pupCount", 2, new ConfigurableInfo("Changes the maximum amount of slugpups that can spawn in a campaign",
				new ConfigAcceptableRange<int>(0, 1000), ""));

			// The replacement below never calls orig, so the game's own limit is ignored.
			new Hook(typeof(StoryGameSession).GetProperty("slugPupMaxCount", BindingFlags.Instance | BindingFlags.Public).GetGetMethod(), typeof(Plugin).GetMethod("StoryGameSession_slugPupMaxCount_get"));
		}
    }

	public delegate int orig_slugPupMaxCount(StoryGameSession self);
    public static int StoryGameSession_slugPupMaxCount_get(orig_slugPupMaxCount orig, StoryGameSession self)
    {
		// Each link is null-checked so unrealized or missing players fall through to the
		// configured value.
		if (self.Players?[0] != null && self.Players[0].realizedCreature != null 
			&& self.Players[0].realizedCreature is Player player && player.playerState != null && player.playerState.slugcatCharacter == MoreSlugcats.MoreSlugcatsEnums.SlugcatStatsName.Saint)
			return 0;
		return pupCount.Value;
    }
}
