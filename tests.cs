/*
 * Runs the plugin start and mod init once in the static constructor, then checks three things: a
 * second init keeps the bound pup count, the session pup limit follows that count but drops to
 * zero for a realized Saint, and the options tab binds its number box to the count.
 */
#:package xunit.v3@3.2.2
#:project src/PupsForEveryone.csproj
#:property PublishAot=false
using Menu.Remix;
using Menu.Remix.MixedUI;
using PupsForEveryone;
using Xunit;

public class Jobs
{
	static Jobs()
	{
		new Plugin().Awake();
		new RainWorld().OnModsInit();
	}

	[Fact]
	public void ModInitBindsTheCountOnce()
	{
		Assert.Equal(2, Plugin.pupCount.Value);
		Plugin.pupCount.Value = 7;
		new RainWorld().OnModsInit();
		Assert.Equal(7, Plugin.pupCount.Value);
	}

	[Fact]
	public void PupLimitIsZeroOnlyForARealizedSaint()
	{
		// A player with no realized creature still gets the configured count.
		StoryGameSession session = new() { Players = [new()] };
		Assert.Equal(Plugin.pupCount.Value, session.slugPupMaxCount);
		PlayerState state = new() { slugcatCharacter = new("White") };
		session.Players[0].realizedCreature = new Player { playerState = state };
		Assert.Equal(Plugin.pupCount.Value, session.slugPupMaxCount);
		state.slugcatCharacter = new("Saint");
		Assert.Equal(0, session.slugPupMaxCount);
	}

	[Fact]
	public void OptionsTabBindsTheNumberBox()
	{
		OptionInterface options = MachineConnector.RegisteredOIs[Plugin.MOD_ID];
		options.Initialize();
		Assert.Same(Plugin.pupCount, Assert.IsType<OpUpdown>(options.Tabs[0].items[1]).cfg);
	}
}
