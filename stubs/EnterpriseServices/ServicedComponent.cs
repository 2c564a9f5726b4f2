// Stands in for COM+ (System.EnterpriseServices): ServicedComponent, whose instances are reached through
// a proxy that keeps the call's context, calls Construct and delivers calls on an EventClass component to
// each subscriber component implementing the same interface.
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;

namespace System.EnterpriseServices
{
	[ComponentProxy]
	public abstract class ServicedComponent : ContextBoundObject, IDisposable
	{
		protected internal virtual void Construct(string s)
		{
		}

		/// <summary>
		/// An empty body here, whereas the library's Dispose releases the component.
		/// </summary>
		public void Dispose()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	sealed class ComponentProxyAttribute : ProxyAttribute
	{
		public override MarshalByRefObject CreateInstance(Type serverType)
		{
			return (MarshalByRefObject)new ComponentProxy(serverType).GetTransparentProxy();
		}
	}

	class ComponentProxy : RealProxy
	{
		readonly Type type;
		ServicedComponent server;

		public ComponentProxy(Type type) : base(type)
		{
			this.type = type;
		}

		public override IMessage Invoke(IMessage msg)
		{
			IConstructionCallMessage ctor = msg as IConstructionCallMessage;
			Type outer = ContextUtil.Component;
			ContextUtil.Component = type;
			try
			{
				if (ctor != null)
				{
					server = (ServicedComponent)FormatterServices.GetUninitializedObject(type);
					type.GetConstructor(Type.EmptyTypes).Invoke(server, null);
					ConstructionEnabledAttribute construction = (ConstructionEnabledAttribute)Attribute.GetCustomAttribute(type, typeof(ConstructionEnabledAttribute));
					if (construction != null)
						server.Construct(construction.Default);
					return new ConstructionResponse(null, new MethodCall(new[] { new Header("__TypeName", type.AssemblyQualifiedName),
						new Header("__MethodName", ".ctor"), new Header("__MethodSignature", Type.EmptyTypes), new Header("__Args", new object[0]) }));
				}
				IMethodCallMessage call = (IMethodCallMessage)msg;
				if (Attribute.IsDefined(type, typeof(EventClassAttribute)))
					return Publish(call);
				return RemotingServices.ExecuteMessage(server, call);
			}
			finally
			{
				ContextUtil.Component = outer;
			}
		}

		// An event class's own methods never run: each call goes to the subscriber components of the
		// same application (assembly) that implement the interface the method belongs to.
		IMessage Publish(IMethodCallMessage call)
		{
			foreach (Type face in type.GetInterfaces())
			{
				InterfaceMapping map = type.GetInterfaceMap(face);
				int i = Array.IndexOf(map.TargetMethods, (MethodInfo)call.MethodBase);
				if (i < 0)
					continue;
				// Subscribers are found by scanning this assembly's types, with a new instance per
				// call, not from subscriptions registered in the COM+ catalog.
				foreach (Type subscriber in type.Assembly.GetTypes())
				{
					if (subscriber.IsAbstract || !face.IsAssignableFrom(subscriber) || !typeof(ServicedComponent).IsAssignableFrom(subscriber)
						|| Attribute.IsDefined(subscriber, typeof(EventClassAttribute)))
						continue;
					ServicedComponent component = (ServicedComponent)Activator.CreateInstance(subscriber);
					try
					{
						map.InterfaceMethods[i].Invoke(component, call.Args);
					}
					catch (TargetInvocationException e)
					{
						return new ReturnMessage(e.InnerException, call);
					}
					finally
					{
						component.Dispose();
					}
				}
			}
			return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
		}
	}
}
