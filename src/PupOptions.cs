/*
 * Builds the mod's Remix config screen with a single tab holding a label and an up-down control
 * tied to Plugin.pupCount, which must already be bound when Initialize runs.
 */
using BepInEx;
using MoreSlugcats;
using Menu;
using Menu.Remix;
using Menu.Remix.MixedUI;
using UnityEngine;
using MonoMod;
using MonoMod.RuntimeDetour;

namespace PupsForEveryone;

public class PupOptions : OptionInterface
{	
	public override void Initialize()
	{
		base.Initialize();

		Tabs = new OpTab[] {
			new OpTab(this, "Hello")
		};

		OpLabel lab = new OpLabel(20f, 550f, "Max slugpup amount:");
		Tabs[0].AddItems(lab);

		OpUpdown up = new OpUpdown(Plugin.pupCount, new Vector2(150f, 542f), 50);
		up.description = "Changes the maximum amount of slugpups that can spawn in a campaign";
		
		Tabs[0].AddItems(up);
	}
}
