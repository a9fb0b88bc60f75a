/*
 * Groups reference descriptions of one ancestor type under string ids and binds concrete types to
 * them. RegisterType reads RefObjectDescriptionAttribute on the type for its id and default flag.
 * It then builds an ObjectDescription of that type for the configured scope, binds the per-id
 * entry to it and, when it is the default, binds this description too. The indexer creates entries
 * on demand and keeps them in creation order.
 */
#region Usings

using System;
using System.Collections.Generic;

#endregion

namespace Lanlavik.ComponentModel
{
    public class RefObjectDescriptionEx<TAncestorObject> : RefObjectDescription<TAncestorObject>
        where TAncestorObject : class
    {
        public ObjectScope RegisteredTypeScope { get { return _registeredTypeScope; } }

        /// <summary>
        /// Registered types default to Local scope.
        /// </summary>
        public RefObjectDescriptionEx():this(ObjectScope.Local)
        {
        }

        private readonly ObjectScope _registeredTypeScope;

        private Dictionary<string, RefObjectDescription<TAncestorObject>> _refDescriptionById =
            new Dictionary<string, RefObjectDescription<TAncestorObject>>();

        private List<RefObjectDescription<TAncestorObject>> _refDescriptionOrderedList =
            new List<RefObjectDescription<TAncestorObject>>();

        public RefObjectDescriptionEx(ObjectScope registeredTypeScope)
        {
            this._registeredTypeScope = registeredTypeScope;
        }

        public RefObjectDescription<TAncestorObject> this[string id]
        {
            get
            {
                RefObjectDescription<TAncestorObject> desc = null;
                // An unknown id creates and records an entry, so reading any id registers it.
                if (!_refDescriptionById.TryGetValue(id, out desc))
                {
                    desc = new RefObjectDescription<TAncestorObject>();
                    _refDescriptionById.Add(id, desc);
                    _refDescriptionOrderedList.Add(desc);
                }
                return desc;
            }
        }

        public IList<RefObjectDescription<TAncestorObject>> RegisteredDescriptions
        {
            // Returns an array copy, so callers cannot change the internal list.
            get { return this._refDescriptionOrderedList.ToArray(); }
        }

        public void RegisterType<TRegisteredObject>() where TRegisteredObject : TAncestorObject
        {
            this.RegisterType(typeof(TRegisteredObject));
        }

        internal void RegisterType(System.Type type)
        {
            string id = String.Empty;
            bool valueOfDefault = true;
            object[] ObjectDescriptionAttributeList = type.GetCustomAttributes(typeof(RefObjectDescriptionAttribute), false);
            if (ObjectDescriptionAttributeList.Length > 0)
            {
                // An attribute without an Id, or no attribute at all, gives a new GUID id, so the
                // type gets its own entry. With no attribute the type becomes the default; with
                // the attribute and Default unset, it does not.
                id = (ObjectDescriptionAttributeList[0] as RefObjectDescriptionAttribute).Id ?? System.Guid.NewGuid().ToString();
                valueOfDefault = (ObjectDescriptionAttributeList[0] as RefObjectDescriptionAttribute).Default;
            }
            else
            {
                id = System.Guid.NewGuid().ToString();
            }
            this.RegisterType(type,id,valueOfDefault);
        }

        internal void RegisterType(Type type, string id, bool valueOfDefault)
        {
            // Closes ObjectDescription over the runtime type; MakeGenericType throws if the type
            // lacks a public parameterless constructor or is not a class.
            Type genericType = typeof(ObjectDescription<>).MakeGenericType(new Type[] { type });
            IObjectDescription objdesc = TypeDescriptorManager.GetInstance(genericType).CreateInstance(_registeredTypeScope) as IObjectDescription;
            this[id].TranslateFor(objdesc as IObjectDescription);
            if (valueOfDefault)
            {
                // Each default registration overwrites the previous binding, so the last default
                // registered wins.
                TranslateFor(objdesc as IObjectDescription);
            }
        }

    }
}
