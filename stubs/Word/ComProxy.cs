// Stand-in for COM's late binding between Word and an add-in. Word's objects reach the add-in as
// COM objects: the add-in casts them to its own interop interfaces. Here each host object reaches
// it through this proxy, which can be cast to any of the add-in's interop (ComImport) interfaces
// and forwards each call by name to the stand-in object behind it, as IDispatch does.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace WordHost
{
    public class ComProxy : RealProxy, IRemotingTypeInfo
    {
        private readonly object target;

        private ComProxy(object target) : base(target.GetType())
        {
            this.target = target;
        }

        /// <summary>Host objects go out through a proxy; strings, numbers and delegates as they are.</summary>
        public static object Wrap(object value)
        {
            if (value == null || value is string || value is Delegate || value.GetType().IsPrimitive || value.GetType().IsEnum || RemotingServices.IsTransparentProxy(value))
            {
                return value;
            }
            return new ComProxy(value).GetTransparentProxy();
        }

        /// <summary>
        /// The host object behind a proxy the add-in hands back, such as a Range; an omitted
        /// argument (Type.Missing) becomes null.
        /// </summary>
        public static object Unwrap(object value)
        {
            if (value is Missing)
            {
                return null;
            }
            return RemotingServices.IsTransparentProxy(value) ? ((ComProxy)RemotingServices.GetRealProxy(value)).target : value;
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return fromType.IsImport || fromType.IsInstanceOfType(target);
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args.Select(Unwrap).ToArray();
            try
            {
                MethodInfo method = target.GetType().GetMethods().First(m => m.Name == call.MethodName && m.GetParameters().Length == args.Length);
                return new ReturnMessage(Wrap(method.Invoke(target, args)), call.Args, call.ArgCount, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }
    }
}
