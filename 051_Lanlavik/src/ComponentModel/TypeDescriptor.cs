/*
 * Builds, once per closed type T, a name-keyed table of member descriptors: public instance
 * properties and non-public instance fields, gathered from T up through its base classes and
 * sorted into List, Dictionary, Value or Reference members. All state is static, so every caller
 * for the same T shares one table, one constructor-delegate cache and one Instance, which
 * registers itself with TypeDescriptorManager. Analysis runs on the first read of
 * MemberDescriptors; later additions, on demand or from outside, clear the array snapshot so the
 * next read rebuilds it. CreateInstance compiles and reuses one constructor delegate per argument
 * signature.
 */
using Lanlavik.Diagnostics;
using Lanlavik.Reflection;
using Lanlavik.Reflection.Specific;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Security;

namespace Lanlavik.ComponentModel
{
    public sealed class TypeDescriptor<T> : ITypeDescriptor
    {
        private static readonly Type OwnerType = typeof(T);
        /// <summary>
        /// Descriptors keyed by member name, so a member found at a more derived level hides a base
        /// one of the same name. It is also the lock for analysis and registration.
        /// </summary>
        private static readonly Dictionary<string, IMemberDescriptor> _memberDescriptors = new Dictionary<string, IMemberDescriptor>();
        /// <summary>
        /// Set once by AnalyseType and never cleared, so T is walked at most once.
        /// </summary>
        private static bool IsInitialized;

        /// <summary>
        /// Array snapshot of the dictionary's values handed out by MemberDescriptors; reset to null
        /// whenever a descriptor is added.
        /// </summary>
        static IMemberDescriptor[] _membersCache = null;

        private TypeDescriptor()
        {
        }

        private static TypeDescriptor<T> _instance;
        /// <summary>
        /// Registered with TypeDescriptorManager before being stored, so the manager's map for the
        /// current thread holds it by the time the getter returns.
        /// </summary>
        public static TypeDescriptor<T> Instance
        {
            get
            {
                if (_instance == null)
                {
                    var instance = new TypeDescriptor<T>();
                    TypeDescriptorManager.RegisterTypeDescription(instance);
                    _instance = instance;
                }
                return _instance;
            }
        }

        /// <summary>
        /// Runs the one-time analysis, then returns the cached array; descriptors added afterwards
        /// show up only in an array returned by a later read.
        /// </summary>
        public static IMemberDescriptor[] MemberDescriptors
        {
            get
            {
                lock (_memberDescriptors)
                {
                    AnalyseType(OwnerType);
                    if (_membersCache == null)
                    {
                        _membersCache = _memberDescriptors.Values.ToArray();
                    }
                    return _membersCache;
                }
            }
        }

        static readonly object constructorsLocker = new object();
        static Dictionary<Type, object> _constructors;
        /// <summary>
        /// Compiled constructor delegates keyed by delegate type, e.g. Func&lt;string, T&gt; for a
        /// constructor taking one string; only touched under constructorsLocker.
        /// </summary>
        static Dictionary<Type, object> Constructors
        {
            get
            {
                if (_constructors == null)
                {
                    _constructors = new Dictionary<Type, object>();
                }
                return _constructors;
            }
        }

        /// <summary>
        /// Names of fields backing a registered property (the accessor's AssociatedFieldName);
        /// AnalyseType skips them so a backing field isn't listed as a member of its own.
        /// </summary>
        static readonly List<string> _fieldsManagedByAccessor = new List<string>();

