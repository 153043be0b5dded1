// Stand-in for Spring.NET (not served here): only the members NSpring calls.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Xml;
using AopAlliance.Intercept;
using Spring.Aop.Framework;
using Spring.Context;

namespace AopAlliance.Intercept
{
    public interface IMethodInvocation
    {
        MethodInfo Method { get; }
        object Proceed();
    }

    public interface IMethodInterceptor
    {
        object Invoke(IMethodInvocation invocation);
    }
}

namespace Spring.Context
{
    public interface IApplicationContext
    {
        object GetObject(string name);
    }
}

namespace Spring.Context.Support
{
    public class XmlApplicationContext : IApplicationContext
    {
        private Hashtable _definitions = new Hashtable();
        private Hashtable _objects = new Hashtable();

        public XmlApplicationContext(string[] locations)
        {
            foreach (string location in locations)
            {
                XmlDocument document = new XmlDocument();
                document.Load(location.Replace("~", AppDomain.CurrentDomain.BaseDirectory));
                foreach (XmlElement definition in document.GetElementsByTagName("object"))
                {
                    _definitions[definition.GetAttribute("id")] = definition;
                }
            }
        }

        public object GetObject(string name)
        {
            object instance = _objects[name];
            if (instance != null)
            {
                return instance;
            }
            // An unknown name ends in a NullReferenceException here, whereas Spring.NET throws
            // NoSuchObjectDefinitionException.
            XmlElement definition = (XmlElement)_definitions[name];
            // Constructor arguments are passed only as strings, while Spring.NET converts them to
            // the parameter types.
            object[] arguments = definition.GetElementsByTagName("constructor-arg").Cast<XmlElement>().Select(argument => (object)argument.GetAttribute("value")).ToArray();
            instance = Activator.CreateInstance(Type.GetType(definition.GetAttribute("type"), true), arguments);
            foreach (XmlElement property in definition.GetElementsByTagName("property"))
            {
                PropertyInfo info = instance.GetType().GetProperty(property.GetAttribute("name"));
                string value = property.GetAttribute("value");
                info.SetValue(instance, property.HasAttribute("ref") ? GetObject(property.GetAttribute("ref"))
                    : info.PropertyType == typeof(string[]) ? (object)value.Split(',') : value, null);
            }
            if (instance is ProxyFactoryObject)
            {
                instance = ((ProxyFactoryObject)instance).GetObject(this);
            }
            // Every instance is cached, ignoring any singleton attribute, whereas Spring.NET
            // creates a new object per call when singleton is false.
            _objects[name] = instance;
            return instance;
        }
    }
}

namespace Spring.Aop.Framework
{
    public class ProxyFactoryObject
    {
        public object Target { get; set; }
        public string[] InterceptorNames { get; set; }

        public object GetObject(IApplicationContext context)
        {
            // Only the target's first interface is proxied, while Spring.NET proxies all of them.
            MethodInfo create = typeof(DispatchProxy).GetMethod("Create").MakeGenericMethod(Target.GetType().GetInterfaces()[0], typeof(AopProxy));
            AopProxy proxy = (AopProxy)create.Invoke(null, null);
            proxy.Target = Target;
            proxy.Interceptors = Array.ConvertAll(InterceptorNames, name => (IMethodInterceptor)context.GetObject(name));
            return proxy;
        }
    }

    public class AopProxy : DispatchProxy
    {
        public object Target;
        public IMethodInterceptor[] Interceptors;

        protected override object Invoke(MethodInfo method, object[] args)
        {
            return new MethodInvocation { Proxy = this, Method = method, Arguments = args }.Proceed();
        }
    }

    public class MethodInvocation : IMethodInvocation
    {
        public AopProxy Proxy;
        public object[] Arguments;
        private int _next;

        public MethodInfo Method { get; set; }

        public object Proceed()
        {
            return _next < Proxy.Interceptors.Length ? Proxy.Interceptors[_next++].Invoke(this) : Method.Invoke(Proxy.Target, Arguments);
        }
    }
}
