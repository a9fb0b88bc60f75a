namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des comptes instancié par les services externes : chaque opération est passée au service
    /// <see cref="ICompteService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class CompteService
    {
        /// <summary>
        /// Service des comptes du contexte courant.
        /// </summary>
        public static ICompteService Instance
        {
            get { return ServiceProviderHelper<ICompteService>.Instance; }
        }

        /// <summary>
        /// Compte de l'exercice portant le numéro donné.
        /// </summary>
        public BusinessResult<Compte> ChargerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, NiveauContenuCompte niveauContenuCompte)
        {
            return Instance.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte, niveauContenuCompte);
        }

        /// <summary>
        /// Identifiant du compte du dossier portant le numéro donné.
        /// </summary>
        public BusinessResult<Guid?> ChargerCompteIdParNumero(Guid dossierId, string numeroCompte)
        {
            return Instance.ChargerCompteIdParNumero(dossierId, numeroCompte);
        }

        /// <summary>
        /// Comptes de l'exercice portant les identifiants donnés.
        /// </summary>
        public BusinessResult<List<Compte>> ChargerListeCompteParId(Guid dossierId, Guid exerciceId, IEnumerable<Guid> listeCompteId, NiveauContenuCompte niveauContenuCompte)
        {
            return Instance.ChargerListeCompteParId(dossierId, exerciceId, listeCompteId, niveauContenuCompte);
        }

        /// <summary>
        /// Tous les comptes étalons du dossier, lus page par page.
        /// </summary>
        public BusinessResult<List<CompteEtalon>> ChargerListeCompteEtalon(Guid dossierId)
        {
            BusinessResult<List<CompteEtalon>> result = new BusinessResult<List<CompteEtalon>>();
            List<CompteEtalon> liste = new List<CompteEtalon>();
            Guid? cleSuivante = null;
            PaginatedBusinessResult<Guid?, List<CompteEtalon>> page;
            do
            {
                page = Instance.ChargerListeCompteEtalonParPage(cleSuivante, dossierId);
                result.Merge(page);
                if (!page.IsSuccess)
                {
                    break;
                }

                if (page.Value != null)
                {
                    liste.AddRange(page.Value);
                }

                cleSuivante = page.NextKey;
            }
            while (cleSuivante.HasValue);

            if (result.IsSuccess)
            {
                result.Value = liste;
            }

            return result;
        }

        /// <summary>
        /// Crée dans le dossier le compte étalon portant le numéro donné.
        /// </summary>
        public BusinessResult<ResultatCreation> CreerCompteDepuisEtalonParNumero(Guid dossierCibleId, Guid exerciceCreationCibleId, string numeroCompte, Guid? dossierEtalonParDefautId, int? domaineEtalonParDefautId, int tailleNumeroCompteDossier)
        {
            return Instance.CreerCompteDepuisEtalonParNumero(dossierCibleId, exerciceCreationCibleId, numeroCompte, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier);
        }
    }
}
