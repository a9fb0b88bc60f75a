using Lanlavik.Data.Transfer;
using Lanlavik.Notify;


namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    /// <summary>
    /// File-side extractor. It can drain every page in a single Extract call for connectors that
    /// cannot page.
    /// </summary>
    public class ExtracteurFichierEchangeBasique<TDefinition, TNotification> : DataTransferPaginatedExtractorFileBase<FournisseurSupportFichierEchangeBasique, TDefinition, TNotification>
        where TDefinition : DefinitionEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
    {
        private bool _forcerExtractionNonPaginee;

        #region Public Constructor

        public ExtracteurFichierEchangeBasique(FournisseurSupportFichierEchangeBasique source, TDefinition definition, bool forcerExtractionNonPaginee)
            : base(source, definition)
        {
            _forcerExtractionNonPaginee = forcerExtractionNonPaginee;
        }

        #endregion Public Constructor

        #region Public Methods

        public override bool Extract(IDataTransferContainer container)
        {
            // The first page is read the usual way, and the result decides whether to drain the
            // rest.
            bool isExtracted = base.Extract(container);

            /* Pour les connecteurs avec des extraction en id sup et sup factorisés, il n'est pas possible d'utiliser l'extraction
             * en mode paginée. Si l'extraction doit être non paginée (cf: code appelant => mode à true),
             * on effectue l'extraction de tout les éléments.
             */
            if (_forcerExtractionNonPaginee && isExtracted)
            {
                // Keep reading pages into the same container until the base reports no more data.
                while (isExtracted) 
                {
                    isExtracted = base.Extract(container);
                }

                // Report success, because the loop only ends when a read returns false.
                isExtracted = true;
            }

            return isExtracted;
        }

        #endregion Public Methods
    }
}
