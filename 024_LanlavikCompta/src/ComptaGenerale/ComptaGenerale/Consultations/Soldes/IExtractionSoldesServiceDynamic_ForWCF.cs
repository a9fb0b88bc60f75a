/*
 * Exposes balance reads and extractions as IExtractionSoldesService, each returned in a
 * BusinessResult. Every Decimal operation takes a FiltreSoldeCompte, a domain id and a dossier id,
 * and three of them also take a TypeSolde. Extraction operations take a list of FiltreExtraction
 * with a current and a previous PeriodeContexte. Counting operations return Int32 with nullable
 * TypeSolde and estExtraComptable arguments. ObtenirSoldes returns a SoldeGeneral from a filter
 * and dossier alone.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes {
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Data;

    [ServiceContract(Name = "IExtractionSoldesService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IExtractionSoldesServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirMouvementCrediteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirMouvementDebiteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId);

        /// <summary>
        /// ObtenirSolde, ObtenirQuantite1DebCred and ObtenirQuantite2DebCred insert TypeSolde
        /// between the filter and domaineId. Their arguments therefore differ in position from the
        /// other Decimal reads.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirSolde(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirQuantite1(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirQuantite2(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirSoldeCrediteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirSoldeDebiteur(FiltreSoldeCompte filtre, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirQuantite1DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Decimal> ObtenirQuantite2DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, int domaineId, System.Guid dossierId);

        /// <summary>
        /// ExtraireBalance receives an Int32 nbreLigneMax and two Boolean flags alongside periode
        /// and periodePMoins1. ExtraireGrandLivre takes the same filter list and periods but
        /// gathers its options in ExtractionGrandLivreParam.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ExtractionBalance>> ExtraireBalance(List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1, TypeEcriture typeEcriture, System.Guid dossierId, Int32 nbreLigneMax, Boolean estExportComptesAuxiliaires, Boolean estPrestataire);

        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ExtractionGrandLivre>> ExtraireGrandLivre(List<FiltreExtraction> listeFiltreExtraction, PeriodeContexte periode, PeriodeContexte periodePMoins1, ExtractionGrandLivreParam extractionParam, Guid dossierId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<string> RecupererLibelleCompte(Guid dossierId, DateTime dateFin, string compte);

        /// <summary>
        /// Takes two pairs of filter and nullable TypeSolde, while ObtenirNombreMouvements takes
        /// one pair. Both pass estExtraComptable as a nullable Boolean.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Int32> ObtenirNombreEcritures(Guid dossierId, FiltreSoldeCompte filtre1, Nullable<TypeSolde> typeSolde1, FiltreSoldeCompte filtre2, Nullable<TypeSolde> typeSolde2, Nullable<Boolean> estExtraComptable);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Int32> ObtenirNombreMouvements(Guid dossierId, FiltreSoldeCompte filtre, Nullable<TypeSolde> typeSolde, Nullable<Boolean> estExtraComptable);

        [OperationContract]
        Lanlavik.Data.BusinessResult<SoldeGeneral> ObtenirSoldes(FiltreSoldeCompte filtre, Guid dossierId);

        /// <summary>
        /// Unlike the Decimal reads, it takes no domain id, and the EnumTypeOuClasseJournal
        /// argument is nullable.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, Guid dossierId, Boolean estExportComptesAuxiliaires, Nullable<EnumTypeOuClasseJournal> typeOuClasseJournal);
    }
}
