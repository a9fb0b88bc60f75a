using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// WCF contract for the links between ledger accounts and bank accounts. Every query uses the
    /// same LienCompteCompteBancaireParam filter.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILienCompteCompteBancaireService : IServiceBase
    {
        /// <summary>
        /// Récupérer la liste des liens comptes/comptes bancaires
        /// </summary>
        /// <param name="parametres">les parametres filtrables </param>
        /// <returns>Une liste avec les comptes bancaires ayant des liens</returns>
        [OperationContract]
        BusinessResult<List<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres);

        /// <summary>
        /// Récupérer la liste des liens comptes/comptes bancaires sans propriété de l'exercice renseigne 
        /// pour les bungalow 
        /// </summary>
        /// <param name="parametres">les parametres filtrables </param>
        /// <returns>Une liste avec les comptes bancaires ayant des liens</returns>
        [OperationContract]
        BusinessResult<List<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaireSansExercice(LienCompteCompteBancaireParam parametres);

        /// <summary>
        /// Récupérer la liste des liens comptes/comptes bancaires
        /// </summary>
        /// <param name="parametres">les parametres filtrables </param>
        /// <returns>l'Id du premier Lien CompteCompteBancaire de liste avec les comptes bancaires ayant des liens</returns>
        [OperationContract]
        BusinessResult<Guid?> ObtenirCompteIdPremierLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres);
    }
}
