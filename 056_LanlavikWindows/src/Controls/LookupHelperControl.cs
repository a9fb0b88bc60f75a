/*
 * Object descriptions that build LookupHelper instances under a given scope, plus a bare UIElement
 * that carries a back-reference to the LookupHelper owning it.
 */
using System;
using Lanlavik.Windows.ComponentModel;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Windows;
using Lanlavik.Windows.Host;
using Components = Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Controls
{
    public class LookupHelperDescription : Components.Internal.ObjectDescriptionBase<LookupHelper>
    {
        public LookupHelperDescription(String name) : base(name) { }

        /// <summary>
        /// Every call builds a new LookupHelper; the two subclasses below differ from this one only
        /// in the Scope they report, Application or Context.
        /// </summary>
        protected override LookupHelper CreateInstance()
        {
            return new LookupHelper();
        }
    }

    public class ApplicationLookupHelperDescription : LookupHelperDescription
    {
        public ApplicationLookupHelperDescription(String name) : base(name) { }

        public override Components.ObjectScope Scope
        {
            get { return Components.ObjectScope.Application; }
        }
    }

    public class ContextLookupHelperDescription : LookupHelperDescription
    {
        public ContextLookupHelperDescription(String name) : base(name) { }

        public override Components.ObjectScope Scope
        {
            get { return Components.ObjectScope.Context; }
        }
    }
    /// <summary>
    /// LookupHelper.SetPresenter creates one of these with itself as Parent, then hands it to the
    /// lookup manager through SetControl and to UIManager as the presented element.
    /// </summary>
    internal class LookupHelperControl : UIElement
    {
        internal LookupHelperControl(LookupHelper lookupHelper)
        {
            Parent = lookupHelper;
        }


        #region properties
        internal LookupHelper Parent { set; get; }
        #endregion
    }
}
