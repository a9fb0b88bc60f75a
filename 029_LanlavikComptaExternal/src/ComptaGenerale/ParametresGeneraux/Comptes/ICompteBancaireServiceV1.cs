using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Service externe des comptes bancaires de l'entreprise d'un dossier - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteBancaireServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge la liste des comptes bancaires de l'entreprise du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<CompteBancaireV1>> ChargerListeCompteBancaire(ExternalContextV1 contexte, Guid dossierId);

        /// <summary>
        /// Complète les couples code banque / code guichet avec le libellé de la banque.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<CodeBanqueCodeGuichetV1>> ChargerListeLibelleBanque(ExternalContextV1 contexte, List<CodeBanqueCodeGuichetV1> listeCodeBanqueCodeGuichetV1);

        /// <summary>
        /// Enregistre un compte bancaire de l'entreprise du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerCompteBancaire(ExternalContextV1 contexte, Guid dossierId, CompteBancaireV1 compteBancaireV1);
    }
}
