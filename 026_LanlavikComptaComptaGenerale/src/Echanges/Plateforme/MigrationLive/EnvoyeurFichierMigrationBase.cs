/*
 * Sends a Live migration file for one domain by asking the send provider for its own request body,
 * URI, HTTP method and JSON flag, then passing them back to that provider's
 * EnvoyerFichierMigrationLive. The base class's Executer runs the steps in order:
 * AvantExecuterTraitement sets the state to in progress, ExecuterTraitementPlateforme performs the
 * send, and ApresExecuterTraitement checks the internet connection. The send's outcome is merged
 * into the shared _businessResult, which the base returns from Executer.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.Net;
using Lanlavik.Compta.Common;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Classe représentant le fichier de migration isaloop qui sera envoyé en version Live
    /// </summary>
    public class EnvoyeurFichierMigrationBase : FichierMigrationPlateformeBase
    {
        /// <summary>
        /// Fournisseur des données 
        /// </summary>
        protected IFournisseurDonneesMigrationLiveEnvoi _fournisseurDonneesEnvoi = default!;

        /// <inheritdoc />
        protected override IFournisseurDonneesMigrationLiveBase FournisseurDonnees
        {
            get
            {
                // Returns the send provider under the base interface type, so the base class works
                // with the provider stored by the constructor.
                return _fournisseurDonneesEnvoi;
            }
        }

        /// <inheritdoc />
        protected override string LibelleTraitementCourant
        {
            get
            {
                // The base class shows this label as the progress title and message in synchronous
                // mode, and as the message in asynchronous mode.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.EnvoieFichierVersPFI");
            }
        }

        /// <inheritdoc />
        public EnvoyeurFichierMigrationBase(IFournisseurDonneesMigrationLiveEnvoi fournisseur, int domaineId)
        {
            // The base constructor takes no parameters, so the protected _domaineId field is set
            // here; the send call below reads it.
            _domaineId = domaineId;
            _fournisseurDonneesEnvoi = fournisseur;
        }

        /// <inheritdoc />
        protected override void ExecuterTraitementPlateforme(INotificationProgression notifiable)
        {
            // The base Executer calls this with base.Notifiable in synchronous mode, or with
            // NotifiableAsynchrone on a BackgroundWorker thread in asynchronous mode.
            EnvoyerFichierMigrationLive(notifiable);
        }

        /// <inheritdoc />
        protected override void AvantExecuterTraitement()
        {
            // Adds nothing: only the base step runs, which sets _etat to TraitementEnCours before
            // the send.
            base.AvantExecuterTraitement();
        }

        /// <summary>
        /// Permet d'envoyer le fichier pour la migration isaloop en version Live
        /// </summary>
        protected void EnvoyerFichierMigrationLive(INotificationProgression notifiable)
        {
            // Merge adds the provider's violations to _businessResult instead of replacing it. A
            // connection error added afterwards by ApresExecuterTraitement therefore sits
            // alongside any send error.
            _businessResult.Merge(_fournisseurDonneesEnvoi.EnvoyerFichierMigrationLive(_domaineId, 
                                                                                       _fournisseurDonneesEnvoi.GetRequestBody(),
                                                                                       _fournisseurDonneesEnvoi.GetUri(),
                                                                                       _fournisseurDonneesEnvoi.GetHttpMethod(),
                                                                                       _fournisseurDonneesEnvoi.GetFileIsJson(),
                                                                                       notifiable));
        }

        /// <inheritdoc />
        protected override EnumTreatmentType DonnerTypeRapportTraitement()
        {
            // Returns the same report type as the receiving class.
            return EnumTreatmentType.ImportationESI;
        }
    }
}
