// Plays the game's part: builds what ROUNDS' scene holds, loads the plugin as BepInEx does and clicks its menu's toggles.
#:project ../src/ToggleEffectsMod/ToggleEffectsMod.csproj
using System.Linq;
using RoundsToggleEffectsMod;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;

var aberration = new ChromaticAberration();
new PostProcessVolume { name = "Post_Main" }.profile.settings.Add(aberration);
var screenshakers = new[] { new Screenshaker(), new Screenshaker() };

new ToggleEffectsMod().Awake();
Print("loaded");
foreach (var arg in args)
{
    GameObject.FindObjectsOfType<Toggle>().FirstOrDefault(x => x.name == arg)?.Click();
    Print(arg);
}

void Print(string lead) => Console.WriteLine($"{lead}: chromatic aberration {aberration.enabled.value}, screen shake {string.Join(" ", screenshakers.Select(x => x.enabled))}");
