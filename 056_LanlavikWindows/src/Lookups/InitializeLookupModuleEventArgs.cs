/*
 * Carries the data given to handlers of a lookup module's initialize trigger: query parameters,
 * typed module parameters, the source property, the manager, a new-parameter flag, the current
 * trigger and the event provider. Setters are internal, so only this assembly fills the arguments.
 */
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Windows.Controls.Lookups;
using System.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Data.Query;
using System.Windows.Automation;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// Parameters pour le trigger <see cref="InitializeEvent"/>.
    /// </summary>
    public class InitializeLookupModuleEventArgs<TParams>
        : WeakEventArgs
    {

        /// <summary>
        /// FilterParams and SearchParams share the single QueryParams slot. Setting one replaces
        /// the other, and each getter returns null when the stored object is of the other type.
        /// </summary>
        public QueryFilterParams FilterParams
        {
            get { return QueryParams as QueryFilterParams; }
            internal set { QueryParams = value; }
        }

        public QuerySearchParams SearchParams
        {
            get { return QueryParams as QuerySearchParams; }
            internal set { QueryParams = value; }
        }

        public Lanlavik.Data.Query.Internal.QueryParamsBase QueryParams
        {
            get;
            internal set;
        }

        public TParams Params { get; internal set; }

        public IInputPropertyDescriptor SourceProperty { get; internal set; }

        public LookupManagerBase Manager { get; internal set; }

        public bool IsNewParam { get; internal set; }
        public InitializeTrigger CurrentTrigger { get; internal set; }

        public object EventProvider { get; internal set; }
    }

}
