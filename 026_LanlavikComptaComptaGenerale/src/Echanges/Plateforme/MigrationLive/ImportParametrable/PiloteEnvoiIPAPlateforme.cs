/*
 * Sends the IPA file for a domain through a PiloteEnvoyeurMigrationLivePlateforme built on each
 * call from the stored provider and domain. EnvoyerIPA runs it and, on failure, adds a generic
 * "file not sent" error on top of the pilot's own errors.
 */
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.MigrationLive.ImportParametrable
{
    public class PiloteEnvoiIPAPlateforme : IPiloteEnvoiIPAPlateforme
    {
        private readonly IFournisseurDonneesMigrationLiveEnvoi _fournisseurDonneesMigrationLive;
        private readonly int _domaineId;

        #region Méthodes Privées
        private BusinessResult<bool> Envoyer()
        {
            PiloteEnvoyeurMigrationLivePlateforme pilote = new PiloteEnvoyeurMigrationLivePlateforme(this._fournisseurDonneesMigrationLive, this._domaineId, null);

            // The migration file type is chosen on the new pilot before Executer runs it.
            pilote.ChoixTypeFichierMigrationLive();

            return pilote.Executer();
        }
        #endregion
        #region Méthodes Publics
        public BusinessResult EnvoyerIPA()
        {
            // Only IsSuccess is read, and the pilot's bool Value is not used to decide whether to
            // add the error.
            BusinessResult resultat = this.Envoyer();

            if (!resultat.IsSuccess)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Migrations.MigrationOnPremiseVersLive.EnvoiFichierIPAPlatforme.FichierNonEnvoye");
            }

            return resultat;
        }
        #endregion

        public PiloteEnvoiIPAPlateforme (IFournisseurDonneesMigrationLiveEnvoi fournisseurDonneesMigrationLive, int domaineId)
        {
            // A null provider is rejected at construction, while domaineId is stored unchecked.
            Lanlavik.Requires.NotNull<IFournisseurDonneesMigrationLiveEnvoi>(fournisseurDonneesMigrationLive, "fournisseurDonneesMigrationLive");

            this._fournisseurDonneesMigrationLive = fournisseurDonneesMigrationLive;
            this._domaineId = domaineId;
        }
    }
}
