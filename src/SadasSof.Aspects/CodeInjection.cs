/*
 * Wraps a target in an interface proxy whose Invoke runs the interface method's Aspect attributes
 * around a reflective call to the target's same-named method.
 */
namespace SadasSof.Aspects
{
	using System;
	using System.Reflection;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.Remoting.Proxies;
	using SadasSof.Aspects.Attributes;

	/// Runs a target's methods with the aspects of an interface's methods.
	public class CodeInjection : RealProxy
	{
		object target;
		Type interfaceType;

		CodeInjection(object target,Type interfaceType):base(interfaceType)
		{
			this.target=target;
			this.interfaceType=interfaceType;
		}

		public static object Create(object target,Type interfaceType)
		{
			return new CodeInjection(target,interfaceType).GetTransparentProxy();
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call=(IMethodCallMessage)msg;
			string name=call.MethodName;
			Type[] types=(Type[])call.MethodSignature;
			// Aspects are read from the interface, not from the target's class.
			object[] aspects=interfaceType.GetMethod(name,types).GetCustomAttributes(typeof(Aspect),true);
			foreach(Aspect a in aspects)
				a.Before(name);
			try
			{
				object result=target.GetType().GetMethod(name,types).Invoke(target,call.Args);
				foreach(Aspect a in aspects)
					result=a.After(result);
				return new ReturnMessage(result,null,0,null,call);
			}
			catch(TargetInvocationException e)
			{
				foreach(Aspect a in aspects)
					a.Failed(name,e.InnerException);
				// Unwraps the reflection wrapper so the caller sees the original exception.
				return new ReturnMessage(e.InnerException,call);
			}
		}
	}
}
