// Stand-ins for the host that loads the plugin: ROUNDS on Unity, its post-processing, BepInEx and UnboundLib. Nothing is drawn or saved.
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Every constructed Object joins one static list searched by type, and RegisterMenu builds its GUI
/// at once.
/// </summary>
public class Screenshaker : UnityEngine.MonoBehaviour { }

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Never emptied, unlike Unity's search, which skips destroyed objects.
        /// </summary>
        private static readonly List<Object> _scene = new List<Object>();
        public string name;
        public Object() { _scene.Add(this); }
        public static T[] FindObjectsOfType<T>() where T : Object => _scene.OfType<T>().ToArray();
    }
    public class GameObject : Object { public GameObject(string name) { this.name = name; } }
    public class MonoBehaviour : Object { public bool enabled = true; }
}

namespace UnityEngine.UI
{
    public class Toggle : MonoBehaviour
    {
        public bool isOn;
        public Action<bool> onValueChanged;
        public void Click() { isOn = !isOn; onValueChanged(isOn); }
    }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessVolume : MonoBehaviour { public PostProcessProfile profile = new PostProcessProfile(); }
    public class PostProcessProfile
    {
        public List<object> settings = new List<object>();
        public T GetSetting<T>() => settings.OfType<T>().FirstOrDefault();
    }
    public class ChromaticAberration { public BoolParameter enabled = new BoolParameter(); }
    public class BoolParameter { public bool value = true; }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInDependency : Attribute { public BepInDependency(string guid) { } }
    public class BepInProcess : Attribute { public BepInProcess(string processName) { } }
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { public Configuration.ConfigFile Config = new Configuration.ConfigFile(); }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        /// <summary>
        /// Always returns the default, whereas BepInEx's Bind loads any value saved under that
        /// section and key.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description) => new ConfigEntry<T> { Value = defaultValue };
    }
    public class ConfigEntry<T> { public T Value; }
}

namespace UnboundLib
{
    public static class Unbound
    {
        public static void RegisterMenu(string name, Action buttonAction, Action<UnityEngine.GameObject> guiAction, UnityEngine.GameObject parent, bool showInPauseMenu) => guiAction(new UnityEngine.GameObject(name));
    }
}

namespace UnboundLib.Utils.UI
{
    public static class MenuHandler
    {
        public static void CreateText(string text, UnityEngine.GameObject parent, out UnityEngine.GameObject uGUI, int fontSize = 60) { uGUI = new UnityEngine.GameObject(text); }
        public static void CreateToggle(bool value, string text, UnityEngine.GameObject parent, Action<bool> onValueChanged) { new UnityEngine.UI.Toggle { name = text, isOn = value, onValueChanged = onValueChanged }; }
    }
}
