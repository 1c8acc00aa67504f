/*
 * Keeps two config switches, for chromatic aberration and screen shake, applies them at startup
 * and shows them as toggles in an in-game menu. Startup and the menu toggles both call the same
 * handlers. Each handler saves the new value and then turns the matching effect off or back on for
 * the objects that exist at that moment.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using System.Collections.Generic;
using System.Linq;
using UnboundLib.Utils.UI;
using UnboundLib;

namespace RoundsToggleEffectsMod
{
    [BepInDependency("com.willis.rounds.unbound")]
    [BepInPlugin("crazy-games.rounds.toggle-effects-mod", "Toggle Effects Mod", "1.1.0.0")]
    [BepInProcess("Rounds.exe")]
    public class ToggleEffectsMod : BaseUnityPlugin
    {
        private static ConfigEntry<bool> _disableChromaticAbberation;
        private static ConfigEntry<bool> _disableScreenShake;

        /// <summary>
        /// Finds the volume named "Post_Main" and caches its chromatic aberration setting. If
        /// nothing is found, the field stays null and the search runs again on the next access.
        /// </summary>
        private ChromaticAberration ChromaticAbberation
        {
            get
            {
                if (_chromaticAbberation == null)
                {
                    var volumes = GameObject.FindObjectsOfType<PostProcessVolume>();
                    var post_main = volumes.FirstOrDefault(x => x.name == "Post_Main");
                    _chromaticAbberation = post_main?.profile.GetSetting<ChromaticAberration>();
                }
                return _chromaticAbberation;
            }
        }
        private ChromaticAberration _chromaticAbberation = null;

        private IReadOnlyList<Screenshaker> Screenshakers
        {
            get
            {
                // This search runs on every access. Shakers created after a toggle keep their own
                // state until the handler runs again.
                return GameObject.FindObjectsOfType<Screenshaker>().ToList();
            }
        }

        public void Awake()
        {
            _disableChromaticAbberation = Config.Bind("ToggleEffects", "DisableChromaticAbberation", true, "Disable chromatic abberation effect");
            _disableScreenShake = Config.Bind("ToggleEffects", "DisableScreenShake", true, "Disable screen shake effect");

            // At startup the scene may not hold these objects yet, so the handlers may find
            // nothing to change.
            OnChromaticAbberationToggled(_disableChromaticAbberation.Value);
            OnScreenShakeToggled(_disableScreenShake.Value);

            Unbound.RegisterMenu("Toggle Effects", () => { }, DrawGUI, null, true);
        }

        private void DrawGUI(GameObject menu)
        {
            MenuHandler.CreateText("Toggle Effects Options", menu, out _);
            MenuHandler.CreateToggle(_disableChromaticAbberation.Value, "Disable Chromatic Abberation", menu, OnChromaticAbberationToggled);
            MenuHandler.CreateToggle(_disableScreenShake.Value, "Disable Screen Shake", menu, OnScreenShakeToggled);
            MenuHandler.CreateText(" ", menu, out _, 30);
        }

        private void OnChromaticAbberationToggled(bool value)
        {
            // The stored value means "disable", so the effect gets its negation. For example, true
            // turns the effect off.
            _disableChromaticAbberation.Value = value;
            if (ChromaticAbberation != null)
            {
                ChromaticAbberation.enabled.value = !value;
            }
        }

        private void OnScreenShakeToggled(bool value)
        {
            _disableScreenShake.Value = value;
            foreach (var screenshaker in Screenshakers)
            {
                screenshaker.enabled = !value;
            }
        }
    }
}