        private static void AnalyseType(Type itemType)
        {
            // The flag is set before the walk, so a reentrant call on the same thread returns at
            // once, even while the first walk is still filling the dictionary. Callers hold the
            // lock on _memberDescriptors.
            if (IsInitialized)
            {
                return;
            }
            IsInitialized = true;

            // GetFields with NonPublic does not return private fields declared in base classes, so
            // each level is queried in turn, most derived first, stopping before object.
            for (; itemType != typeof(object); itemType = itemType.BaseType)
            {
                var properties = itemType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (var pi in properties)
                {
                    // Skipping names already present keeps the more derived member and any
                    // descriptor registered beforehand, such as the MemoryStream.Length one added
                    // by TypeDescriptorManager.
                    if (!_memberDescriptors.ContainsKey(pi.Name))//not already provided via the base class
                    {
                        AnalyseProperty(pi);
                    }
                }

                // Fields come after the same level's properties so RegisterProperty has already
                // recorded which fields back them.
                var fields = itemType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                foreach (var fi in fields)
                {
                    if (!_fieldsManagedByAccessor.Contains(fi.Name))
                    {
                        if (!_memberDescriptors.ContainsKey(fi.Name))//not already provided via the base class
                        {
                            Type fieldType = fi.FieldType;

                            if (typeof(Delegate).IsAssignableFrom(fieldType))
                            {
                                continue;
                            }

                            // An ArrayList field is a List, a Hashtable a Dictionary, string and
                            // SecureString are Values although they are classes, other classes are
                            // References and structs or enums are Values.
                            if (TypeDescriptorManager.ListType.IsAssignableFrom(fieldType))
                            {
                                _memberDescriptors.Add(fi.Name, new FieldDescriptor(fi, MemberType.List, true));
                            }
                            else if (TypeDescriptorManager.DictionaryType.IsAssignableFrom(fieldType))
                            {
                                _memberDescriptors.Add(fi.Name, new FieldDescriptor(fi, MemberType.Dictionary, true));
                            }
                            else if (TypeDescriptorManager.StringType.IsAssignableFrom(fieldType))
                            {
                                _memberDescriptors.Add(fi.Name, new FieldDescriptor(fi, MemberType.Value, true));
                            }
                            else if (TypeDescriptorManager.SecureStringType.IsAssignableFrom(fieldType))
                            {
                                _memberDescriptors.Add(fi.Name, new FieldDescriptor(fi, MemberType.Value, true));
                            }
                            else if (fieldType.IsClass)
                            {
                                _memberDescriptors.Add(fi.Name, new FieldDescriptor(fi, MemberType.Reference, true));
                            }
                            else
                            {
                                _memberDescriptors.Add(fi.Name, new FieldDescriptor(fi, MemberType.Value, true));
                            }
                        }
                    }
                }
            }
            // A reentrant read of MemberDescriptors during the walk sees the flag set and may
            // cache a partial array; clearing it makes the next read rebuild from the full
            // dictionary.
            _membersCache = null;
        }

        /// <summary>
        /// Chooses a category for the property and registers it; returns null, registering nothing,
        /// for indexers named Item or Chars.
        /// </summary>
        static FastPropertyDescriptor AnalyseProperty(PropertyInfo pi)
        {
            if ((pi.Name.Equals("Item") || pi.Name.Equals("Chars")) && pi.GetIndexParameters().Length != 0)
                return null;

            FastPropertyDescriptor descriptor;
            Type piType = pi.PropertyType;
            // First match wins: int[] or List<int> is a List (as is any type
            // TypeHelper.IsListGeneric accepts), Dictionary<string, int> a Dictionary, string or
            // SecureString a Value, other classes a Reference, structs a Value.
            if (TypeDescriptorManager.ListType.IsAssignableFrom(piType) || TypeHelper.IsListGeneric(piType))
            {
                descriptor = RegisterProperty(pi, MemberType.List);
            }
            else if (TypeDescriptorManager.DictionaryType.IsAssignableFrom(piType))
            {
                descriptor = RegisterProperty(pi, MemberType.Dictionary);
            }
            else if (TypeDescriptorManager.StringType.IsAssignableFrom(piType))
            {
                descriptor = RegisterProperty(pi, MemberType.Value);
            }
            else if (TypeDescriptorManager.SecureStringType.IsAssignableFrom(piType))
            {
                descriptor = RegisterProperty(pi, MemberType.Value);
            }
            else if (piType.IsClass)
            {
                descriptor = RegisterProperty(pi, MemberType.Reference);
            }
            else
            {
                descriptor = RegisterProperty(pi, MemberType.Value);
            }
            return descriptor;
        }

        /// <summary>
        /// Dictionary.Add throws if the name is already present, so every caller checks the name
        /// first.
        /// </summary>
        static FastPropertyDescriptor RegisterProperty(PropertyInfo pi, MemberType type)
        {
            FastPropertyDescriptor descriptor;

            IFastPropertyAccessor accessor = PropertyAccessorHelper.CreateAccessor(pi);
            var associatedFieldName = accessor.AssociatedFieldName;
            // Only when the accessor reports a backing field and the property isn't delegate-typed
            // is that field recorded and skipped by field analysis.
            bool withSupport = !string.IsNullOrEmpty(associatedFieldName)
                && !typeof(Delegate).IsAssignableFrom(pi.PropertyType);

            descriptor = new FastPropertyDescriptor(accessor, type, withSupport);

            // The lock is reentrant, so taking it again while AnalyseType already holds it does
            // not block.
            lock (_memberDescriptors)
            {
                _memberDescriptors.Add(pi.Name, descriptor);
                if (withSupport)
                {
                    _fieldsManagedByAccessor.Add(accessor.AssociatedFieldName);
                    // A backing field registered before its property keeps its entry but gets
                    // IsCloneableOrRestaurable cleared; the cast expects that entry to be a
                    // FieldDescriptor.
                    if (_memberDescriptors.ContainsKey(associatedFieldName))
                    {
                        ((FieldDescriptor)_memberDescriptors[associatedFieldName]).IsCloneableOrRestaurable = false;
                    }
                }
            }
            return descriptor;
        }

