namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    using Echanges.EchangesPrestataires.Parametrages;
    using Compta.Common.Echanges.ExtractionIntegration;
    using Compta.Common.Echanges.ExtractionIntegration.Enumerations;
    using Lanlavik.Notify;
    using ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
    using System;

    /// <summary>
    /// Feuille pilote client de réception des Interfaces PC.
    /// </summary>
    public class FeuillePiloteReceptionClientInterfacesPC : 
        FeuillePiloteExtractionIntegrationClientFichierBase<ContexteFichierFormatCSVVersSQLInterfacesPC, FournisseurSupportFichierDonneesInterfacesPC, FournisseurSupportSQLDonneesInterfacesPC, DefinitionInterfacesPC, NotificationEchangesPrest>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FeuillePiloteReceptionClientInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte dans lequel se trouve le traitement.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement.</param>
        public FeuillePiloteReceptionClientInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte, Guid identifiantTraitement) : this(contexte, identifiantTraitement, null)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="FeuillePiloteReceptionClientInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte dans lequel se trouve le traitement.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement.</param>
        /// <param name="notifiable">L'interface de notification.</param>
        public FeuillePiloteReceptionClientInterfacesPC(
            ContexteFichierFormatCSVVersSQLInterfacesPC contexte,
            Guid identifiantTraitement,
            INotifiable<NotificationEchangesPrest> notifiable)
            : base(notifiable, contexte, ModeExtractionIntegration.Integration, identifiantTraitement)
        {
        }

        /// <inheritdoc />
        protected override TypeModule TypeModule => TypeModule.InterfacesPC;

        /// <summary>
        /// Importation par le service des interfaces PC.
        /// </summary>
        protected override Func<ContexteFichierFormatCSVVersSQLInterfacesPC, Guid, object> ObtenirMethodeTraitement()
        {
            return Lanlavik.ServiceModel.ServiceProviderHelper<IInterfacesPCService>.Instance.RecevoirInterfacesPC;
        }
    }
}
