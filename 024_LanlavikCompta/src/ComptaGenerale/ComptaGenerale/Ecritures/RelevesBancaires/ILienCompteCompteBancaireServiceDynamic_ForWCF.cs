using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Forme WCF du contrat ILienCompteCompteBancaireService (ses opérations et celles des contrats dont il hérite), servie par les adaptateurs
    /// </summary>
    [ServiceContract(Name = "ILienCompteCompteBancaireService")]
    [StandardFaults]
    public interface ILienCompteCompteBancaireServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<List<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres);

        [OperationContract]
        BusinessResult<List<LienCompteCompteBancaire>> ObtenirListeLienCompteCompteBancaireSansExercice(LienCompteCompteBancaireParam parametres);

        [OperationContract]
        BusinessResult<Guid?> ObtenirCompteIdPremierLienCompteCompteBancaire(LienCompteCompteBancaireParam parametres);
    }
}
