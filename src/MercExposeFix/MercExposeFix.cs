/*
 * Keeps the MercExpose buff on a damaged target when server-side damage removes it but the
 * attacker is not a MercBody, by wrapping HealthComponent.TakeDamage and restoring the buff after
 * the original call.
 */
using System;
using System.Linq;
using BepInEx;
using RoR2.Skills;
using R2API;
using UnityEngine;
using UnityEngine.Networking;
using RoR2;
using R2API.Utils;

namespace MercExposeFix
{
    // Declaring our Plugin Info to the class. GUID, Name, Version.
    [BepInPlugin("com.Torrovio.MercExposeFix", "Merc Expose Fix", "1.1.2")]

    // Declaring our Plugin class that inherits from BaseUnityPlugin.
    public class MercExposeFix : BaseUnityPlugin
    { 

        public void Awake()
        {
            On.RoR2.HealthComponent.TakeDamage += (orig, self, damageInfo) =>
            {
                // Sampled before orig runs, since the original damage handling may strip the buff
                // and the check afterward compares against this.
                bool server_and_exposed = (NetworkServer.active && self.body.HasBuff(RoR2Content.Buffs.MercExpose));

                orig(self, damageInfo);

                if(server_and_exposed && !self.body.HasBuff(RoR2Content.Buffs.MercExpose))
                {
                    CharacterBody attacker = null;
                    if (damageInfo.attacker)
                    {
                        attacker = damageInfo.attacker.GetComponent<CharacterBody>();
                    }

                    // An absent attacker, or one without a CharacterBody, also gets the buff
                    // restored.
                    if(!(attacker && attacker.bodyIndex == BodyCatalog.FindBodyIndex("MercBody")))
                    {
                        self.body.AddBuff(RoR2Content.Buffs.MercExpose);
                    }
                }
            };
        }
    }
}
