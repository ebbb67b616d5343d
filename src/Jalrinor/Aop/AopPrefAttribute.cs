using System;

namespace Jalrinor.Aop
{
/// <summary>
/// Keeps a property in PlayerPrefs under Key; DefaultValue (of the property's type) is read while
/// the key is unset.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class AopPrefAttribute : Attribute
{
	public string Key { get; set; }

	public object DefaultValue { get; set; }
}
}
