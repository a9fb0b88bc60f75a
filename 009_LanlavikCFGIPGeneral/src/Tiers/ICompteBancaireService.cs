using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Expose les services liés à gestion des comptes bancaires
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteBancaireService : IServiceBase
    {
        /// <summary>
        ///     Lire les comptes bancaires d'un tiers
        /// </summary>
        /// <param name="idTiers">guid du tiers</param>
        /// <param name="businessResult">le businessResult</param>
        [OperationContract]
        List<CompteBancaire> LireComptesBancairesTiers(Guid idTiers, BusinessResult businessResult);

        /// <summary>
        /// Supprimer les comptes bancaires d'un tiers
        /// </summary>
        /// <param name="idTiers">guid du tiers</param>
        /// <param name="businessResult">le businessResult</param>
        [OperationContract]
        void SupprimerComptesBancaires(Guid idTiers, BusinessResult businessResult);

        /// <summary>
        /// Donner le code bic pour un couple Code Banque, Code Guichet
        /// </summary>
        /// <param name="codeBanque"></param>
        /// <param name="codeGuichet"></param>
        [OperationContract]
        BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet);

        /// <summary>
        /// Méthode pour chercher un Libellé dans la liste des libellés de Banques
        /// </summary>
        /// <param name="listeCodeBanqueCodeGuichet">liste des codes banques et codes guichets à rechercher</param>
        [OperationContract]
        BusinessResult<List<CodeBanqueCodeGuichet>> DonnerListeLibelleBanque(List<CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet);

        /// <summary>
        /// Méthode pour récupérer la date de dernière domiciliation d'un tiers à partir du code banque et code guichet de ce tiers
        /// </summary>
        /// <param name="codeBanque"></param>
        /// <param name="codeGuichet"></param>
        [OperationContract]
        BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet);

        /// <summary>
        /// Méthode pour enregistrer la liste des comptes bancaires d'une entreprise
        /// </summary>
        /// <param name="tiersId">Guid du tiers</param>
        /// <param name="listeCompteBancaire">liste des comptes bancaires du tiers</param>
        [OperationContract]
        BusinessResult EnregistrerListeCompteBancairesTiers(Guid tiersId, List<CompteBancaire> listeCompteBancaire);

        /// <summary>
        /// Méthode pour enregistrer la liste des comptes bancaires d'un tiers sans procéder au préalable à sa suppression
        /// </summary>
        /// <param name="tiersId"></param>
        /// <param name="listeCompteBancaire"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult EnregistrerListeCompteBancairesTiersSansSuppression(Guid tiersId, List<CompteBancaire> listeCompteBancaire);

        /// <summary>
        /// Permet de retourner tous les RUMs d'une entreprise
        /// </summary>
        /// <param name="idEntreprise"></param>
        /// <returns></returns>
        ///
        [OperationContract]
        BusinessResult<List<ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(Guid idEntreprise);

        /// <summary>
        /// Permet de supprimer une référence unique de mandat
        /// </summary>
        /// <returns></returns>

        [OperationContract]
        BusinessResult SupprimeReferenceUniqueMandat(List<Guid> listeIdReferenceUniqueMandat);
    }
}
