/*
 * File-side integrator used as the target of SQL extractions. Its constructor only hands the
 * destination file support to DataTransferIntegratorFileBase and adds no behaviour of its own.
 */
using Lanlavik.Data.Transfer;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class IntegrateurFichierEchangeBasique<TDefinition, TNotification> : DataTransferIntegratorFileBase<FournisseurSupportFichierEchangeBasique, TDefinition, TNotification>
        where TDefinition : DefinitionEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
    {
        #region Public Constructor

        public IntegrateurFichierEchangeBasique(FournisseurSupportFichierEchangeBasique destination)
            : base(destination)
        {
        }

        #endregion Public Constructor
    }
}
