/*
 * Declares an empty marker attribute, usable only on assemblies, that carries no data.
 */
using System;
using System.Reflection;
using BepInEx;
using UnityEngine.Networking;

namespace R2API.Utils
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public class ManualNetworkRegistrationAttribute : Attribute
    {

    }
}
