/*
 * Declares two WCF contracts for TVA declarations. The first works on the data of one declaration
 * identified by dossierId and declarationTVAId, and the second on TVA control periods and
 * movements. As in the register contracts, each interface is exposed under its ServiceContract
 * Name with StandardFaults, and results come back wrapped in BusinessResult, often
 * BusinessResult<bool>.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using System.ServiceModel;
using System.Security.Permissions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    #region Contrats de calcul d'une déclaration de TVA

    [ServiceContract(Name = "ICalculDeclarationTVAService")]
    [StandardFaults]
    public interface ICalculDeclarationTVAServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<bool> CalculerJournalTVA(Guid dossierId, Guid declarationTVAId);

        [OperationContract]
        BusinessResult<bool> SupprimerCalculDeclarationTVA(Guid dossierId, Guid declarationTVAId);

        
        /// <summary>
        /// Takes tailleCompte as an int, whereas CalculerDeclarationTVAControleSolde takes Int16
        /// tailleNumeroCompte.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> CalculerTVAEncaissement(Guid dossierId, Guid declarationTVAId, int tailleCompte);

        [OperationContract]
        BusinessResult<bool> CalculerTVAEncaissementPourUnCompte(Guid dossierId, Guid declarationTVAId, Guid compteId, int tailleCompte);

        [OperationContract]
        BusinessResult<bool> SupprimerCalculTVAEncaissement(Guid dossierId, Guid declarationTVAId);

        [OperationContract]
        BusinessResult EnregistrerRepartitionTvaTiers(Guid dossierId, Guid declarationTVAId, List<DeclarationTVATiersMvt> listeDeclTVATiersMvt, int tailleCompte, string codePays);

        /// <summary>
        /// Applies one tvaId and tvaTaux to the whole listeCompteId in a single call.
        /// </summary>
        [OperationContract]
        BusinessResult AffecterTvaSurComptesNonAffectes(Guid dossierId, Guid declarationTVAId, List<Guid> listeCompteId, Guid tvaId, decimal tvaTaux);

        [OperationContract]
        BusinessResult<bool> CalculerRecapTva(Guid dossierId, Guid declarationTVAId, string codePays);

        /// <summary>
        /// All inputs travel in one ParamAffectationCodeTVA object, and the outcome comes back in a
        /// ResultatAffectationCodeTVA.
        /// </summary>
        [OperationContract]
        BusinessResult<ResultatAffectationCodeTVA> AffecterCodeTVA(ParamAffectationCodeTVA paramAffectationCodeTVA);

        [OperationContract]
        BusinessResult<List<DeclarationTVAControleSolde>> CalculerDeclarationTVAControleSolde(Guid dossierId, Guid declarationTVAId, Guid exerciceId, Int16 tailleNumeroCompte);
    }

    #endregion Contrats de calcul d'une déclaration de TVA

    [ServiceContract(Name = "IControleTVAService")]
    [StandardFaults]
    public interface IControleTVAServiceDynamic_ForWCF
    {
        /// <summary>
        /// The only operation here that takes an entity, CtrlTVAPeriode, rather than ids; the other
        /// three are keyed by dossierId.
        /// </summary>
        [OperationContract]
        BusinessResult AlimenterEtExporterCtrlTVA(CtrlTVAPeriode ctrlTVAPeriode, int tailleCompteDossier);
        [OperationContract]
        BusinessResult<List<CtrlTVAPeriode>> ChargerListeCtrlTVAPeriode(Guid dossierId);
        [OperationContract]
        BusinessResult<bool> EstControleTVAValide(Guid dossierId, Guid declarationId, int tailleCompte);
        [OperationContract]
        BusinessResult<List<MouvementTVAControle>> ChargerListeControleMouvementTVA(Guid dossierId, Guid declarationId, int tailleCompte);
    }
}
