namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    using Echanges.EchangesPrestataires.Parametrages;
    using Compta.Common.Echanges.ExtractionIntegration;
    using Compta.Common.Echanges.ExtractionIntegration.Enumerations;
    using Executable;
    using Lanlavik.Notify;
    using ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
    using System;

    /// <summary>
    /// Pilote de réception du format CSV à destination d'interfaces prestataires avec envoi des messages à l'application appelante.
    /// </summary>
    public class ReceptionClientPiloteFormatCSVInterfacesPC :
        PiloteExtractionIntegrationClientBase<ContexteFichierFormatCSVVersSQLInterfacesPC, FournisseurSupportFichierDonneesInterfacesPC, FournisseurSupportSQLDonneesInterfacesPC, DefinitionInterfacesPC, NotificationEchangesPrest>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReceptionClientPiloteFormatCSVInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        public ReceptionClientPiloteFormatCSVInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte) : this(contexte, null)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReceptionClientPiloteFormatCSVInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        /// <param name="notifiable">Interface de notification pour la gestion des messages.</param>
        public ReceptionClientPiloteFormatCSVInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte, INotifiable<NotificationEchangesPrest> notifiable)
            : base(ModeExtractionIntegration.Integration, contexte, notifiable)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ReceptionClientPiloteFormatCSVInterfacesPC"/>.
        /// </summary>
        /// <param name="contexte">Contexte.</param>
        /// <param name="notifiable">Interface de notification pour la gestion des messages.</param>
        /// <param name="traitementId">identifiant du traitement. </param>
        public ReceptionClientPiloteFormatCSVInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte,  INotifiable<NotificationEchangesPrest> notifiable, Guid traitementId)
            : base(ModeExtractionIntegration.Integration, contexte, notifiable, traitementId)
        {
        }

        /// <summary>
        /// Retour l'exécutable associé au pilote de réception au format CSV.
        /// </summary>
        /// <returns>un exécutable associé au pilote de réception au format CSV.</returns>
        public override IExecutable ObtenirExecutable()
        {
            // With no notifier the two-argument constructor is used, which passes null on to the
            // base; keeping both branches keeps that path the same as building the sheet without a
            // notifier. Context and processing identifier are handed on unchanged, so the sheet
            // reports under the same processing as this driver.
            return this.Notifiable is not null
                ? new FeuillePiloteReceptionClientInterfacesPC(this.Contexte, this.IdentifiantTraitement, this.Notifiable)
                : new FeuillePiloteReceptionClientInterfacesPC(this.Contexte, this.IdentifiantTraitement);
        }
    }
}
