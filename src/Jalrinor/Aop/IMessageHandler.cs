using System;
using System.Runtime.Remoting.Messaging;

namespace Jalrinor.Aop
{
/// <summary>
/// A handler named in AopClassAttribute.MessageHandlerTypes: it answers a call itself, or returns
/// null to let it go on to the next handler and then to the object.
/// </summary>
public interface IMessageHandler
{
	IMessage Handle (IMethodCallMessage call, MarshalByRefObject target);
}
}
