/*
 * Exposes non-streamed movement operations as IConsultationMvtService, each returned in a
 * BusinessResult. They save movement lists and GL consultation changes, export movements, and
 * count or total movements and entries for editions. Interval types bound the accounts and dates,
 * SensMontant arguments are nullable, and a nullable tailleCompte travels with the counts.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations {
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Stocks;
    using Lanlavik.Data;

    [ServiceContract(Name = "IConsultationMvtService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IConsultationMvtServiceDynamic_ForWCF {

        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerListeMvt(Guid dossierId, List<Mouvement> listeMouvements);

        /// <summary>
        /// Returns a dictionary keyed by Guid with DateTime values instead of a bare status result.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Dictionary<Guid, System.DateTime>> EnregistrementConsultationGL(CommentairesEtMvtsGL commentairesEtMvtsGL);

        /// <summary>
        /// One call for one dossier carries several lists: added-or-modified and deleted-by-id free
        /// stock movements, added-or-modified stock movements with no matching deletion list, and
        /// added and removed DonneesFusion.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerConsultationGLAnalytiqueStockAppro(Guid dossierId, List<RepartitionAnalytiqueGenerique> listeRepartitionAnalytiqueGenerique, List<MouvementLibreStockAppro> listeMouvementLibreStockApproAjouteOuModifie, List<Guid> listeMouvementLibreStockApproSupprimeId, List<MouvementStockAppro> listeMouvementStockApproAjouteOuModifie, System.Collections.Generic.List<DonneesFusion> listeFusionAjoutee, System.Collections.Generic.List<DonneesFusion> listeFusionSupprimee);

        [OperationContract]
        Lanlavik.Data.BusinessResult<ExportMouvement> ExporterMouvement(ExportMouvementFiltre filtreExport);

        [OperationContract]
        Lanlavik.Data.BusinessResult<Int32> CumulerNbMvtEdition(Guid dossierId, IntervalleDeCompte intervalleCompte, IntervalDate intervalleDate, Nullable<SensMontant> sensMontant, ClasseEcriture classeEcriture, Boolean estInclusExtraComptable, Nullable<Int32> tailleCompte);

        /// <summary>
        /// Takes two pairs of account interval and SensMontant, whereas CumulerNbMvtEdition takes
        /// one pair. Both return an Int32 in the BusinessResult.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Int32> CumulerNbEcriEdition(Guid dossierId, IntervalDate intervalleDate, IntervalleDeCompte intervalleCompte1, Nullable<SensMontant> sensMontant1, IntervalleDeCompte intervalleCompte2, Nullable<SensMontant> sensMontant2, ClasseEcriture classeEcriture, Boolean estInclusExtraComptable, Nullable<Int32> tailleCompte);

        /// <summary>
        /// Besides the intervals, it filters by TypeJournal and an idSituation, and here the
        /// nullable sense is named typeSolde. It returns a CumulMvtEdition rather than a number.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<CumulMvtEdition> CumulerCpteTypJnxEdition(Guid dossierId, IntervalleDeCompte intervalleDeCompte, IntervalDate intervalleDate, ClasseEcriture classeEcritureId, Boolean estInclusExtraComptable, TypeJournal typeJournalId, Nullable<SensMontant> typeSolde, Guid idSituation);

    }
}
