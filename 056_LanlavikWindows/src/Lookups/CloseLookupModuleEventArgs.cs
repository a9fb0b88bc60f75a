/*
 * Event argument holder with six properties: typed params, an input property descriptor, the
 * lookup manager, a new-params flag, the initialize trigger and the raising object. All setters
 * are internal, so only code in this assembly fills them.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Windows.Lookups
{
	public	class CloseLookupModuleEventArgs<TParams> : WeakEventArgs
    {
        public TParams Params
        {
            get;
            internal set;
        }
        public IInputPropertyDescriptor SourceProperty
        {
            get;
            internal set;
        }

        public LookupManagerBase Manager
        {
            get;
            internal set;
        }

        public bool IsNewParam
        {
            get;
            internal set;
        }

        public InitializeTrigger CurrentTrigger
        {
            get;
            internal set;
        }

        public object EventProvider
        {
            get;
            internal set;
        }
    }
}
