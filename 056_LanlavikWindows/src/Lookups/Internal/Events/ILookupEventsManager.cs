/*
 * Holds an owner plus initialize and close callbacks for a LookupManagerBase.
 */
namespace Lanlavik.Windows.Lookups.Internal.Events
{
    /// <summary>
    /// Manager of the lookup events
    /// </summary>
    internal interface ILookupEventsManager
    {
        #region Properties
        object Owner
		{
            get;
            set;
        }
		#endregion

        #region Method
        /// <summary>
        /// Both callbacks receive the manager itself, not event arguments.
        /// </summary>
        void OnInitialize(LookupManagerBase manager);

        void OnClose(LookupManagerBase manager);
		#endregion
    }
}
