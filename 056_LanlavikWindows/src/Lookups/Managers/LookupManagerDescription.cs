/*
 * Describes a manager type to the object-description system. It names the property Manager, gives
 * LookupManagerHelper as owner and uses local scope. It builds each instance by calling TManager's
 * parameterless constructor.
 */
namespace Lanlavik.Windows.Lookups.Managers
{
    using System;
    using Lanlavik.ComponentModel;

    // utilisée par LookupManagerHelper
    internal class LookupManagerDescription<TManager> : 
        ILookupManagerDescription
        where TManager : class, new()
    {
        public Type OwnerType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(LookupManagerHelper); }
        }

        public string Name
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return "Manager"; }
        }

        Type IObjectDescription.DescriptedType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(TManager); }
        }

        public ObjectScope Scope
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return ObjectScope.Local; }
        }

        /// <summary>
        /// The objectProvider argument is not used, which is why the helper can pass null.
        /// </summary>
        public object CreateInstance(IObjectProvider objectProvider)
        {
            return new TManager();
        }

        /// <summary>
        /// No translated description exists: reading yields null and setting throws
        /// NotSupportedException.
        /// </summary>
        IObjectDescription IObjectDescription.TranlateDescription
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return null; }
            [System.Diagnostics.DebuggerStepThrough]
            set { throw new NotSupportedException(); }
        }
    }
}
