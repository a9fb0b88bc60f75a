/*
 * Base for integrators that write one concept's data into an SQL support and send one notification
 * per Integrate call. A derived class supplies Integrer, which does the work and may fill
 * DetailElementsTraitesSupplementaire. Integrate wraps the returned BusinessResult in a
 * notification and, depending on the report-detail flags, attaches that extra list and then clears
 * it. The provider sets the public properties before execution starts.
 */
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public abstract class IntegrateurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour> : DataTransferIntegratorBase<FournisseurSupportSQLEchangeBasique, TDefinition, TNotification>
        where TDefinition : DefinitionEchangeBasique
        where TNotification : NotificationEchangeBasique, new()
        where TParametreRetour : ParametreRetourEchangeBasique, new()
    {
        #region Protected Properties

        protected string NomConcept { get; set; }

        /// <summary>
        /// Filled by derived classes during Integrer. Integrate reads it and resets it to null when
        /// it attaches it to a notification.
        /// </summary>
        protected List<string> DetailElementsTraitesSupplementaire { get; set; }

        #endregion Protected Properties

        #region Public Properties

        public DirectoryInfo RepertoireTravail { get; set; }

        public TParametreRetour ParametreRetour { get; set; }

        /// <summary>
        /// Tested as bit flags in Integrate; the provider sets it to the same value as the owning
        /// treatment.
        /// </summary>
        public TypeDetailDansRapport TypeDetailRapport { get; set; }

        #endregion Public Properties

        #region Protected Constructor

        protected IntegrateurSQLEchangeBasique(string nomConcept, FournisseurSupportSQLEchangeBasique source)
            : base(source)
        {
            this.NomConcept = nomConcept;
        }

        protected IntegrateurSQLEchangeBasique(string nomConcept, FournisseurSupportSQLEchangeBasique source, TDefinition definition)
            : base(source, definition)
        {
            this.NomConcept = nomConcept;
        }

        #endregion Protected Constructor

        #region Protected Methods

        protected abstract BusinessResult Integrer(IDataTransferContainer conteneur);

        #endregion Protected Methods

        #region Public Methods

        /// <summary>
        /// Intègre les données fournies en paramètre
        /// </summary>
        /// <param name="container">Contient les données à intégrer</param>
        public override void Integrate(IDataTransferContainer container)
        {
            TNotification notification = new TNotification();

            notification.BusinessResult = Integrer(container);

            // Extra details are attached only when the ResultatIntegration flag is absent and a
            // list exists. When the flag is present, the list is neither sent nor cleared, so it
            // carries over into later calls.
            if ((TypeDetailRapport & TypeDetailDansRapport.ResultatIntegration) != TypeDetailDansRapport.ResultatIntegration && DetailElementsTraitesSupplementaire != null)
            {
                notification.NomConcept = NomConcept;
                notification.DetailElementsTraitesSupplementaire = DetailElementsTraitesSupplementaire;
                // Clearing keeps the same entries from being attached again on the next Integrate
                // call.
                DetailElementsTraitesSupplementaire = null;
            }

            // Sent even when no details were attached, so each call produces exactly one
            // notification.
            base.Notifiable.OnNext(notification);
        }

        #endregion Public Methods
    }
}
