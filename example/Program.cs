/*
 * Calls the plugin's Awake, then hits a MercExpose-buffed target once per argument, as that body
 * name or with no attacker for "none", printing whether the buff remains.
 */
#:project ../src/MercExposeFix.csproj
using RoR2;
using UnityEngine;
using UnityEngine.Networking;

new MercExposeFix.MercExposeFix().Awake();
NetworkServer.active = true;
BodyCatalog.bodyNames.AddRange(args);
var target = new HealthComponent { body = new CharacterBody() };
target.body.AddBuff(RoR2Content.Buffs.MercExpose);
foreach (var name in args)
{
    var attacker = new GameObject();
    // IndexOf returns the first match, so the arguments a b a give body indices 0, 1, 0.
    attacker.components.Add(new CharacterBody { bodyIndex = BodyCatalog.FindBodyIndex(name) });
    target.TakeDamage(new DamageInfo { attacker = name == "none" ? null : attacker });
    System.Console.WriteLine($"{name} {target.body.HasBuff(RoR2Content.Buffs.MercExpose)}");
}
