using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Fournisseur des données du contrôle analytique des comptes défini par les dossiers étalons du dossier.
    /// </summary>
    public class FournisseurDonneesControleAnalytiqueEtalon : BusinessDataProviderBase, IFournisseurDonneesControleAnalytiqueEtalon
    {
        private static BusinessDataProviderDescription<FournisseurDonneesControleAnalytiqueEtalon> _defaultDescription = new BusinessDataProviderDescription<FournisseurDonneesControleAnalytiqueEtalon>(ObjectScope.Context);

        /// <summary>
        /// Description du fournisseur.
        /// </summary>
        public static BusinessDataProviderDescription<FournisseurDonneesControleAnalytiqueEtalon> DefaultDescription
        {
            get { return _defaultDescription; }
        }

        /// <summary>
        /// Récupère l'état d'activation du contrôle : l'autorisation de contrôle de saisie compte/activité des étalons du dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Etat d'activation</returns>
        public BusinessResult<bool> ObtenirEtatActivationControle(Guid dossierId)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            BusinessResult<Dossier> brDossier = InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            resultat.Merge(brDossier);

            if (resultat.IsSuccess && brDossier.Value != null && brDossier.Value.AutorisationsEtalon != null)
            {
                resultat.Value = brDossier.Value.AutorisationsEtalon.AutoriseCtrlSaisieCptActi;
            }
            return resultat;
        }

        /// <summary>
        /// Récupère les lignes de paramétrage du contrôle d'un compte, lues dans les dossiers étalons liés au dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Les lignes de paramétrage du compte</returns>
        public BusinessResult<List<LigneCtrlCptAnaActi>> ObtenirParametrageCompte(Guid dossierId, Guid compteId, Guid exerciceId)
        {
            BusinessResult<List<LigneCtrlCptAnaActi>> resultat = new BusinessResult<List<LigneCtrlCptAnaActi>>();

            BusinessResult<string> brNumeroCompte = ObtenirNumeroCompte(dossierId, exerciceId, compteId);
            resultat.Merge(brNumeroCompte);
            if (!resultat.IsSuccess || string.IsNullOrEmpty(brNumeroCompte.Value))
            {
                return resultat;
            }

            BusinessResult<Dossier> brDossier = InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            resultat.Merge(brDossier);
            if (!resultat.IsSuccess || brDossier.Value == null || brDossier.Value.ListeLienDossierEtalon == null || brDossier.Value.ListeLienDossierEtalon.Count == 0)
            {
                // Sans dossier étalon lié, le compte n'a aucun paramétrage de contrôle.
                return resultat;
            }

            BusinessResult<List<LigneCtrlCptAnaActi>> brLignes = InstanceOf<ICompteService>().ChargerListeLigneCtrlCptAnaActi(brNumeroCompte.Value, brDossier.Value.ListeLienDossierEtalon);
            resultat.Merge(brLignes);
            if (resultat.IsSuccess)
            {
                resultat.Value = brLignes.Value;
            }
            return resultat;
        }

        /// <summary>
        /// Récupère le numéro d'un compte.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteId">Identifiant du compte</param>
        /// <returns>Le numéro du compte</returns>
        public BusinessResult<string> ObtenirNumeroCompte(Guid dossierId, Guid exerciceId, Guid compteId)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();
            BusinessResult<Compte> brCompte = InstanceOf<ICompteService>().ChargerCompteParId(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
            resultat.Merge(brCompte);

            if (resultat.IsSuccess && brCompte.Value != null && brCompte.Value.CompteInfosBase != null)
            {
                resultat.Value = brCompte.Value.CompteInfosBase.Compte;
            }
            return resultat;
        }

        /// <summary>
        /// Récupère la devise de base de l'entreprise.
        /// </summary>
        /// <returns>Le code de la devise de base</returns>
        public BusinessResult<string> DonnerDeviseBase()
        {
            BusinessResult<string> resultat = new BusinessResult<string>();
            BusinessResult<Devise> brDevise = InstanceFor(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
            resultat.Merge(brDevise);

            if (resultat.IsSuccess && brDevise.Value != null)
            {
                resultat.Value = brDevise.Value.Id;
            }
            return resultat;
        }
    }
}
