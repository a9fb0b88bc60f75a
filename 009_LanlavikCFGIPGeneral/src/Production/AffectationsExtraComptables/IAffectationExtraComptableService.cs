using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    /// <summary>
    /// Expose les services liés à la gestion des affectations extra-comptables
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAffectationExtraComptableService : IServiceBase
    {
        /// <summary>
        /// Enregistre une affectation extra comptable vers une opération avoir ou une échéance
        /// </summary>
        /// <param name="affectation">le dto d'affectation</param>
        /// <returns>assure l'affectation en BDD et retourne un businessresult "Enregistrer" operationOk=false en cas d'erreur et un détail des messages d'erreurs lié à l'affectation dans le typemessage error</returns>
        [OperationContract]
        BusinessResult Enregistrer(AffectationExtraComptable affectation);

        /// <summary>
        /// Recherche un avoir depuis son guid 
        /// </summary>
        /// <param name="operationAvoirId">Guid de l'opérationAvoir<param>
        /// <returns>retourne un businessresult<AffectationExtraComptable> image des données contenu en base « LectureAffectationSurAvoirParId »</returns>
        [OperationContract]
        BusinessResult<AffectationExtraComptable> LireAffectationSurAvoirParId(Guid operationAvoirId);

        /// <summary>
        /// Recherche une échéance depuis son guid 
        /// </summary>
        ///<param name="affectationId">Guid de l'affectation à rechercher<param>
        /// <returns>retourne un businessresult<AffectationExtraComptable> image des données contenu en base « LectureAffectationSurEcheanceParId » </returns>
        [OperationContract]
        BusinessResult<AffectationExtraComptable> LireAffectationSurEcheanceParId(Guid affectationId);
    }
}
