namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des catégories instancié par les services externes : chaque opération est passée au service
    /// <see cref="ICategorieService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class CategorieService
    {
        /// <summary>
        /// Service des catégories du contexte courant.
        /// </summary>
        private static ICategorieService Service
        {
            get { return ServiceProviderHelper<ICategorieService>.Instance; }
        }

        /// <summary>
        /// Catégories du dossier.
        /// </summary>
        public BusinessResult<List<Categorie>> ChargerListeCategorie(int domaineId, Guid dossierId)
        {
            return Service.ChargerListeCategorie(domaineId, dossierId);
        }

        /// <summary>
        /// Catégories étalons du dossier.
        /// </summary>
        public BusinessResult<List<Categorie>> ChargerListeCategorieEtalon(Guid dossierId)
        {
            return Service.ChargerListeCategorieEtalon(dossierId);
        }

        /// <summary>
        /// Catégories du dossier par type de rubrique.
        /// </summary>
        public BusinessResult<Dictionary<TypeRubrique, List<Categorie>>> ChargerDicoTypeRubiqueListeCategorie(int domaineId, Guid dossierId)
        {
            return Service.ChargerDicoTypeRubiqueListeCategorie(domaineId, dossierId);
        }

        /// <summary>
        /// Catégories étalons du dossier par type de rubrique.
        /// </summary>
        public BusinessResult<Dictionary<TypeRubrique, List<Categorie>>> ChargerDicoTypeRubiqueListeCategorieEtalon(int domaineId, Guid dossierId)
        {
            return Service.ChargerDicoTypeRubiqueListeCategorieEtalon(domaineId, dossierId);
        }

        /// <summary>
        /// Importe des catégories d'un dossier dans un autre et rend les catégories importées.
        /// </summary>
        public BusinessResult<List<Categorie>> ImporterListeCategorieRetour(int domaineSourceId, Guid dossierSourceId, int domaineDestId, Guid dossierDestId, List<Guid> listeAjoutCategorieId, bool obtenirCategories)
        {
            return Service.ImporterListeCategorieRetour(domaineSourceId, dossierSourceId, domaineDestId, dossierDestId, listeAjoutCategorieId, obtenirCategories);
        }
    }
}
