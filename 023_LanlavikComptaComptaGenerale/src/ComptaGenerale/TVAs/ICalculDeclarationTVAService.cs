/*
 * Declares the WCF service contract for computing a VAT declaration: the VAT journal, VAT on
 * receipts for all accounts or for one, the summary, code assignment and the balance control. Most
 * operations take a dossier id and a declaration id. Several return BusinessResult<bool> instead
 * of data.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    #region Usings
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    #endregion

    [ServiceContract]
    [StandardFaults]
    public interface ICalculDeclarationTVAService : IServiceBase {

        #region CalculerJournalTVA
        [OperationContract]
        BusinessResult<bool> CalculerJournalTVA(Guid dossierId, Guid declarationTVAId);
        #endregion

        #region SupprimerCalculDeclarationTVA

        [OperationContract]
        BusinessResult<bool> SupprimerCalculDeclarationTVA(Guid dossierId, Guid declarationTVAId);

        #endregion

        #region CalculerTVAEncaissement
        [OperationContract]
        BusinessResult<bool> CalculerTVAEncaissement(Guid dossierId, Guid declarationTVAId, int tailleCompte);

        /// <summary>
        /// Same as CalculerTVAEncaissement but restricted by compteId to one account; both take the
        /// account-number length tailleCompte.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> CalculerTVAEncaissementPourUnCompte(Guid dossierId, Guid declarationTVAId, Guid compteId, int tailleCompte);
        #endregion

        #region SupprimerCalculTVAEncaissement
        [OperationContract]
        BusinessResult<bool> SupprimerCalculTVAEncaissement(Guid dossierId, Guid declarationTVAId);
        #endregion

        #region EnregistrerRepartitionTvaTiers

        /// <summary>
        /// The tiers movement list comes from the caller, together with the account-number length
        /// and a country code.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerRepartitionTvaTiers(Guid dossierId, Guid declarationTVAId, List<DeclarationTVATiersMvt> listeDeclTVATiersMvt, int tailleCompte, string codePays);

        #endregion

        #region Affecter Tva sur les comptes non affectés
        /// <summary>
        /// Takes one tvaId with its rate as a decimal, and the list of account ids to apply it to.
        /// </summary>
        [OperationContractAttribute()]
        BusinessResult AffecterTvaSurComptesNonAffectes(Guid dossierId, Guid declarationTVAId, List<Guid> listeCompteId, Guid tvaId, decimal tvaTaux);
        #endregion

        #region Calculer récapitulation TVA
        /// <summary>
        /// Calcul de la récapitulation TVA
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="declarationTVAId"></param>
        /// <param name="codePays"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> CalculerRecapTva(Guid dossierId, Guid declarationTVAId, string codePays);

        #endregion

        #region Affectation du code TVA

        /// <summary>
        /// Parameters and results travel as single ParamAffectationCodeTVA and
        /// ResultatAffectationCodeTVA objects.
        /// </summary>
        [OperationContract]
        BusinessResult<ResultatAffectationCodeTVA> AffecterCodeTVA(ParamAffectationCodeTVA paramAffectationCodeTVA);
        #endregion

        #region Calcul du contrôle solde
        /// <summary>
        /// Also needs the exercice id, and takes the account-number length as a short where the
        /// other computes use int.
        /// </summary>
        [OperationContract]
        BusinessResult<List<DeclarationTVAControleSolde>> CalculerDeclarationTVAControleSolde(Guid dossierId, Guid declarationTVAId, Guid exerciceId, short tailleNumeroCompte);
        #endregion
    }
}
