using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Fournisseur des données de l'import des relevés bancaires (exercice, compte, TVA et analytique des mouvements importés).
    /// </summary>
    public interface IFournisseurImportReleveBancaire : IFournisseurDonneesEcritureAnalytique
    {
        /// <summary>
        /// Exercice du dossier contenant la date donnée.
        /// </summary>
        BusinessResult<Guid> DonnerExerciceId(Guid dossierId, DateTime dateExo);

        /// <summary>
        /// Compte de l'exercice portant le numéro donné.
        /// </summary>
        BusinessResult<Guid> DonnerCompteId(Guid dossierId, Guid exerciceId, string numeroCompte);

        /// <summary>
        /// TVA du dossier portant le code donné.
        /// </summary>
        BusinessResult<TVA> DonnerTva(Guid dossierId, string codeTva);
    }
}
