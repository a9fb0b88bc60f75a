/*
 * Handles print-engine behavior events, and only the end-of-report event does any work. When a
 * report finishes and its name parses as a Guid, the class gets the current dossier id through a
 * context that is created on first use. It then asks the editions service to delete the temporary
 * tables tied to that Guid for that dossier. The service outcome is merged into the event's
 * business result. Every other handler is empty, so the class adds nothing at those stages.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Reporting.Data;
using Lanlavik.Reporting.Data.Behaviors;
using Lanlavik.Reporting.Data.Behaviors.Provide;
using Lanlavik.ServiceModel;
using System;


namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Completion du comportement d'impression
    /// Les processus sont documentés dans <see cref="IBehavior"/>
    /// </summary>
    public class EtapeGenerationBehavior : IProvideBehavior
    {
        #region --------------------------------------------- Champs Privés --
        /// <summary>
        /// Backing field for Contexte; it stays null until the property is first read and is then
        /// reused for the object's lifetime.
        /// </summary>
        private ObjectContext _contexte;
        #endregion

        #region ------------------------------------------------ Propriétés --

        /// <summary>
        /// Contexte de recupération des instances concretes
        /// </summary>
        private ObjectContext Contexte
        {
            // Lazy getter: the context is built only when FinalizeReport actually needs it, so
            // reports whose name is not a Guid never create one.
            get
            {
                if (_contexte == null)
                {
                    _contexte = new ObjectContext(null);
                }
                return _contexte;
            }
        }

        #endregion

        #region ------------------------------------------------ Méthodes --

        #region ----------------------------------- IBehavior : Impression --

        /// <summary>
        /// Empty handler kept as part of the IProvideBehavior contract, like all the other handlers
        /// except FinalizeReport.
        /// </summary>
        public void FinalizeDocument(object sender, DocumentEventArgs e)
        { }

        /// <summary>
        /// On supprime les tables temporaires issues de notre fonction métier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FinalizeReport(object sender, ReportEventArgs e)
        {
            // A null or empty report name means there is nothing to clean up, and the method
            // returns without calling the service.
            if (!string.IsNullOrEmpty(e.ReportName))
            {
                Guid idtEcriture;
                // The report name doubles as the identifier of the temporary data. For example,
                // "Balance" fails to parse and is ignored, while a Guid string passes and is used
                // as idtEcriture.
                if (Guid.TryParse(e.ReportName, out idtEcriture))
                {
                    // The temporary tables are scoped to a dossier, so the current dossier id is
                    // resolved from the context before the deletion call.
                    Guid idDossierCourant = Contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                    // Merging puts any messages from the deletion into the report's own business
                    // result instead of dropping them.
                    e.BusinessResult.Merge(ServiceProviderHelper<IEditionsService>.Instance.SupprimerTablesTemporaires(idDossierCourant,
                                                                                                                       idtEcriture));
                }
            }
        }

        /// <summary>
        /// Empty, like all the remaining generation and formatting handlers below.
        /// </summary>
        public void FormNotGenerated(object sender, FormNotGeneratedEventArgs e)
        { }

        public void GenerationStep(object sender, GenerationStepEventArgs e)
        { }

        public void InitializeDocument(object sender, DocumentEventArgs e)
        { }

        public void InitializeReport(object sender, ReportEventArgs e)
        { }

        public void NewPassGeneration(object sender, NewPassGenerationEventArgs e)
        { }

        public void NotifyDataBreak(object sender, SplitDataEventArgs e)
        { }

        public void NotifyDataContinue(object sender, SplitDataEventArgs e)
        { }

        #endregion

        #region ---------------------------------------- IBehavior : Format --

        public void ProvideArrayOccurrenceData(object sender, ProvideArrayOccurrenceDataEventArgs e)
        { }

        public void ProvideBackground(object sender, ProvideBackgroundEventArgs e)
        { }

        public void ProvideDetailFieldsData(object sender, ProvideDetailFieldsDataEventArgs e)
        { }

        public void ProvideDetailOccurrenceData(object sender, ProvideDetailOccurrenceDataEventArgs e)
        { }

        public void ProvideDisplayFormatOverload(object sender, ProvideDisplayFormatOverLoadEventArgs e)
        { }

        public void ProvideDisplayFormatStyles(object sender, ProvideDisplayFormatStyleEventArgs e)
        { }

        public void ProvideGraphicStyles(object sender, ProvideGraphicStyleEventArgs e)
        { }

        public void ProvideIterationOccurrenceData(object sender, ProvideIterationOccurrenceDataEventArgs e)
        { }

        public void ProvidePageNumber(object sender, ProvidePageNumberEventArgs e)
        { }

        public void ProvideReport(object sender, ProvideReportEventArgs e)
        { }

        public void ProvideUniqueFieldsData(object sender, ProvideUniqueFieldsDataEventArgs e)
        { }

        public void ReportLoaded(object sender, ReportLoadedEventArgs e)
        { }

        public void UpdateDataSize(object sender, UpdateDataSizeEventArgs e)
        { }

        public void ProvideTilesInfoField(object sender, ProvideTilesInfoFieldEventArgs e)
        { }

        public void ProvideTileDataField(object sender, ProvideTileDataFieldEventArgs e)
        { }

        #endregion

        #endregion
    }
}
