// Stand-in for IW.WPFToolkit (old WPF Toolkit), which no package registry serves: the toolkit exposed
// members of its DataGrid that WPF 4 keeps internal in the same classes. This helper reaches them on
// the WPF objects, by name, once per member.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace Microsoft.Windows.Controls
{
    internal static class ToolkitInternals
    {
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly ConcurrentDictionary<string, MemberInfo> _members = new ConcurrentDictionary<string, MemberInfo>();

        private static MemberInfo Find(Type type, string name, int parameterCount)
        {
            return _members.GetOrAdd(type.FullName + "." + name + "/" + parameterCount, _ =>
            {
                for (var t = type; t != null; t = t.BaseType)
                {
                    var property = parameterCount < 0 ? t.GetProperty(name, Flags | BindingFlags.DeclaredOnly) : null;
                    if (property != null)
                        return property;
                    var method = t.GetMethods(Flags | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount);
                    if (method != null)
                        return method;
                    var field = parameterCount < 0 ? t.GetField(name, Flags | BindingFlags.DeclaredOnly) : null;
                    if (field != null)
                        return field;
                }
                throw new MissingMemberException(type.FullName, name);
            });
        }

        /// <summary>Value of an internal property or field.</summary>
        public static T Get<T>(object instance, string name)
        {
            var member = Find(instance.GetType(), name, -1);
            var property = member as PropertyInfo;
            object value = property != null ? property.GetValue(instance, null) : ((FieldInfo)member).GetValue(instance);
            return (T)value;
        }

        /// <summary>Sets an internal property or field.</summary>
        public static void Set(object instance, string name, object value)
        {
            var member = Find(instance.GetType(), name, -1);
            var property = member as PropertyInfo;
            if (property != null)
                property.SetValue(instance, value, null);
            else
                ((FieldInfo)member).SetValue(instance, value);
        }

        /// <summary>Calls an internal method.</summary>
        public static object Call(object instance, string name, params object[] arguments)
        {
            var method = (MethodInfo)Find(instance.GetType(), name, arguments.Length);
            try
            {
                return method.Invoke(instance, arguments);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Converts a value to the internal enumeration type of a parameter of an internal method.</summary>
        public static object ToParameterEnum(object instance, string method, int parameterCount, int parameterIndex, int value)
        {
            var info = (MethodInfo)Find(instance.GetType(), method, parameterCount);
            return Enum.ToObject(info.GetParameters()[parameterIndex].ParameterType, value);
        }
    }
}
