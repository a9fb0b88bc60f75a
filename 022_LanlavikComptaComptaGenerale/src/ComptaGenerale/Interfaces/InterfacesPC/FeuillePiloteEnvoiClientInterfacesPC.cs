namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    using Echanges.EchangesPrestataires.Parametrages;
    using Compta.Common.Echanges.ExtractionIntegration;
    using Compta.Common.Echanges.ExtractionIntegration.Enumerations;
    using Lanlavik.Notify;
    using ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
    using System;

    /// <summary>
    /// Feuille pilote client d'envoi des Interfaces PC.
    /// </summary>
    public class FeuillePiloteEnvoiClientInterfacesPC : 
        FeuillePiloteExtractionIntegrationClientFichierBase<ContexteSQLVersFichierFormatCSVInterfacesPC, FournisseurSupportSQLDonneesInterfacesPC, FournisseurSupportFichierDonneesInterfacesPC, DefinitionInterfacesPC, NotificationEchangesPrest>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FeuillePiloteEnvoiClientInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte de la tâche programmée.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement.</param>
        public FeuillePiloteEnvoiClientInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte, Guid identifiantTraitement) : this(contexte, identifiantTraitement, null)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FeuillePiloteEnvoiClientInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte de la tâche programmée.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement.</param>
        /// <param name="notifiable"> The notifiable. </param>
        public FeuillePiloteEnvoiClientInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte, Guid identifiantTraitement, INotifiable<NotificationEchangesPrest> notifiable)
            : base(notifiable, contexte, ModeExtractionIntegration.Extraction, identifiantTraitement)
        {
        }

        /// <summary>
        /// Obtient le type du module.
        /// </summary>
        /// <value>
        /// Le type de module.
        /// </value>
        protected override TypeModule TypeModule => TypeModule.InterfacesPC;

        /// <summary>
        /// Exportation par le service des interfaces PC.
        /// </summary>
        protected override Func<ContexteSQLVersFichierFormatCSVInterfacesPC, Guid, object> ObtenirMethodeTraitement()
        {
            return Lanlavik.ServiceModel.ServiceProviderHelper<IInterfacesPCService>.Instance.EnvoyerInterfacesPC;
        }
    }
}
