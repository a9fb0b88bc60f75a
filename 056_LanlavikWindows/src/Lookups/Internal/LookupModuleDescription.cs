/*
 * Describes a lookup module of type TModule to the object-description infrastructure. The
 * description is application-scoped, named "Module" and owned by LookupManagerHelper, and it
 * builds instances with TModule's parameterless constructor.
 */
using System;

using Lanlavik.ComponentModel;
using Lanlavik.ComponentModel.Internal;
using Lanlavik.Windows.Lookups.Managers;

namespace Lanlavik.Windows.Lookups.Internal
{
    internal class LookupModuleDescription<TModule> : ILookupModuleDescription
        where TModule : class, ILookupModule, new()
    {
        public Type OwnerType
        {
            get { return typeof(LookupManagerHelper); }
        }

        public string Name
        {
            get { return "Module"; }
        }

        Type IObjectDescription.DescriptedType
        {
            get { return typeof(TModule); }
        }

        public ObjectScope Scope
        {
            get { return ObjectScope.Application; }
        }

        public object CreateInstance(IObjectProvider objectProvider)
        {
            // Each call builds a new TModule, and the objectProvider argument is not used.
            return new TModule();
        }

        IObjectDescription IObjectDescription.TranlateDescription
        {
            get { return null; }
            // The translated description cannot be set, and the getter always returns null.
            set { throw new NotSupportedException(); }
        }
    }
}
