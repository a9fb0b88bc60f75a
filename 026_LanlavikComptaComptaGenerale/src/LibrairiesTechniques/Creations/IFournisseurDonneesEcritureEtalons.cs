using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    /// <summary>
    /// Fournisseur de données pour la création, depuis les dossiers étalons, des éléments (comptes, journaux, TVA, activités et quantités analytiques) manquants dans le dossier actif
    /// </summary>
    public interface IFournisseurDonneesEcritureEtalons
    {
        /// <summary>
        /// Créer le compte dans le dossier actif depuis l'étalon maitre en priorité, sinon depuis l'étalon annexe
        /// </summary>
        BusinessResult<ResultatCreation> CreerCompte(Guid dossierCibleId, Guid exerciceCibleId, string codeCompte, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier);

        /// <summary>
        /// Créer le journal dans le dossier actif depuis l'étalon maitre en priorité, sinon depuis l'étalon annexe
        /// </summary>
        BusinessResult<ResultatCreation> CreerJournal(Guid dossierCibleId, Guid exerciceCibleId, string codeJournal, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier);

        /// <summary>
        /// Créer le code TVA dans le dossier actif depuis l'étalon maitre en priorité, sinon depuis l'étalon annexe
        /// </summary>
        BusinessResult<ResultatCreation> CreerTVA(Guid dossierCibleId, Guid exerciceCibleId, string codeTVA, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId, int tailleNumeroCompteDossier);

        /// <summary>
        /// Créer l'activité analytique dans le dossier actif depuis l'étalon maitre en priorité, sinon depuis l'étalon annexe
        /// </summary>
        BusinessResult<ResultatCreation> CreerActivitesAnalytique(Guid dossierCibleId, Guid exerciceCibleId, CodeActivite codeActivite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId);

        /// <summary>
        /// Créer la quantité analytique dans le dossier actif depuis l'étalon maitre en priorité, sinon depuis l'étalon annexe
        /// </summary>
        BusinessResult<ResultatCreation> CreerQuantitesAnalytique(Guid dossierCibleId, Guid exerciceCibleId, string codeQuantite, Guid? dossierEtalonMaitreId, int? domaineEtalonMaitreId);
    }
}
