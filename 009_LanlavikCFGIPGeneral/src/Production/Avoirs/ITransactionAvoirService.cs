using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Service permettant de gérer tout ce qui concerne les transactions sur avoirs (affectation, annulation)
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransactionAvoirService : IServiceBase
    {
        /// <summary>
        /// Méthode d'enregistrement des transactions sur avoir
        /// </summary>
        /// <param name="transactionAvoir"></param>
        /// <param name="fournisseurDonneesExternes"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<TransactionAvoir> Enregistrer(TransactionAvoir transactionAvoir, IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes);

        /// <summary>
        /// Méthode de chargement d'une transaction à partir de son identifiant
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<TransactionAvoir> LireParId(Guid id);

        /// <summary>
        /// Méthode d'annulation d'une transaction (suppression à proprement parler)
        /// </summary>
        /// <param name="demandeSuppression">Comprend la demande d'annulation des transactions associées à la suppression</param>
        /// <param name="fournisseurDonneesExternes"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult AnnulerTransaction(TransactionAvoirSuppression demandeSuppression, IFournisseurDonneesExternesPourTransactionAvoirRules fournisseurDonneesExternes);
    }
}
