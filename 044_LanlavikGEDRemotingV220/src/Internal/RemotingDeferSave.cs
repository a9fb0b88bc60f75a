using Lanlavik.Runtime.Remoting;
using System;

namespace Lanlavik.GED.Remoting.V2_20.Internal
{
	#region CLASS

	/// <summary>
	/// Gestion du différé des enregistrements.
	/// Utilisé avec using ().
	/// </summary>
	internal class RemotingDeferSave : IDisposable
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="deferService">Service dont les enregistrements sont différés.</param>
		/// <param name="businessResult">Business result alimenté lors de la réactivation des enregistrements.</param>
        public RemotingDeferSave(IRemotingDeferSave deferService, RemotingBusinessResult businessResult)
        {
			// Both arguments are checked before DisableSave, so an invalid call never leaves
			// saving switched off.
			if (deferService == null)
			{
				throw new ArgumentNullException("deferService");
			}

			if (businessResult == null)
            {
                throw new ArgumentNullException("businessResult");
            }

            this.DeferService = deferService;

            this.BusinessResult = businessResult;

            // Saving is switched off last, after the references are stored. Every instance built
            // without an exception then has a service that Dispose can switch back on.
            this.DeferService.DisableSave();
        }

		/// <summary>
		/// Accesseur de l'attachement BusinessResult.
		/// </summary>
		private RemotingBusinessResult BusinessResult
		{
			get;
			set;
		}

        /// <summary>
        /// Accesseur de l'attachement de service.
        /// </summary>
        private IRemotingDeferSave DeferService
        {
            get;
            set;
        }

        #region IDisposable Members

        private void Dispose()
        {
			// EnableSave is skipped when the shared result already carries an error. In that case
			// the deferred saves are not run and saving is not switched back on by this scope.
			if (this.BusinessResult != null && this.BusinessResult.IsSuccess)
            {
                RemotingBusinessResult businessResult;
                // EnableSave's own result is merged into the result the caller received from
                // DeferSave.
                this.DeferService.EnableSave(out businessResult);
                this.BusinessResult.Merge(businessResult);
            }

			if (this.BusinessResult != null)
			{
				// Clearing the references makes a second Dispose a no-op: BusinessResult is null,
				// so EnableSave is not called twice.
				this.BusinessResult = null;
			}

			if (this.DeferService != null)
			{
				this.DeferService = null;
			}
		}

        /// <summary>
        /// Dispose is reachable only through IDisposable, for example at the end of a using block.
        /// </summary>
        void IDisposable.Dispose()
        {
            this.Dispose();
        }

        #endregion
    }

    #endregion CLASS
}
