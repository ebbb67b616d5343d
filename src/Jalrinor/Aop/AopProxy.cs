using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;
using System.Runtime.Serialization;

namespace Jalrinor.Aop
{
/// <summary>
/// The proxy AopClassAttribute puts in front of the object. It answers the construction message
/// itself (Mono does not implement RealProxy.InitializeServerObject): the object is made
/// uninitialized and its parameterless constructor is run on it.
/// </summary>
public class AopProxy : RealProxy
{
	private readonly Type serverType;
	private readonly IMessageHandler[] handlers;
	private MarshalByRefObject target;

	public AopProxy (Type serverType, Type[] handlerTypes) : base(serverType)
	{
		this.serverType = serverType;
		handlers = new IMessageHandler[handlerTypes.Length];
		for (int i = 0; i < handlerTypes.Length; i++) {
			handlers [i] = (IMessageHandler)Activator.CreateInstance (handlerTypes [i]);
		}
	}

	public override IMessage Invoke (IMessage msg)
	{
		IConstructionCallMessage ctorMsg = msg as IConstructionCallMessage;
		if (null != ctorMsg) {
			target = (MarshalByRefObject)FormatterServices.GetUninitializedObject (serverType);
			serverType.GetConstructor (Type.EmptyTypes).Invoke (target, null);
			return EnterpriseServicesHelper.CreateConstructionReturnMessage (ctorMsg, (MarshalByRefObject)GetTransparentProxy ());
		}
		IMethodCallMessage call = (IMethodCallMessage)msg;
		foreach (IMessageHandler handler in handlers) {
			IMessage answer = handler.Handle (call, target);
			if (null != answer) {
				return answer;
			}
		}
		return RemotingServices.ExecuteMessage (target, call);
	}
}
}