        /// <summary>
        /// The lookup and the add share one lock, so two threads cannot both add a delegate for the
        /// same signature.
        /// </summary>
        static TDelegate GetOrAddDelegateConstructor<TDelegate>()
        {
            object fn;
            Type constructorType = typeof(TDelegate);
            lock (constructorsLocker)
                if (!Constructors.TryGetValue(constructorType, out fn))
                {
                    fn = CreateConstructorDelegate<TDelegate>();
                    Constructors.Add(constructorType, fn);
                }
            return (TDelegate)fn;
        }

        /// <summary>
        /// For Func&lt;string, int, T&gt; the generic arguments are string, int and T; dropping the
        /// last gives (string, int), and the compiled result acts like (arg0, arg1) =&gt; new
        /// T(arg0, arg1). Func&lt;T&gt; alone gives an empty type list.
        /// </summary>
        static TDelegate CreateConstructorDelegate<TDelegate>()
        {
            Type[] genericArgs = typeof(TDelegate).GetGenericArguments();

            Type[] argTypes = genericArgs.Length > 1
                ? genericArgs.Take(genericArgs.Length - 1).ToArray()
                : Type.EmptyTypes;

            // Searches public instance constructors; when none fits, the exception names T and
            // says whether the parameterless or a parameterised one was missing.
            ConstructorInfo constructor = OwnerType.GetConstructor(argTypes);
            if (constructor == null)
            {
                if (argTypes.Length == 0)
                    throw new InvalidProgramException(
                        string.Format(CultureInfo.InvariantCulture, "Type '{0}' doesn't have a parameterless constructor.", OwnerType.Name));
                else
                    throw new InvalidProgramException(
                        string.Format(CultureInfo.InvariantCulture, "Type '{0}' doesn't have the requested constructor.", OwnerType.Name));
            }
            var parameterExpressions = new List<ParameterExpression>();
            for (int i = 0; i < argTypes.Length; i++)
            {
                var parameterExpression = Expression.Parameter(argTypes[i], "arg" + i.ToString(CultureInfo.InvariantCulture));
                parameterExpressions.Add(parameterExpression);
            }

            var lambdaExpression = Expression.Lambda<TDelegate>(Expression.New(constructor, parameterExpressions), parameterExpressions);
            return lambdaExpression.Compile();
        }

        /// <summary>
        /// The parameterless form goes through Activator, not the delegate cache.
        /// </summary>
        public static T CreateInstance()
        {
            return Activator.CreateInstance<T>();
        }

        /// <summary>
        /// The constructor is found by the compile-time generic arguments, not the values' runtime
        /// types: CreateInstance&lt;object&gt;("x") looks for a constructor taking object.
        /// </summary>
        public static T CreateInstance<TArgs1>(TArgs1 args1)
        {
            return GetOrAddDelegateConstructor<Func<TArgs1, T>>()(args1);
        }

        public static T CreateInstance<TArgs1, TArgs2>(TArgs1 args1, TArgs2 args2)
        {
            return GetOrAddDelegateConstructor<Func<TArgs1, TArgs2, T>>()(args1, args2);
        }

        public static T CreateInstance<TArgs1, TArgs2, TArgs3>(TArgs1 args1, TArgs2 args2, TArgs3 args3)
        {
            return GetOrAddDelegateConstructor<Func<TArgs1, TArgs2, TArgs3, T>>()(args1, args2, args3);
        }

        public static T CreateInstance<TArgs1, TArgs2, TArgs3, TArgs4>(TArgs1 args1, TArgs2 args2, TArgs3 args3, TArgs4 args4)
        {
            return GetOrAddDelegateConstructor<Func<TArgs1, TArgs2, TArgs3, TArgs4, T>>()(args1, args2, args3, args4);
        }

        public static T CreateInstance<TArgs1, TArgs2, TArgs3, TArgs4, TArgs5>(TArgs1 args1, TArgs2 args2, TArgs3 args3, TArgs4 args4, TArgs5 args5)
        {
            return GetOrAddDelegateConstructor<Func<TArgs1, TArgs2, TArgs3, TArgs4, TArgs5, T>>()(args1, args2, args3, args4, args5);
        }

        Type ITypeDescriptor.OwnerType
        {
            get { return OwnerType; }
        }

