// Plays the game's part: builds what ROUNDS' scene holds, loads the plugin as BepInEx does (first, with --late) and clicks its menu's toggles.
#:project ../src/ToggleEffectsMod/ToggleEffectsMod.csproj
using System.Linq;
using RoundsToggleEffectsMod;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;

var late = args.Contains("--late");
var plugin = new ToggleEffectsMod();
// With --late, Awake runs before the volume and screenshakers exist; otherwise it runs below,
// after they are built.
if (late) plugin.Awake();
var aberration = new ChromaticAberration();
new PostProcessVolume { name = "Post_Main" }.profile.settings.Add(aberration);
var screenshakers = new[] { new Screenshaker(), new Screenshaker() };

if (!late) plugin.Awake();
Print("loaded");
foreach (var arg in args.Where(x => x != "--late"))
{
    // A name that matches no toggle clicks nothing, and the state prints unchanged.
    GameObject.FindObjectsOfType<Toggle>().FirstOrDefault(x => x.name == arg)?.Click();
    Print(arg);
}

void Print(string lead) => Console.WriteLine($"{lead}: chromatic aberration {aberration.enabled.value}, screen shake {string.Join(" ", screenshakers.Select(x => x.enabled))}");
