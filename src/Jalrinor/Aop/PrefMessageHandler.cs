/*
 * Serves accessor calls routed by AopProxy: Handle spots get_ and set_ calls of AopPref-marked
 * properties and answers them through Read and Write against PlayerPrefs, so the object's own
 * accessor never runs; any other call yields null and is passed on.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using UnityEngine;

namespace Jalrinor.Aop
{
/// <summary>
/// Answers the get_/set_ calls of [AopPref] properties from PlayerPrefs: int and float as they are,
/// bool as an int 0/1, long as a string. Other calls go on to the object.
/// </summary>
public class PrefMessageHandler : IMessageHandler
{
	public IMessage Handle (IMethodCallMessage call, MarshalByRefObject target)
	{
		string name = call.MethodName;
		bool get = name.StartsWith ("get_");
		if (!get && !name.StartsWith ("set_")) {
			return null;
		}
		// Both prefixes are four characters long, so "get_career1" gives the property name
		// "career1".
		PropertyInfo property = target.GetType ().GetProperty (name.Substring (4));
		AopPrefAttribute pref = null == property ? null :
			(AopPrefAttribute)Attribute.GetCustomAttribute (property, typeof(AopPrefAttribute));
		if (null == pref) {
			return null;
		}
		Type type = property.PropertyType;
		if (get) {
			return new ReturnMessage (Read (pref, type), null, 0, call.LogicalCallContext, call);
		}
		Write (pref.Key, type, call.GetArg (0));
		// A setter returns void, so the answer carries no return value.
		return new ReturnMessage (null, null, 0, call.LogicalCallContext, call);
	}

	private static object Read (AopPrefAttribute pref, Type type)
	{
		// While the key is unset, DefaultValue is returned as given and is not stored.
		if (!PlayerPrefs.HasKey (pref.Key)) {
			return pref.DefaultValue;
		}
		if (type == typeof(int)) {
			return PlayerPrefs.GetInt (pref.Key);
		}
		if (type == typeof(float)) {
			return PlayerPrefs.GetFloat (pref.Key);
		}
		if (type == typeof(bool)) {
			return PlayerPrefs.GetInt (pref.Key) != 0;
		}
		// Any type not matched above is read back as a long parsed from its stored string.
		return long.Parse (PlayerPrefs.GetString (pref.Key));
	}

	private static void Write (string key, Type type, object value)
	{
		if (type == typeof(int)) {
			PlayerPrefs.SetInt (key, (int)value);
		} else if (type == typeof(float)) {
			PlayerPrefs.SetFloat (key, (float)value);
		} else if (type == typeof(bool)) {
			PlayerPrefs.SetInt (key, (bool)value ? 1 : 0);
		} else {
			PlayerPrefs.SetString (key, value.ToString ());
		}
	}
}
}
