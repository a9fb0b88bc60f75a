/*
 * Declares the WCF contract IConsultationContratService, used to read contracts with their totals,
 * closing data and visas, and to update a contract after an option is exercised or the contract is
 * terminated. Every operation returns its main data directly and passes a BusinessResult named br
 * as an out parameter. Several operations return further out values, such as cumuls, visas or a
 * modification date, all of which come back in the same reply.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat {
    /// <summary>
    /// Service de consultation d'un contrat
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="IConsultationContratService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute]
    public interface IConsultationContratServiceDynamic_ForWCF {
        
        /// <summary>
        /// The return type is a nullable bool, so the answer can be true, false or no value at all,
        /// alongside br.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Nullable<bool> NumeroEstDejaUtiliser(int domaineId, System.Guid dossierId, System.Guid contratId, string numero, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Besides the detail lines, it returns dateModifEcheancier, which has the same type as the
        /// dateModif that VerifierEcheancierIntact takes for the same contratId and idExercice.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<DetailSynthese> ChargerDetailSynthese(System.Guid contratId, System.DateTime dateDebut, System.DateTime dateFin, System.Guid dossierId, System.Guid idExercice, out System.DateTime dateModifEcheancier, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Takes a dateModif for a contract and exercice and answers with a plain bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        bool VerifierEcheancierIntact(System.Guid contratId, System.Guid idExercice, System.DateTime dateModif, System.Guid dossierId, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Returns the contracts, their CalculContrat cumuls, a VisaEntite list and a single
        /// VisaModule, all in one reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<Contrat> ChargerListeContratAvecFiltreConsultation(System.Guid dossierId, System.Guid idExercice, FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<CalculContrat> cumuls, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> visasEntite, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// Same as ChargerListeContratAvecFiltreConsultation, plus an out list of
        /// InfoClotureContrat.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<Contrat> ChargerListeContratAvecFiltreConsultationPourCloture(System.Guid dossierId, System.Guid idExercice, FiltresConsultationContrat filtreConsultation, out System.Collections.Generic.List<CalculContrat> cumuls, out System.Collections.Generic.List<InfoClotureContrat> donneesCloture, out System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite> visasEntite, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// Single-contract form: one CalculContrat, one InfoClotureContrat and one VisaEntite come
        /// back as out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Contrat ChargerContratPourConsultation(System.Guid idContrat, FiltresConsultationContrat filtreConsultation, System.Guid dossierId, System.Guid idExercice, out CalculContrat cumul, out InfoClotureContrat donneesCloture, out Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaEntite, out Lanlavik.Data.BusinessResult br);
        
        /// <summary>
        /// domaineIdEtalon and etalonId are both nullable, so the radicals can be requested without
        /// an etalon.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.List<RadicalContratConsultationContrat> ChargerListeRadicauxContratConsultation(System.Guid dossierId, string typeDossierCode, System.Nullable<int> domaineIdEtalon, System.Nullable<System.Guid> etalonId, out Lanlavik.Data.BusinessResult br);

        /// <summary>
        /// modeMAJ is an enumeration, montant and dateFinDernierExerciceClos are nullable, and the
        /// exercices are serialized as a collection. NombreDecimalesArrondiMontant is capitalised
        /// and travels under that exact name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Contrat MettreAJourContratApresLeveeOptionOuResiliation(System.Guid dossierId, System.Guid contratId, System.Guid idExercice, EnumLeveeOptionResiliationModeMiseAJour modeMAJ, System.DateTime dateTraitement, System.Nullable<decimal> montant, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> exercices, System.Nullable<bool> gestionAssPreference, System.Nullable<bool> gestionPrestPreference, short NombreDecimalesArrondiMontant, System.Nullable<System.DateTime> dateFinDernierExerciceClos, bool estExerciceCreationOuvert, out Lanlavik.Data.BusinessResult br);
    }
}
