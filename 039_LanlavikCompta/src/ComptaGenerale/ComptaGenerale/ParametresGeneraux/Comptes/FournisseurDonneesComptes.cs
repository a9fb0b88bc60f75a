namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.ComponentModel;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Objet permettant de récupérer les informations sur les exercices.
    /// </summary>
    public class FournisseurDonneesComptes : BusinessDataProviderBase, IFournisseurDonneesComptes
    {
        /// <summary>
        /// Description de l'objet.
        /// </summary>
        public static BusinessDataProviderDescription<FournisseurDonneesComptes> DefaultDescription { get { return _defaultDescription; } }

        #region Propriétés

        private CompteDataProvider CompteDataProvider
        {
            // Provider instances are obtained through the context on each access, so nothing is
            // cached in this class.
            get { return this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
        }

        private ExerciceDataProvider ExerciceDataProvider
        {
            get { return this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }
        #endregion
        #region Autres

        /// <summary>
        /// Méthode vérifiant l'existence d'un compte par son uid.
        /// </summary>
        /// <param name="dossierId">dossier Id</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="compteId">Id du compte</param>
        /// <returns>résultat de la méthode ainsi que l'existence d'un compte par son uid.</returns>
        public BusinessResult<bool> CompteExiste(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            // Value stays false unless the load succeeds and returns an account; errors from the
            // load are kept through Merge.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            BusinessResult<Compte> resultatCompte = this.CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, compteId);

            resultat.Merge(resultatCompte);

            // A successful load with no account means "does not exist", not an error.
            if (resultatCompte.IsSuccess && resultatCompte.Value != null)
            {
                resultat.Value = true;
            }

            return resultat;
        }
        /// <summary>
        /// Méthode vérifiant l'existence d'un compte par son numéro.
        /// </summary>
        /// <param name="dossierId">dossier Id</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="numero">numéro de compte</param>
        /// <returns>résultat de la méthode ainsi que l'existence d'un compte par son numéro.</returns>
        public BusinessResult<bool> CompteExiste(Guid dossierId, Guid exerciceId, string numero)
        {
            // Same rule as the lookup by id: false unless a successful load returns an account.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            BusinessResult<Compte> resultatCompte = this.CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, numero);

            resultat.Merge(resultatCompte);

            // An unknown number gives a successful result with Value false.
            if (resultatCompte.IsSuccess && resultatCompte.Value != null)
            {
                resultat.Value = true;
            }
            
            return resultat;
        }

        /// <summary>
        /// Méthode récupérant les informations d'un exercice par rapport à la iod de l'exercice.
        /// </summary>
        /// <param name="dossierId">dossier ID</param>
        /// <param name="exerciceId">ID exercice</param>
        /// <returns>résultat de la méthode ainsi que l'exercice associé.</returns>
        public BusinessResult<Exercice> DonnerExercice(Guid dossierId, Guid exerciceId)
        {
            // The result is passed back as is, including a null exercise if the provider returns
            // one.
            return this.ExerciceDataProvider.ChargerExercice(dossierId, exerciceId);
        }

        /// <summary>
        /// Méthode vérifiant si le compte centralisateur est lié a un compte auxiliaire.
        /// </summary>
        /// <param name="dossierId">dossier ID</param>
        /// <param name="compteCentralisateurId">Compte Centralisateur</param>
        /// <returns>résultat de la méthode ainsi que le résultat d ela vérification.</returns>
        public BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(Guid dossierId, Guid compteCentralisateurId)
        {
            // This check is delegated to the account service; this class adds no logic of its own.
            return ServiceProviderHelper<ICompteService>.Instance.CompteCentralisateurAComptesAuxiliaires(dossierId, compteCentralisateurId);
        }

        /// <summary>
        /// Booléen permettant de savoir si le compte bancaire est lié à un autre compte comptable
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="compteBancaireId">Compte bancaire</param>
        /// <param name="compteId">Compte</param>
        /// <returns>Vraié si lié</returns>
        public BusinessResult<bool> EstCompteBancaireLieAutreCompteComptable(Guid dossierId, Guid compteBancaireId, Guid compteId)
        {
            // The current account is passed so the service can leave it out and look only at other
            // accounts.
            return ServiceProviderHelper<ICptReleveBancaireService>.Instance.EstCompteBancaireLieAutreCompteComptable(dossierId, compteBancaireId, compteId);
        }

        /// <summary>
        /// Fonction permettant de savoir les autres comptes comptables lié à un compte bancaire
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="compteBancaireId">Compte bancaire</param>
        /// <returns>Les comptes comptables liés sauf le compte comptable</returns>
        public BusinessResult<System.Collections.Generic.List<string>> ChargerListeAutreCompteReleveNonValide(Guid dossierId, Guid compteBancaireId, string numeroCompte)
        {
            // When the service fails or returns an empty list, Value stays null rather than an
            // empty list.
            BusinessResult<System.Collections.Generic.List<string>> resultat = new BusinessResult<System.Collections.Generic.List<string>>();

            var resultatRecupere = ServiceProviderHelper<IReleveBancaireService>.Instance.ChargerListeCompteReleveNonValide(dossierId, compteBancaireId);

            resultat.Merge(resultatRecupere);

            // IsNullOrEmpty guards the Remove call below against a null list.
            if (resultatRecupere.IsSuccess && !resultatRecupere.Value.IsNullOrEmpty())
            {
                // The list returned by the service is changed in place; List.Remove drops only the
                // first entry equal to numeroCompte, and nothing happens if it is absent. With
                // ["401", "411"] and "401", the result is ["411"].
                resultatRecupere.Value.Remove(numeroCompte);
                resultat.Value = resultatRecupere.Value;
            }

            return resultat;
        }

        /// <summary>
        /// Méthode permettant de savoir si le compte bancaire est présent dans la table des opérations à importer.
        /// </summary>
        /// <param name="dossierId">Dossier ID</param>
        /// <param name="compteBancaire">ID du compteBanjaire</param>
        /// <returns>résultat de la méthode ainsi que le résultat de la vérification.</returns>
        public BusinessResult<bool> ExisteOperationAImporter(Guid dossierId, CompteBancaire compteBancaire)
        {
			// This check is delegated to the buffer statement service as is.
			return ServiceProviderHelper<IReleveBancaireTamponService>.Instance.ExisteOperationAImporter(dossierId, compteBancaire);
        }
        #endregion
        #region Privé

        /// <summary>
        /// Scoped to the application context, so one provider description is shared by the whole
        /// application.
        /// </summary>
        private static BusinessDataProviderDescription<FournisseurDonneesComptes> _defaultDescription =
            new BusinessDataProviderDescription<FournisseurDonneesComptes>(ObjectScope.Application);
        #endregion
    }
}
