// Stand-in for the game, Unity, BepInEx and the hook assembly: only what the plugin uses.
using System;
using System.Collections.Generic;
using RoR2;
using H = RoR2.HealthComponent;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin { }
}

namespace UnityEngine
{
    /// <summary>
    /// Only null gives false here, while Unity also treats destroyed objects as false.
    /// </summary>
    public class Object { public static implicit operator bool(Object o) => o != null; }
    public class GameObject : Object
    {
        public List<object> components = new List<object>();
        public T GetComponent<T>() => (T)components.Find(c => c is T);
    }
}

namespace UnityEngine.Networking { public static class NetworkServer { public static bool active; } }

namespace RoR2.Skills { public class SkillDef { } }

namespace RoR2
{
    public class BuffDef { }
    public static class RoR2Content { public static class Buffs { public static BuffDef MercExpose = new BuffDef(); } }
    public class CharacterBody : UnityEngine.Object
    {
        public int bodyIndex;
        public List<BuffDef> buffs = new List<BuffDef>();
        public bool HasBuff(BuffDef buff) => buffs.Contains(buff);
        public void AddBuff(BuffDef buff) => buffs.Add(buff);
    }
    public class DamageInfo { public UnityEngine.GameObject attacker; }
    public static class BodyCatalog
    {
        public static List<string> bodyNames = new List<string>();
        public static int FindBodyIndex(string name) => bodyNames.IndexOf(name);
    }
    public class HealthComponent
    {
        public CharacterBody body;
        public void TakeDamage(DamageInfo damageInfo)
        {
            // The original damage handling strips the expose mark on every hit, whoever deals it.
            Action<H, DamageInfo> orig = (self, info) => self.body.buffs.Remove(RoR2Content.Buffs.MercExpose);
            var hook = On.RoR2.HealthComponent.TakeDamage;
            // Every added hook gets the same orig here, while MonoMod chains hooks so that each
            // one's orig calls the next.
            if (hook != null) hook(orig, this, damageInfo); else orig(this, damageInfo);
        }
    }
}

namespace On.RoR2
{
    public static class HealthComponent { public static Action<Action<H, DamageInfo>, H, DamageInfo> TakeDamage; }
}
