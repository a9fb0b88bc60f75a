/*
 * Declares the WCF service contract for VAT declarations and their acomptes. It covers saving,
 * loading, closing and reopening a declaration, and paging through tiers lines and accounts listed
 * as not assigned. It also covers generating the regularisation entry, the updates after EDI
 * generation, and bank accounts on declarations and acomptes. Every operation is scoped by a
 * dossier id or by DeclarationTVA or AcompteTVA entities. Paged loads take a nullable Guid
 * firstKey and return a PaginatedBusinessResult whose key type is also Guid?.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    #region Usings
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    #endregion

    /// <summary>
    /// EnregistrerDeclarationTVA below takes reinitialisationContexte as a nullable bool with a C#
    /// default of true, so a direct caller that omits it passes true, and null is also accepted by
    /// the signature.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDeclarationTVAService : IServiceBase {
        #region EnregistrerDeclarationTVA
        /// <summary>
        /// Méthode d'enregistrement de la déclaration TVA
        /// </summary>
        /// <param name="declarationTVA"></param>
        /// <returns></returns>
        [OperationContract]
        BusinessResult<bool> EnregistrerDeclarationTVA(DeclarationTVA declarationTVA, bool? reinitialisationContexte = true);
        #endregion EnregistrerDeclarationTVA


        #region SupprimerDeclarationTVA
        [OperationContract]
        BusinessResult<bool> SupprimerDeclarationTVA(Guid dossierId, Guid declarationTVAId);
        #endregion

        #region ChargerListeDeclarationTVA

        /// <summary>
        /// declarationTVAId is nullable here, so the same call can target one declaration or leave
        /// the id unset; niveauContenu sets how much of each declaration is loaded.
        /// </summary>
        [OperationContract]
        BusinessResult<List<DeclarationTVA>> ChargerListeDeclarationTVA(Guid dossierId, Guid? declarationTVAId, NiveauContenuDeclarationTVA niveauContenu);

        #endregion

        #region ChargerDeclarationTVA

        [OperationContract]
        BusinessResult<DeclarationTVA> ChargerDeclarationTVA(Guid dossierId, Guid declarationTVAId, NiveauContenuDeclarationTVA niveau);

        #endregion

        #region ChargerListeDeclarationTVATiersParPage

        /// <summary>
        /// Paged by a nullable Guid firstKey; the declaration, code and synthesis ids narrow the
        /// tiers lines returned.
        /// </summary>
        [OperationContract]
        PaginatedBusinessResult<Guid?, List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersParPage(Guid? firstKey, Guid dossierId, Guid declarationTVAId, Guid declarationTVACodeId, Guid declarationTVASyntheseId);

        #endregion

        #region ChargerDeclTVACourante
        /// <summary>
        /// Needs only the dossier id; which declaration counts as current is not chosen by the
        /// caller.
        /// </summary>
        [OperationContract]
        BusinessResult<DeclarationTVA> ChargerDeclTVACourante(Guid dossierId);
        #endregion ChargerDeclTVACourante

        #region ChargerDerniereDeclarationTVA
        [OperationContract]
        BusinessResult<DeclarationTVA> ChargerDerniereDeclarationTVA(Guid dossierId);
        #endregion ChargerDerniereDeclarationTVA

        #region ChargerListeDeclarationTVATiersRegroupeParPage

        /// <summary>
        /// Same arguments and result type as ChargerListeDeclarationTVATiersParPage, for the
        /// regrouped tiers lines.
        /// </summary>
        [OperationContract]
        PaginatedBusinessResult<Guid?, List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersRegroupeParPage(Guid? firstKey, Guid dossierId, Guid declarationTVAId, Guid declarationTVACodeId, Guid declarationTVASyntheseId);

        #endregion

        #region ChargerListeDeclarationTVATiersMvtCompteParPage

        /// <summary>
        /// Pages the tiers movements of a single account, given by compteId, within one
        /// declaration.
        /// </summary>
        [OperationContract]
        PaginatedBusinessResult<Guid?, List<DeclarationTVATiersMvt>> ChargerListeDeclarationTVATiersMvtCompteParPage(Guid? firstKey, Guid dossierId, Guid declarationTVAId, Guid compteId);

        #endregion

        #region ChargerListeDeclTVATiersNonReglee

        [OperationContractAttribute()]
        BusinessResult<List<DeclTVATiersNonReglee>> ChargerListeDeclTVATiersNonReglee(Guid dossierId, Guid declarationTVAId, Guid compteId);
        #endregion

        #region Liste Acompte TVA
        #region EnregistrerListeAcompteTVA

        /// <summary>
        /// The two EnregistrerListeAcompteTVA overloads need distinct Name values because WCF does
        /// not allow two operations with the same name in one contract; clients see them as two
        /// separate operations.
        /// </summary>
        [OperationContract(Name = "EnregistrerListeAcompteTVA")]
        BusinessResult EnregistrerListeAcompteTVA(Guid dossierId, List<AcompteTVA> listeAcompteTVA);

        /// <summary>
        /// Adds the enregistrerDonneesParametrees flag to the first overload's arguments.
        /// </summary>
        [OperationContract(Name = "EnregistrerListeAcompteTVADonneesParametrees")]
        BusinessResult EnregistrerListeAcompteTVA(Guid dossierId, List<AcompteTVA> listeAcompteTVA, bool enregistrerDonneesParametrees);
        #endregion

        #region SupprimerListeAcompteTVA

        /// <summary>
        /// Deletes acomptes by id within the one declaration given by declTvaId.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerListeAcompteTVA(Guid dossierId, Guid declTvaId, List<Guid> listeAcompteTvaId);

        #endregion

        #region ChargerListeAcompte

        /// <summary>
        /// chargerDonneesParametrees is required here, while saving offers a separate overload for
        /// the same choice.
        /// </summary>
        [OperationContract]
        BusinessResult<List<AcompteTVA>> ChargerListeAcompte(Guid dossierId, Guid declarationTVAId, bool chargerDonneesParametrees);

        #endregion
        #endregion

        #region ChargerListeCompteNonAffecteParPage

        /// <summary>
        /// Pages the accounts listed as unassigned for one declaration;
        /// AffecterTvaSurComptesNonAffectes in the calculation service takes such account ids.
        /// </summary>
        [OperationContract]
        PaginatedBusinessResult<Guid?, List<LigneCompteNonAffecte>> ChargerListeCompteNonAffecteParPage(Guid? firstKey, Guid dossierId, Guid declarationTVAId);

        #endregion

        #region CloturerDeclarationTVA

        /// <summary>
        /// Closing takes a reference date, dateRefTVA, as well as the dossier and declaration ids.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> CloturerDeclarationTVA(Guid dossierId, Guid declarationTVAId, DateTime dateRefTVA);

        #endregion

        #region DécloturerDerniereDeclTVA

        /// <summary>
        /// Takes only the dossier id, so the caller cannot pick which declaration is reopened;
        /// RecupererDeclarationPourDecloture returns a declaration from the same dossier-only
        /// input.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> DecloturerDerniereDeclTVA(Guid dossierId);
        #endregion

        #region RecupererDeclarationPourDecloture
        [OperationContract]
        BusinessResult<DeclarationTVA> RecupererDeclarationPourDecloture(Guid dossierId);
        #endregion

        #region GenererEcritureRegulTVA

        /// <summary>
        /// Returns a nullable Guid inside the result; the journal, the codeColla string and the
        /// account-number length as a short are supplied by the caller.
        /// </summary>
        [OperationContract]
        BusinessResult<Guid?> GenererEcritureRegulTVA(string codeColla, Guid dossierId, Guid journalId, Guid declarationTVAId, short tailleNoCompte);

        #endregion

        #region ChargerListeMvtsDetailJournalTVAParPage

        /// <summary>
        /// Pages the detail movements for one VAT id; tauxTVA is nullable, so the rate can be left
        /// unset.
        /// </summary>
        [OperationContract]
        PaginatedBusinessResult<Guid?, List<MouvementDetailJournalTVA>> ChargerListeMvtsDetailJournalTVAParPage(Guid? firstKey, Guid dossierId, Guid declarationTVAId, Guid TVAId, decimal? tauxTVA);

        #endregion

        #region AlimenterDeclarationTVA

        [OperationContract]
        BusinessResult AlimenterDeclarationTVA(Guid dossierId, Guid declarationTVAId);

        #endregion
        
        #region GenererListeAcomptesTVA
        
        /// <summary>
        /// Returns the generated acomptes as a list inside the result, with only the dossier and
        /// declaration ids as input.
        /// </summary>
        [OperationContract]
        BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AcompteTVA>> GenererListeAcomptesTVA(System.Guid dossierId, System.Guid declarationTvaId);
        
        #endregion
        
        #region MettreAJourDonneesParametreesApresGenerationEDI
        /// <summary>
        /// Met à jour les données paramétrées : nom du fichier généré, date de la dernière teletransmission, solution de formation.
        /// </summary>
        /// <param name="declTva">La déclaraton de tva.</param>
        /// <param name="typeGeneration">Le type de génération.</param>
        /// <param name="estRemboursementSeul">Indique si il s'agit d'un remboursement seul.</param>
        /// <returns>Si l'opération c'est bien passée ou non.</returns>
        [OperationContract]
        BusinessResult MettreAJourDonneesParametreesApresGenerationEDI(DeclarationTVA declTva, TypeGeneration typeGeneration, bool estRemboursementSeul);
        #endregion

        #region MettreAJourDonneesParametreesAcompteApresGenerationEDI
        /// <summary>
        /// Met à jour les données paramétrées d'un accompte : nom du fichier généré, date de la dernière teletransmission, solution de formation.
        /// </summary>
        /// <param name="acompte">L'accompte.</param>
        /// <param name="typeGeneration">Le type de génération.</param>
        /// <param name="estRemboursementSeul">Indique si il s'agit d'un remboursement seul.</param>
        /// <returns>Si l'opération a fonctionné ou non.</returns>
        [OperationContract]
        BusinessResult MettreAJourDonneesParametreesAcompteApresGenerationEDI(AcompteTVA acompte, TypeGeneration typeGeneration, bool estRemboursementSeul);
        #endregion

        #region EstTeletransmissionExclusiveEnDemandeTravaux
        /// <summary>
        /// Vérifie si la télétransmission doit être exclusive en demande de travaux (vérifier la valeur du paramètre OPTIONS_COPORD_DECLTVA_TELETRANSMON)
        /// </summary>
        /// <param name="DossierId">L'identifiant du dossier.</param>
        /// <returns>Si le paramètre est activé ou non.</returns>
        [OperationContract]
        BusinessResult<bool> EstTeletransmissionExclusiveEnDemandeTravaux(Guid DossierId);
        #endregion

        #region EnregistrerDeclTvaEtAcptsAvecCptsBancaires
        /// <summary>
        /// Saves from a single DeclarationTVA argument; EnregistrerAcomptesAvecCptsBancaires below
        /// works from a list of acomptes alone.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerDeclTvaEtAcptsAvecCptsBancaires(DeclarationTVA declarationTva);

        [OperationContract]
        BusinessResult EnregistrerAcomptesAvecCptsBancaires(List<AcompteTVA> listeAcompte);

        /// <summary>
        /// Requalifie la déclaration TVA (mode paiement OD et journal de TVA à null)
        /// </summary>
        /// <param name="dossierId"></param>
        [OperationContract]
        BusinessResult RequalifierDeclarationTva(Guid dossierId);

        /// <summary>
        /// Takes the same dossier id as RequalifierDeclarationTva but returns
        /// BusinessResult&lt;bool&gt; instead of a plain BusinessResult.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> RequalifierDeclarationTvaSuitePointageTva(Guid dossierId);

        [OperationContract]
        BusinessResult ActiverCalculAPartirPointage(Guid dossier);
        #endregion

        #region ControlerPartenairesEDIPourGenerationEDITVA
        [OperationContract]
        BusinessResult ControlerPartenairesEDIPourGenerationEDITVA(DeclarationTVA declaration);

        #endregion

        #region ObtenirListeDestinairePourGenerationEDITVA
        /// <summary>
        /// Returns the recipients as a list of strings for the given declaration.
        /// </summary>
        [OperationContract]
        BusinessResult<List<string>> ObtenirListeDestinairePourGenerationEDITVA(DeclarationTVA declaration);

        #endregion

        #region EnregistrerCptsBancairesSurListeAcompte
        /// <summary>
        /// EnregistrerCptsBancairesSurListeAcompte and EnregistrerCptsBancairesSurDeclaration take
        /// the same arguments as EnregistrerAcomptesAvecCptsBancaires and
        /// EnregistrerDeclTvaEtAcptsAvecCptsBancaires, yet the contract names them as separate
        /// operations.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerCptsBancairesSurListeAcompte(List<AcompteTVA> listeAcompte);
        #endregion

        #region EnregistrerCptsBancairesSurDeclaration
        [OperationContract]
        BusinessResult EnregistrerCptsBancairesSurDeclaration(DeclarationTVA declarationTva);
        #endregion

        #region ExisteDeclarationTVAPourCompteBancaireId
        /// <summary>
        /// Answers whether a declaration in the dossier refers to the bank account id;
        /// ExisteAcompteTVAPourCompteBancaireId asks the same of acomptes.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> ExisteDeclarationTVAPourCompteBancaireId(Guid dossierId, Guid CompteBancaireId);
        #endregion

        #region ExisteAcompteTVAPourCompteBancaireId
        [OperationContract]
        BusinessResult<bool> ExisteAcompteTVAPourCompteBancaireId(Guid dossierId, Guid CompteBancaireId);
        #endregion

        #region ControlerClotureDeclarationTVA
        /// <summary>
        /// Has two nullable out parameters, declarationTvaId and nvDateReference; over WCF they
        /// come back in the reply alongside the BusinessResult&lt;bool&gt;.
        /// </summary>
        [OperationContract]
        BusinessResult<bool> ControlerClotureDeclarationTVA(Guid dossierId, DateTime dateDebutPeriode, DateTime dateFinPeriode, DateTime? dateReference, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices, out Guid? declarationTvaId, out DateTime? nvDateReference);
        #endregion



        #region EnregistrerDetailDeclarationTVA

        /// <summary>
        /// Uses the add, modify and delete list split for DeclarationTVACode lines, plus a country
        /// code.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerDetailDeclarationTVA(Guid dossierId, Guid declarationTVAId, List<DeclarationTVACode> listeAAjouter, List<DeclarationTVACode> listeAModifier, List<DeclarationTVACode> listeASupprimer, string codePays);

        #endregion

        #region EnregistrerDeclarationPourAnnulationTeletransmission

        /// <summary>
        /// declId and declRembId are nullable; listAcpteId and listAcpteRembId carry acompte ids as
        /// two separate lists.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerDeclarationPourAnnulationTeletransmission(Guid dossierId, Guid declarationTVAId, Guid? declId, Guid? declRembId, List<Guid> listAcpteId, List<Guid> listAcpteRembId);

        #endregion

        #region EstPresenceDeclarationTVADansExercice

        [OperationContract]
        BusinessResult<bool> EstPresenceDeclarationTVADansExercice(Guid dossierId, Guid exerciceId);
        #endregion

        #region EnregistrerDeclarationTVACloturee
        /// <summary>
        /// Returns a string inside the result and takes the list of FormulaireTVA to save with the
        /// closed declaration.
        /// </summary>
        [OperationContract]
        BusinessResult<string> EnregistrerDeclarationTVACloturee(Guid dossierId, Guid declarationTvaId, List<FormulaireTVA> listeFormulaireTVA);
        #endregion
        #region Méthode de chargement des déclarations précédentes
        [OperationContract]
        BusinessResult<List<DeclarationTVA>> ChargerDeclarationsPrecedentes(Guid dossierId, DateTime dateDeclaration);
        #endregion

        #region MettreAJourDateLimiteDepotDeclarationTVA
        [OperationContract]
        BusinessResult MettreAJourDateLimiteDepotDeclarationTVA(Guid dossierId, Guid declarationTVAId, DateTime dateLimiteDepot);
        #endregion

        #region ValiderDefinitivementEcrituresDeclarationTVA
        /// <summary>
        /// Takes the account-number length as an int, like most of the calculation service
        /// operations.
        /// </summary>
        [OperationContract]
        BusinessResult ValiderDefinitivementEcrituresDeclarationTVA(Guid dossierId, Guid declarationTvaId, int tailleCompte);
        #endregion

        #region NettoyerCompteBancaireTVA

        // Retrait des comptes bancaires TVA inexistants dans la fiche de la déclaration
        // et dans les acomptes associés à cette déclaration

        [OperationContract]
        BusinessResult NettoyerCompteBancaireTVA(Guid dossierId);
        #endregion
    }
}
