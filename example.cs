// Plays the host: BepInEx, the game, its Remix menu and story sessions.
#:project src/PupsForEveryone.csproj
#:property PublishAot=false
using Menu.Remix;
using PupsForEveryone;

new Plugin().Awake();
new RainWorld().OnModsInit();
OptionInterface options = MachineConnector.RegisteredOIs[Plugin.MOD_ID];
options.Initialize();
options.Tabs[0].items.ForEach(Console.WriteLine);
Plugin.pupCount.Value = int.Parse(args[0]);
foreach (string name in args[1..])
{
	StoryGameSession session = new() { Players = [new() { realizedCreature = new Player { playerState = new() { slugcatCharacter = new(name) } } }] };
	Console.WriteLine($"{name}: {session.slugPupMaxCount}");
}
