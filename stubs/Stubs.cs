// Plain stand-ins for the game (with its hooks and Remix menu), BepInEx, Unity and MonoMod's Hook.
using System.Reflection;
using HarmonyLib;

public class RainWorld { public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(_ => { }, this); }

public class StoryGameSession
{
	public List<AbstractCreature> Players = new();
	public int slugPupMaxCount => 1;
}

public class AbstractCreature { public Creature realizedCreature; }
public class Creature { }
public class Player : Creature { public PlayerState playerState; }
public class PlayerState { public SlugcatStats.Name slugcatCharacter; }
public class SlugcatStats { public record Name(string value); }

namespace On
{
	public static class RainWorld
	{
		public delegate void orig_OnModsInit(global::RainWorld self);
		public delegate void hook_OnModsInit(orig_OnModsInit orig, global::RainWorld self);
		public static hook_OnModsInit OnModsInit;
	}
}

namespace MoreSlugcats.MoreSlugcatsEnums
{
	public static class SlugcatStatsName { public static readonly SlugcatStats.Name Saint = new("Saint"); }
}

namespace Menu.Remix
{
	public static class MachineConnector
	{
		public static Dictionary<string, OptionInterface> RegisteredOIs = new();
		public static void SetRegisteredOI(string modID, OptionInterface oi) => RegisteredOIs[modID] = oi;
	}

	public class OptionInterface
	{
		public MixedUI.OpTab[] Tabs;
		public OptionInterface config => this;
		public Configurable<T> Bind<T>(string key, T defaultValue, ConfigurableInfo info) => new(key, defaultValue, info);
		public virtual void Initialize() { }
	}

	public record Configurable<T>(string key, T defaultValue, ConfigurableInfo info) { public T Value = defaultValue; }
	public record ConfigurableInfo(string description, object acceptable, string autoTab);
	public record ConfigAcceptableRange<T>(T min, T max);
}

namespace Menu.Remix.MixedUI
{
	public record OpTab(OptionInterface owner, string name)
	{
		public List<UIelement> items = new();
		public void AddItems(params UIelement[] elements) => items.AddRange(elements);
	}

	public record UIelement { public string description; }
	public record OpLabel(float x, float y, string text) : UIelement;
	public record OpUpdown(Configurable<int> cfg, UnityEngine.Vector2 pos, float sizeX) : UIelement;
}

namespace BepInEx
{
	public class BepInPlugin : Attribute { public BepInPlugin(string GUID, string Name, string Version) { } }
	public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}

namespace UnityEngine
{
	public class MonoBehaviour { }
	public record struct Vector2(float x, float y);
}

namespace MonoMod.RuntimeDetour
{
	// Harmony runs `to(orig, self)` in place of `from`; orig runs from's body.
	public class Hook
	{
		static Dictionary<MethodBase, (MethodInfo to, Delegate orig)> targets = new();
		[ThreadStatic] static bool inOrig;

		/// <summary>
		/// In this stub the hook method is invoked with a null target and gets only the orig
		/// delegate and the instance, so only static hooks shaped as (orig, self) work here, unlike
		/// MonoMod's Hook, which accepts instance targets and passes on every argument of the
		/// hooked method.
		/// </summary>
		public Hook(MethodBase from, MethodInfo to)
		{
			MethodInfo orig = typeof(Hook).GetMethod(nameof(Orig)).MakeGenericMethod(to.ReturnType);
			targets[from] = (to, Delegate.CreateDelegate(to.GetParameters()[0].ParameterType, from, orig));
			new Harmony(to.Name).Patch(from, new HarmonyMethod(typeof(Hook).GetMethod(nameof(Prefix))));
		}

		public static bool Prefix(object __instance, MethodBase __originalMethod, ref object __result)
		{
			if (inOrig)
			{
				inOrig = false;
				return true;
			}
			var (to, orig) = targets[__originalMethod];
			__result = to.Invoke(null, [orig, __instance]);
			return false;
		}

		public static R Orig<R>(MethodBase from, object self)
		{
			inOrig = true;
			return (R)from.Invoke(self, null);
		}
	}
}
