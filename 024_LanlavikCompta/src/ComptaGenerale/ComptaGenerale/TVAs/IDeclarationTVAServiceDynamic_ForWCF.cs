/*
 * Declares the WCF contract published as IDeclarationTVAService, through which clients load, save,
 * close and reopen VAT declarations, handle their AcompteTVA instalments and bank accounts, and
 * page through detail lines. Every operation is request-reply and answers with a BusinessResult,
 * bare or carrying a value, or with a PaginatedBusinessResult keyed by the same Nullable<Guid>
 * type as its firstKey. Most calls are scoped by a dossierId, while the save, bank account and EDI
 * calls receive whole DeclarationTVA or AcompteTVA objects instead. Contract, operation and
 * parameter names form the message format, so renaming them breaks clients, while renaming the
 * interface does not.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Service de gestion des déclarations de TVA
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IDeclarationTVAService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IDeclarationTVAServiceDynamic_ForWCF {
        
        /// <summary>
        /// The whole DeclarationTVA object is serialized into the request, and
        /// reinitialisationContexte is nullable, so a caller may send no value for it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EnregistrerDeclarationTVA(DeclarationTVA declarationTVA, System.Nullable<bool> reinitialisationContexte);
        
        /// <summary>
        /// The declaration is identified by the pair dossierId and declarationTVAId, so only two
        /// Guids cross the wire rather than the object itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> SupprimerDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId);
        
        /// <summary>
        /// declarationTVAId is nullable, so a caller may send no id, and the result is a list
        /// whether or not one is given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeclarationTVA>> ChargerListeDeclarationTVA(System.Guid dossierId, System.Nullable<System.Guid> declarationTVAId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA niveauContenu);
        
        /// <summary>
        /// Single-declaration form of ChargerListeDeclarationTVA. It takes the same
        /// NiveauContenuDeclarationTVA enumeration, but the id is required and one DeclarationTVA
        /// comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DeclarationTVA> ChargerDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.NiveauContenuDeclarationTVA niveau);
        
        /// <summary>
        /// Paged read: the caller passes firstKey, whose type matches the key type of the returned
        /// PaginatedBusinessResult. The other Guids narrow the request to one declarationTVACodeId
        /// and declarationTVASyntheseId within a declaration.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid declarationTVACodeId, System.Guid declarationTVASyntheseId);
        
        /// <summary>
        /// Only the dossier is given, so the service, not the caller, decides which declaration
        /// comes back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DeclarationTVA> ChargerDeclTVACourante(System.Guid dossierId);
        
        /// <summary>
        /// Like ChargerDeclTVACourante, it takes only a dossierId, so the choice of declaration
        /// rests entirely with the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DeclarationTVA> ChargerDerniereDeclarationTVA(System.Guid dossierId);
        
        /// <summary>
        /// Takes exactly the same parameters and returns the same paged type as
        /// ChargerListeDeclarationTVATiersParPage, so a caller can switch between the two without
        /// changing its arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersRegroupeParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid declarationTVACodeId, System.Guid declarationTVASyntheseId);
        
        /// <summary>
        /// Paged by firstKey like the other ParPage operations, but filtered by a compteId instead
        /// of code and synthese ids; its pages hold DeclarationTVATiersMvt items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<DeclarationTVATiersMvt>> ChargerListeDeclarationTVATiersMvtCompteParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId);
        
        /// <summary>
        /// Takes the same dossier, declaration and compteId as
        /// ChargerListeDeclarationTVATiersMvtCompteParPage, but returns the whole list in one
        /// BusinessResult with no paging key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeclTVATiersNonReglee>> ChargerListeDeclTVATiersNonReglee(System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId);
        
        /// <summary>
        /// The two EnregistrerListeAcompteTVA overloads need distinct Name values because WCF
        /// refuses a contract with two operations of the same name. This one keeps the method name
        /// on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EnregistrerListeAcompteTVA")]
        Lanlavik.Data.BusinessResult EnregistrerListeAcompteTVA(System.Guid dossierId, System.Collections.Generic.List<AcompteTVA> listeAcompteTVA);
        
        /// <summary>
        /// Published as EnregistrerListeAcompteTVADonneesParametrees, which is the name clients
        /// must call. Its extra flag is a plain bool, so it always carries a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EnregistrerListeAcompteTVADonneesParametrees")]
        Lanlavik.Data.BusinessResult EnregistrerListeAcompteTVA(System.Guid dossierId, System.Collections.Generic.List<AcompteTVA> listeAcompteTVA, bool enregistrerDonneesParametrees);
        
        /// <summary>
        /// The acompte ids travel as a List&lt;Guid&gt; together with the declaration id declTvaId,
        /// so no AcompteTVA objects are sent.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerListeAcompteTVA(System.Guid dossierId, System.Guid declTvaId, System.Collections.Generic.List<System.Guid> listeAcompteTvaId);
        
        /// <summary>
        /// chargerDonneesParametrees pairs with the enregistrerDonneesParametrees flag of the
        /// second save overload. Both are non-nullable bools.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AcompteTVA>> ChargerListeAcompte(System.Guid dossierId, System.Guid declarationTVAId, bool chargerDonneesParametrees);
        
        /// <summary>
        /// Paged by firstKey within one declaration; its pages hold LigneCompteNonAffecte items.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<LigneCompteNonAffecte>> ChargerListeCompteNonAffecteParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId);
        
        /// <summary>
        /// dateRefTVA is a non-nullable DateTime, so a caller must always send a reference date.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> CloturerDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, System.DateTime dateRefTVA);
        
        /// <summary>
        /// Takes only a dossierId; the caller cannot name the declaration to reopen.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> DecloturerDerniereDeclTVA(System.Guid dossierId);
        
        /// <summary>
        /// Like DecloturerDerniereDeclTVA, it takes only a dossierId, so the declaration returned
        /// is chosen by the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<DeclarationTVA> RecupererDeclarationPourDecloture(System.Guid dossierId);
        
        /// <summary>
        /// The Guid inside the result is nullable, so the result can carry no id. tailleNoCompte is
        /// a short here, while ValiderDefinitivementEcrituresDeclarationTVA takes its account size
        /// as an int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> GenererEcritureRegulTVA(string codeColla, System.Guid dossierId, System.Guid journalId, System.Guid declarationTVAId, short tailleNoCompte);
        
        /// <summary>
        /// tauxTVA is a nullable decimal, so a caller can leave the rate out. TVAId is part of the
        /// message under that exact spelling.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<MouvementDetailJournalTVA>> ChargerListeMvtsDetailJournalTVAParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid TVAId, System.Nullable<decimal> tauxTVA);
        
        /// <summary>
        /// Takes two ids and returns a bare BusinessResult with no value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult AlimenterDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId);
        
        /// <summary>
        /// Takes the same two ids as AlimenterDeclarationTVA but returns AcompteTVA items, the type
        /// that EnregistrerListeAcompteTVA accepts.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AcompteTVA>> GenererListeAcomptesTVA(System.Guid dossierId, System.Guid declarationTvaId);
        
        /// <summary>
        /// Declaration form of the pair that takes a TypeGeneration and estRemboursementSeul. The
        /// acompte form below takes a single AcompteTVA instead.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourDonneesParametreesApresGenerationEDI(DeclarationTVA declTva, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration typeGeneration, bool estRemboursementSeul);
        
        /// <summary>
        /// The whole AcompteTVA is serialized into the request, along with the same TypeGeneration
        /// and flag as the declaration form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourDonneesParametreesAcompteApresGenerationEDI(AcompteTVA acompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration typeGeneration, bool estRemboursementSeul);
        
        /// <summary>
        /// DossierId is capitalised, unlike the other operations. Since parameter names are message
        /// element names, changing its case changes the wire format.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstTeletransmissionExclusiveEnDemandeTravaux(System.Guid DossierId);
        
        /// <summary>
        /// Takes only the DeclarationTVA object; nothing else identifies the dossier.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerDeclTvaEtAcptsAvecCptsBancaires(DeclarationTVA declarationTva);
        
        /// <summary>
        /// Same signature as EnregistrerCptsBancairesSurListeAcompte, so only the operation name
        /// tells the two apart on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerAcomptesAvecCptsBancaires(System.Collections.Generic.List<AcompteTVA> listeAcompte);
        
        /// <summary>
        /// Returns a bare result, whereas the pointage variant that follows answers with a bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RequalifierDeclarationTva(System.Guid dossierId);
        
        /// <summary>
        /// Takes the same single dossierId as RequalifierDeclarationTva but returns a
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> RequalifierDeclarationTvaSuitePointageTva(System.Guid dossierId);
        
        /// <summary>
        /// The parameter is named dossier rather than dossierId, and that name is what appears in
        /// the message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ActiverCalculAPartirPointage(System.Guid dossier);
        
        /// <summary>
        /// Returns no value, so any outcome is carried by the BusinessResult alone.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ControlerPartenairesEDIPourGenerationEDITVA(DeclarationTVA declaration);
        
        /// <summary>
        /// Takes the same DeclarationTVA as ControlerPartenairesEDIPourGenerationEDITVA and returns
        /// the recipients as plain strings.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ObtenirListeDestinairePourGenerationEDITVA(DeclarationTVA declaration);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerCptsBancairesSurListeAcompte(System.Collections.Generic.List<AcompteTVA> listeAcompte);
        
        /// <summary>
        /// Same signature as EnregistrerDeclTvaEtAcptsAvecCptsBancaires; only the operation name
        /// distinguishes them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerCptsBancairesSurDeclaration(DeclarationTVA declarationTva);
        
        /// <summary>
        /// Shares its exact signature, including the capitalised CompteBancaireId, with
        /// ExisteAcompteTVAPourCompteBancaireId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteDeclarationTVAPourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ExisteAcompteTVAPourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId);
        
        /// <summary>
        /// Besides the bool, two nullable out values come back in the reply. In WCF, out parameters
        /// are sent only in the response, never in the request. dateReference is nullable on input,
        /// and listeExercices sends whole Exercice objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> ControlerClotureDeclarationTVA(System.Guid dossierId, System.DateTime dateDebutPeriode, System.DateTime dateFinPeriode, System.Nullable<System.DateTime> dateReference, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices, out System.Nullable<System.Guid> declarationTvaId, out System.Nullable<System.DateTime> nvDateReference);
        
        /// <summary>
        /// The add, modify and delete sets of DeclarationTVACode travel in one request with
        /// codePays, so a single call carries the whole change set.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerDetailDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<DeclarationTVACode> listeAAjouter, System.Collections.Generic.List<DeclarationTVACode> listeAModifier, System.Collections.Generic.List<DeclarationTVACode> listeASupprimer, string codePays);
        
        /// <summary>
        /// declId and declRembId are nullable, while the two acompte id lists are plain lists of
        /// Guid.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult EnregistrerDeclarationPourAnnulationTeletransmission(System.Guid dossierId, System.Guid declarationTVAId, System.Nullable<System.Guid> declId, System.Nullable<System.Guid> declRembId, System.Collections.Generic.List<System.Guid> listAcpteId, System.Collections.Generic.List<System.Guid> listAcpteRembId);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<bool> EstPresenceDeclarationTVADansExercice(System.Guid dossierId, System.Guid exerciceId);
        
        /// <summary>
        /// The result carries a string, and the forms are sent as whole FormulaireTVA objects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<string> EnregistrerDeclarationTVACloturee(System.Guid dossierId, System.Guid declarationTvaId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> listeFormulaireTVA);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DeclarationTVA>> ChargerDeclarationsPrecedentes(System.Guid dossierId, System.DateTime dateDeclaration);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult MettreAJourDateLimiteDepotDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, System.DateTime dateLimiteDepot);
        
        /// <summary>
        /// tailleCompte is an int here, while GenererEcritureRegulTVA takes its account size as a
        /// short.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult ValiderDefinitivementEcrituresDeclarationTVA(System.Guid dossierId, System.Guid declarationTvaId, int tailleCompte);
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult NettoyerCompteBancaireTVA(System.Guid dossierId);
    }
}
