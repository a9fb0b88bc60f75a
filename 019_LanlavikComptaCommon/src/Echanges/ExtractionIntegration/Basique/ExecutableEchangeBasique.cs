/*
 * Runs one extract-then-integrate data transfer treatment and reports its start and end to the
 * notification receiver. Each constructor passes its components straight to DataTransferTreatment
 * and sets the report detail to ElementsTraites. FournisseurExecutableEchangeBasique then fills
 * the public properties before queuing the instance. BeforeExecute sends the start message before
 * base pre-execution. AfterExecute sends the report-detail notification, then the end message, and
 * only then calls the base, so receivers get the detail setting ahead of the closing line.
 */
using System;
using System.Globalization;
using System.IO;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.Enumerations;
using Lanlavik.Data.Transfer;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour> : DataTransferTreatment<TNotification>
        where TDefinition : DefinitionEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
        where TParametreRetour : ParametreRetourEchangeBasique, new()
    {
        #region Protected Properties

        protected TDefinition Definition { get; set; }

        protected string NomActionExecutable { get; set; }

        #endregion Protected Properties

        #region Public Properties

        public DirectoryInfo RepertoireTravail { get; set; }
        
        /// <summary>
        /// Copied into the first notification sent by AfterExecute. The provider helpers overwrite
        /// the ElementsTraites default with the same value they give the SQL extractor or
        /// integrator.
        /// </summary>
        public TypeDetailDansRapport TypeDetailRapport { get; set; }

        public TParametreRetour ParametreRetour { get; set; }

        #endregion   Public Properties

        #region Public Constructor

        /// <summary>
        /// Extractor and integrator only: the base receives no updater and no controller.
        /// </summary>
        public ExecutableEchangeBasique(string nomActionExecutable, IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferIntegrator integrator, TDefinition definition)
            : base(container, extractor, integrator)
        {
            Definition = definition;
            NomActionExecutable = nomActionExecutable;
            TypeDetailRapport = TypeDetailDansRapport.ElementsTraites;
        }

        /// <summary>
        /// The updater may be null; the provider's integration helper passes it unchanged when none
        /// was supplied.
        /// </summary>
        public ExecutableEchangeBasique(string nomActionExecutable, IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferIntegrator integrator, TDefinition definition)
            : base(container, extractor, updater, integrator)
        {
            Definition = definition;
            NomActionExecutable = nomActionExecutable;
            TypeDetailRapport = TypeDetailDansRapport.ElementsTraites;
        }

        public ExecutableEchangeBasique(string nomActionExecutable, IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferController controller, IDataTransferIntegrator integrator, TDefinition definition)
            : base(container, extractor, updater, controller, integrator)
        {
            Definition = definition;
            NomActionExecutable = nomActionExecutable;
            TypeDetailRapport = TypeDetailDansRapport.ElementsTraites;
        }

        #endregion Public Constructor
        
        #region Protected Methods

        protected override void BeforeExecute()
        {
            // A null or empty action name suppresses both the start and end messages, but not the
            // report-detail notification sent in AfterExecute.
            if (!String.IsNullOrEmpty(NomActionExecutable))
            {
                // The resource template is fetched in the current UI culture and then filled with
                // the action name and the current local time in the current culture's general "G"
                // pattern. The invariant culture only governs how String.Format itself formats.
                Notifiable.OnNext(new TNotification()
                {
                    Message = String.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportDebutTraitement", CultureInfo.CurrentUICulture), NomActionExecutable, DateTime.Now.ToString("G", CultureInfo.CurrentCulture))
                });
            }

            // Called after the start message, so the announcement precedes any base pre-execution
            // step.
            base.BeforeExecute();
        }

        protected override void AfterExecute(IDataTransferContainer container)
        {
            // Carries only TypeDetailRapport, with no message, and is sent whether or not an
            // action name is set.
            Notifiable.OnNext(new TNotification()
            {
                TypeDetailRapport = this.TypeDetailRapport,
            }); 

            if (!String.IsNullOrEmpty(NomActionExecutable))
            {
                Notifiable.OnNext(new TNotification()
                {
                    Message = String.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportFinTraitement", CultureInfo.CurrentUICulture), NomActionExecutable, DateTime.Now.ToString("G", CultureInfo.CurrentCulture))
                });
            }

            // Base post-processing runs last, after both notifications.
            base.AfterExecute(container);
        }

        #endregion Protected Methods
    }
}
