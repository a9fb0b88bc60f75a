/*
 * Maps a Type to the shared TypeDescriptor<T> singleton for it, creating that singleton through
 * reflection on the generic type, and holds the types used to sort members into categories. The
 * map is thread-static, so each thread has its own lookup while the descriptors themselves are
 * shared statics. On first use of the class, a custom accessor for MemoryStream.Length is
 * registered before anything else can analyse MemoryStream.
 */
using Lanlavik.Reflection;
using Lanlavik.Reflection.Specific;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Security;

namespace Lanlavik.ComponentModel
{
    public static class TypeDescriptorManager
    {
        internal static readonly Type ListType = typeof(System.Collections.IList);
        internal static readonly Type DictionaryType = typeof(System.Collections.IDictionary);
        internal static readonly Type StringType = typeof(string);
        internal static readonly Type SecureStringType = typeof(SecureString);

        [ThreadStatic]
        private static Dictionary<Type, ITypeDescriptor> _managers;
        static TypeDescriptorManager()
        {
            CreateSpecificDescriptors();
        }

        /// <summary>
        /// Registered first, this descriptor makes MemoryStream's later analysis find the name
        /// Length taken and keep this accessor instead of generating one.
        /// </summary>
        private static void CreateSpecificDescriptors()
        {
            // property MemoryStream : Lanlavik.Reflection.Specific.MemoryStreamLengthFastPropertyAccessor<System.IO.MemoryStream, int>
            var pi = Lanlavik.Reflection.PropertyUtils.GetPropertyInfo(typeof(System.IO.MemoryStream), "Length", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            var type = typeof(MemoryStreamLengthFastPropertyAccessor<,>).MakeGenericType(pi.DeclaringType, pi.PropertyType);
            var accessor = (IFastPropertyAccessor)Activator.CreateInstance(type, pi);
            var td = GetInstance(typeof(System.IO.MemoryStream));
            var fpd = new FastPropertyDescriptor(accessor, MemberType.Value, false);
            td.RegisterDescriptor(fpd);
        }

        private static Dictionary<Type, ITypeDescriptor> Managers
        {
            get
            {
                if (_managers == null)
                {
                    _managers = new Dictionary<Type, ITypeDescriptor>();
                }
                return _managers;
            }
        }

        /// <summary>
        /// On a miss, reads Instance of the closed TypeDescriptor&lt;&gt; type; that getter adds to
        /// this thread's map only when it first creates the singleton, so on other threads this
        /// reflection lookup repeats on each call.
        /// </summary>
        public static ITypeDescriptor GetInstance(Type type)
        {
            ITypeDescriptor typeDescriptor;
            if (!Managers.TryGetValue(type, out typeDescriptor))
            {
                var specificType = typeof(TypeDescriptor<>).MakeGenericType(type);
                typeDescriptor = (ITypeDescriptor)specificType.GetProperty("Instance").GetValue(null);
            }
            return typeDescriptor;
        }

        internal static void RegisterTypeDescription(ITypeDescriptor typeDescriptor)
        {
            // Add throws if the current thread's map already holds that type.
            Managers.Add(typeDescriptor.OwnerType, typeDescriptor);
        }
    }
}
