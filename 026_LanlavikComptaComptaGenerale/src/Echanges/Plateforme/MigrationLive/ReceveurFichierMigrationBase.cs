/*
 * Receives a Live migration file by asking the reception provider for the file at the provider's
 * own URI. It plugs into the base class's Executer sequence through ExecuterTraitementPlateforme,
 * like the sending class. It takes no domain id: the domain is read from ClientContext.Current
 * when the request runs.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive
{
    /// <summary>
    /// Classe représentant le fichier de migration isaloop qui sera recu en version Live
    /// </summary>
    public class ReceveurFichierMigrationBase : FichierMigrationPlateformeBase
    {
        /// <summary>
        /// Fournisseur des données 
        /// </summary>
        protected IFournisseurDonneesMigrationLiveReception _fournisseurDonneesReception = default!;

        /// <inheritdoc />
        protected override IFournisseurDonneesMigrationLiveBase FournisseurDonnees
        {
            get
            {
                // Exposes the reception provider to the base class under the base interface type.
                return _fournisseurDonneesReception;
            }
        }

        /// <inheritdoc />
        protected override string LibelleTraitementCourant
        {
            get
            {
                // The base class uses this label in its progress notifications.
                return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.Plateforme.EchangesFichiers.EchangesFichiersPlateforme.ReceptionFichier");
            }
        }

        /// <inheritdoc />
        public ReceveurFichierMigrationBase(IFournisseurDonneesMigrationLiveReception fournisseur)
        {
            _fournisseurDonneesReception = fournisseur;
        }

        /// <inheritdoc />
        protected override void ExecuterTraitementPlateforme(INotificationProgression notifiable)
        {
            // The base Executer calls this in both synchronous and asynchronous modes.
            RecevoirFichierMigrationLive(notifiable);
        }

        /// <inheritdoc />
        protected override void AvantExecuterTraitement()
        {
            // Adds nothing: only the base step runs, which sets _etat to TraitementEnCours.
            base.AvantExecuterTraitement();
        }

        /// <summary>
        /// Permet de récuperer le fichier pour la migration isaloop en version Live
        /// </summary>
        protected BusinessResult<StreamReader> RecevoirFichierMigrationLive(INotificationProgression notifiable)
        {
            // The domain is taken from ClientContext.Current.DomainId at call time, not from
            // _domaineId, which this class never sets.
            return _fournisseurDonneesReception.ObtenirFichierMigrationLive(_fournisseurDonneesReception.GetUri(), ClientContext.Current.DomainId);
        }

        /// <inheritdoc />
        protected override EnumTreatmentType DonnerTypeRapportTraitement()
        {
            // Returns the same report type as the sending class.
            return EnumTreatmentType.ImportationESI;
        }
    }
}
