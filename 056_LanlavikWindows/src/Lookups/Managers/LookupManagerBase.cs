/*
 * Base class for custom lookup managers, in which items, keys and text are treated as one value
 * and text is produced by culture-aware conversion. Each manager instance owns one TParams object
 * created with it, while a single LookupEvents object is shared by every manager of the same
 * closed generic type. Initialize raises the initialize event from handlers found for the
 * manager's runtime type, first through the manager itself, then through the property being
 * initialized.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Resources;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Events;

namespace Lanlavik.Windows.Lookups.Managers
{
    /// <summary>
    /// Permet de former le pont entre les modules et la partie graphique (Access)
    /// </summary>
    /// <typeparam name="TManager"> Le type du manager</typeparam>
    /// <typeparam name="TParams">Le type de Access</typeparam>
    /// <example>
    /// <code>
    /// <![CDATA[
    /// 
    /// // objet paramètre
    /// public class HelloAccessParams
    /// {
    /// }
    /// 
    /// // le manager
    /// public class HelloManager : CustomLookupManagerBase<HelloManager, HelloAccessParams>
    /// {
    ///     /// command "affichage"
    ///     protected override void OnShowExecuted(object parameter)
    ///     {
    ///         MessageBox.Show("SHOW CUSTOM---HELLO HELLO");
    ///     }
    /// }
    /// 
    /// // définition
    /// public class HelloLookupKind : CustomLookupKind<HelloManager> { }
    /// ]]>
    /// </code>
    /// 
    /// Modification en Xaml
    /// <code>
    /// <![CDATA[
    ///     <Lookups:HelloLookupKind x:Key="HelloMail" />
    /// ]]>
    /// </code>
    /// 
    /// Modification en Xaml
    /// <code>
    /// <![CDATA[
    /// <Window.DataContext>
    /// 		<Data:ObjectProvider>
    /// 			<Data:DefaultComponentDescription Type="{x:Type Lookups:HelloManager}" Access="Administrator" />
    /// 		</Data:ObjectProvider>
    /// 	</Window.DataContext>
    /// ]]>
    /// </code>
    /// </example>
    public abstract class CustomLookupManagerBase<TManager, TParams> : LookupManagerBase, 
		ILookupEventOwner
		where TManager : CustomLookupManagerBase<TManager, TParams>
		where TParams : class, new()
    {
        #region accesseurs

        public static System.Type ParamsType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return typeof(TParams); }
        }

        protected internal virtual TParams Params
        {
            // Created once by the field initializer and never replaced, so changes made through it
            // last for the manager's lifetime.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _params; }
        }
        #endregion

        protected override bool OnCommitSelectionCanExecute(object parameter)
        {
            // Commit is allowed whatever the parameter.
            return true;
        }

        public override string ItemToText(object item)
        {
            // Uses the current culture, so 1.5 becomes "1,5" under a French culture; a null item
            // gives an empty string.
            return System.Convert.ToString(item, System.Globalization.CultureInfo.CurrentCulture);
        }

        public override string ItemToLongText(object item)
        {
            return ItemToText(item);
        }

        public override object ItemToKey(object item)
        {
            // These are identity conversions. Item, key and text are the same value, so
            // TextToKey("abc") returns "abc" and KeyToItem returns its argument.
            return item;
        }

        public override object TextToKey(string text)
        {
            return text;
        }

        public override object TextToItem(string text)
        {
            return text;
        }


        public override object KeyToItem(object key)
        {
            return key;
        }

        public override string KeyToText(object key)
        {
            return System.Convert.ToString(key, System.Globalization.CultureInfo.CurrentCulture);
        }

        #region evenements

        private static readonly LookupEvents<TManager, TParams> _lookupEvents = new LookupEvents<TManager, TParams>();

        public static LookupEvents<TManager, TParams> LookupEvents
        {
            // Static in a generic class, so there is one instance per TManager and TParams pair,
            // not one shared by all custom managers.
            [System.Diagnostics.DebuggerStepThrough]
            get { return _lookupEvents; }
        }
        #endregion

        protected internal override void Initialize(IInputPropertyDescriptor propertyToInitialize)
        {
            // Events are looked up by GetType(), the runtime type, so a derived manager gets the
            // handlers registered for the derived type.
            ILookupEventsManager events = ((Lanlavik.Windows.Lookups.Internal.Events.Providers.ILookupEventsProvider)this).GetEvents(GetType());

            if (events != null)
            {
                events.OnInitialize(this);
            }

            if (propertyToInitialize != null)
            {
                // Runs after the manager-level handlers, so property-level handlers see any state
                // those set; this step is skipped when no property is given.
                events = (propertyToInitialize as Lanlavik.Windows.Lookups.Internal.Events.Providers.ILookupEventsProvider).GetEvents(GetType());

                if (events != null)
                {
                    events.OnInitialize(this);
                }
            }

        }

        private readonly TParams _params = new TParams();
    }
}