        /// <summary>
        /// Does not run AnalyseType, so before MemberDescriptors is first read it sees only
        /// descriptors registered so far; a missing name gives false and a null descriptor.
        /// </summary>
        public bool TryGetDescriptor(string propertyName, out System.ComponentModel.PropertyDescriptor descriptor)
        {
            descriptor = null;
            IMemberDescriptor info;
            bool result = false;
            lock (_memberDescriptors)
            {
                if (_memberDescriptors.TryGetValue(propertyName, out info))
                {
                    descriptor = (System.ComponentModel.PropertyDescriptor)info;
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// A missing name gives false; a found entry must be a FastPropertyDescriptor, and one
        /// without a PropertyInfo throws PropertyInfoNotFoundException.
        /// </summary>
        public bool TryGetPropertyInfo(string propertyName, out PropertyInfo propertyInfo)
        {
            propertyInfo = null;
            IMemberDescriptor info;
            bool result = false;
            lock (_memberDescriptors)
            {
                if (_memberDescriptors.TryGetValue(propertyName, out info))
                {
                    propertyInfo = ((FastPropertyDescriptor)info).PropertyInfo;
                    if (propertyInfo != null)
                    {
                        result = true;
                    }
                    else throw new Lanlavik.ComponentModel.Exceptions.PropertyInfoNotFoundException();
                }
            }
            return result;
        }

        public bool ContainsKey(string propertyName)
        {
            return _memberDescriptors.TryGetValue(propertyName, out var info);
        }

        /// <summary>
        /// An unknown property is registered now and its new accessor returned; a known descriptor
        /// with no accessor throws FastAccessorNotFoundException.
        /// </summary>
        public IFastPropertyAccessor GetOrCreateAccessor(PropertyInfo propertyInfo)
        {
            System.ComponentModel.PropertyDescriptor info;
            IFastPropertyAccessor result;
            if (!TryGetDescriptor(propertyInfo.Name, out info))
            {
                result = RegisterProperty(propertyInfo).Accessor;
            }
            else
            {
                result = ((FastPropertyDescriptor)info).Accessor;
                if (result == null)
                {
                    throw new Lanlavik.ComponentModel.Exceptions.FastAccessorNotFoundException();
                }
            }
            return result;
        }

        public FastPropertyDescriptor GetOrCreateFastPropertyDescriptor(PropertyInfo propertyInfo)
        {
            if (!_memberDescriptors.TryGetValue(propertyInfo.Name, out var info))
            {
                info = RegisterProperty(propertyInfo);
            }

            return (FastPropertyDescriptor)info;
        }

        /// <summary>
        /// Used outside the initial walk, so the snapshot is cleared here for the next
        /// MemberDescriptors read.
        /// </summary>
        private static FastPropertyDescriptor RegisterProperty(PropertyInfo pi)
        {
            var descriptor = AnalyseProperty(pi);
            _membersCache = null;
            return descriptor;
        }

        IMemberDescriptor[] ITypeDescriptor.MemberDescriptors
        {
            get { return TypeDescriptor<T>.MemberDescriptors; }
        }

        /// <summary>
        /// An existing name keeps its current descriptor and the new one is dropped.
        /// </summary>
        void ITypeDescriptor.RegisterDescriptor(FastPropertyDescriptor descriptor)
        {
            lock (_memberDescriptors)
            {
                if (!_memberDescriptors.ContainsKey(descriptor.Name))
                {
                    _memberDescriptors.Add(descriptor.Name, descriptor);
                    _membersCache = null;// on invalide le cache
                }
            }
        }

        object ITypeDescriptor.CreateInstance()
        {
            return CreateInstance();
        }

        /// <summary>
        /// dynamic moves overload resolution and generic inference to run time: a boxed int selects
        /// CreateInstance&lt;int&gt; and so a constructor taking int.
        /// </summary>
        object ITypeDescriptor.CreateInstance(object args1)
        {
            return CreateInstance((dynamic)args1);
        }

        object ITypeDescriptor.CreateInstance(object args1, object args2)
        {
            return CreateInstance((dynamic)args1, (dynamic)args2);
        }

        object ITypeDescriptor.CreateInstance(object args1, object args2, object args3)
        {
            return CreateInstance((dynamic)args1, (dynamic)args2, (dynamic)args3);
        }

        object ITypeDescriptor.CreateInstance(object args1, object args2, object args3, object args4)
        {
            return CreateInstance((dynamic)args1, (dynamic)args2, (dynamic)args3, (dynamic)args4);
        }

        object ITypeDescriptor.CreateInstance(object args1, object args2, object args3, object args4, object args5)
        {
            return CreateInstance((dynamic)args1, (dynamic)args2, (dynamic)args3, (dynamic)args4, (dynamic)args5);
        }
    }
}
