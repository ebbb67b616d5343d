using System;
using System.Runtime.Remoting.Proxies;

namespace Jalrinor.Aop
{
/// <summary>
/// Marks a ContextBoundObject class whose calls pass through the given message handlers, in order,
/// before they reach the object.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class AopClassAttribute : ProxyAttribute
{
	public Type[] MessageHandlerTypes { get; set; }

	public override MarshalByRefObject CreateInstance (Type serverType)
	{
		return (MarshalByRefObject)new AopProxy (serverType, MessageHandlerTypes).GetTransparentProxy ();
	}
}
}
