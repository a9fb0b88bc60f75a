/*
 * Handles interop callbacks whose arguments arrive as SOAP-serialized strings. It saves a revision
 * branch's spreadsheet, saves a worksheet workbook with its dictionaries, and exports balance and
 * movement lines one page at a time. Each handler deserializes e.Arguments, converts the interop
 * object into a business object, calls a service and merges that service's BusinessResult into its
 * own. Every non-throwing path ends by writing e.BusinessResult, and the exports also put a
 * serialized container in e.Result. Saves go through streaming services: the parameter is written
 * with DataContractSerializer into a MemoryStream and rewound before sending, and finally blocks
 * dispose the stream and release the service. Successful saves then raise UI notifications through
 * an ObjectContext.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    public partial class RevisionInteropServiceReceiver
        : CONativeObjectBase
        , IFournisseurUtilisateur
    {
        #region Exécution des commandes

        /// <summary>
        /// Exécuter l'opération d'enregistrement des données d'un classeur
        /// </summary>
        private static void ExecuterCommandeEnregistrerClasseurDossier(CallBackEventArgs e)
        {
            // The result starts with nothing merged into it. When no arguments arrive, it is
            // handed back as is and nothing is loaded or saved.
            var result = new BusinessResult();
            var arguments = e.Arguments;

            if (string.IsNullOrEmpty(arguments))
            {
                e.BusinessResult = result;
                return;
            }

            InfosClasseurDossierInterop infoClasseur;
            // The payload is deserialized and then transformed into a branch worksheet. If the
            // transformation yields null, no service is called and the empty result is returned.
            SoapFormater.DeserializeString(arguments, out infoClasseur);
            var infoClasseurRevision = ProgTrvBrancheUITransformation.InfosClasseurDossierInteropVersProgTrvPerioBrancheFeuilTrv(infoClasseur);
            if (infoClasseurRevision != null)
            {
                // The stored branch is loaded by dossier, period and branch ids. Its result is
                // merged first so that a load failure stops every later step.
                var branche = ServiceProviderHelper<IRevisionService>
                    .Instance.ChargerProgTrvPerioBranche(
                        infoClasseurRevision.DossierId,
                        infoClasseurRevision.PeriodeId,
                        infoClasseurRevision.BrancheId);
                result.Merge(branche);
                if (result.IsSuccess)
                {
                    // The stored worksheet is loaded at the Tableur content level, so its
                    // spreadsheet part is present and can be overwritten below.
                    var feuilTrv = ChargerFeuilTrv(
                       infoClasseurRevision.DossierId,
                       infoClasseurRevision.PeriodeId, 
                       infoClasseurRevision.BrancheId, 
                       NiveauContenuFeuilTrvDossier.Tableur);
                    result.Merge(feuilTrv);
                    if (result.IsSuccess)
                    {
                        // The loaded worksheet is attached to the branch. Only the spreadsheet
                        // content, its dictionary codes and its entry list are then replaced with
                        // what the caller sent. Everything else keeps the stored values.
                        branche.Value.FeuilTrv = feuilTrv.Value;
                        branche.Value.FeuilTrv.Tableur.Tableur = infoClasseurRevision.Tableur.Tableur;
                        branche.Value.FeuilTrv.Tableur.listeCodesDico = infoClasseurRevision.Tableur.listeCodesDico;
                        branche.Value.FeuilTrv.ListeFeuilTrvEcriture = infoClasseurRevision.ListeFeuilTrvEcriture;
                        // The branch is sent as the only modified branch. The added and deleted
                        // lists are null, and the save is limited to the FeuilTrv content level.
                        var listeEnvoi = new List<ProgTrvPerioBranche>();
                        listeEnvoi.Add(branche.Value);
                        var res = EnregistrerListeBranche(null, listeEnvoi, null, NiveauContenuProgTrvPerioBranche.FeuilTrv);
                        result.Merge(res);
                        // On success, listeners receive the saved spreadsheet and entries. On
                        // failure, the violations are shown to the user and are also left in the
                        // merged result for the caller.
                        if (res.IsSuccess)
                        {
                            NotifierFeuilleTrvDossierMajClasseur(branche.Value.FeuilTrv.Tableur, branche.Value.FeuilTrv.ListeFeuilTrvEcriture);
                        }
                        else
                        {
                            UIBusinessResultHelper.ShowViolations(res);
                        }
                    }
                }
            }           
            // This runs whether the load or save succeeded or failed, so the caller always sees
            // the merged outcome.
            e.BusinessResult = result;
        }
        /// <summary>
        /// Enregistre une liste de ProgTrvPerioBranche
        /// </summary>
        /// <param name="listeBranchesAjoutees">Liste des branches ajoutees</param>
        /// <param name="listeBranchesModifiees">Liste des branches modifiées</param>
        /// <param name="listeBranchesSupprimees">Liste des branches supprimées</param>
        /// <param name="niveauContenu">Niveau de chargement de contenu</param>
        /// <returns>Le resultat métier</returns>
        private static BusinessResult EnregistrerListeBranche(List<ProgTrvPerioBranche> listeBranchesAjoutees, List<ProgTrvPerioBranche> listeBranchesModifiees, List<ProgTrvPerioBranche> listeBranchesSupprimees, NiveauContenuProgTrvPerioBranche niveauContenu)
        {
            // Bundles the three lists and the content level into one stream parameter. Null lists
            // are passed through unchanged; the single-branch save above relies on this and sends
            // only a modified list.
            var result = new BusinessResult();
            var param = new ProgTrvPerioBrancheStreamParameter
            {
                ListeBranchesAjoutees = listeBranchesAjoutees,
                ListeBranchesModifiees = listeBranchesModifiees,
                ListeBranchesSupprimees = listeBranchesSupprimees,
                NiveauContenu = niveauContenu,
            };
            // The service is obtained before the outer try, so the finally block releases it even
            // when serialization or the call throws.
            var service = ServiceProviderHelper<IRevisionStreamingService>.Instance;
            try
            {
                var parameter = new StreamParameters();
                // ms keeps a reference to the stream so the inner finally can dispose it after the
                // service call, whatever the outcome.
                var ms = parameter.InStream = new System.IO.MemoryStream();
                try
                {
                    // The parameter is serialized into the stream, which leaves the position at
                    // the end. Rewinding to 0 lets the service read the whole payload; without it
                    // the service would read from the end and get nothing.
                    new System.Runtime.Serialization.DataContractSerializer(typeof(ProgTrvPerioBrancheStreamParameter)).WriteObject(parameter.InStream, param);
                    parameter.InStream.Position = 0;
                    var resultAPIWS = service.EnregistrerListeProgTrvPerioBranche(parameter);
                    // Only the business result part of the service response is kept. Any other
                    // content of the response is ignored here.
                    result.Merge(resultAPIWS.Br);
                }
                finally
                {
                    ms.Dispose();
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
            return result;
        }

        private static void NotifierFeuilleTrvDossierMajClasseur(ProgTrvPerioBrancheFeuilTrvTableur tableur, List<ProgTrvPerioBrancheFeuilTrvEcriture> listeEcriture)
        {
            // Copies the ids, the workbook, the dictionary codes and the entry list into the event
            // arguments, so tableur must not be null.
            var args = new MajClasseurFeuilTrvDossierEventArgs();
            args.DossierId = tableur.DossierId;
            args.PeriodeId = tableur.PeriodeId;
            args.BrancheId = tableur.BrancheId;
            args.Classeur = tableur.Tableur;
            args.listeCodesDico = tableur.listeCodesDico;
            args.listeFeuilTrvEcri = listeEcriture;
            // A new ObjectContext resolves the UI notifier registered under the notifier's
            // description, and that notifier then broadcasts the update.
            var obj = new ObjectContext();
            obj.InstanceFor<UINotifier<MajClasseurFeuilTrvDossierEventArgs>>(MajClasseurFeuilTrvDossierNotifier.Description).Notify(args);
        }

        /// <summary>
        /// Exécuter l'opération d'enregistrement des données d'un classeur
        /// </summary>
        private static void ExecuterCommandeEnregistrerClasseur(CallBackEventArgs e)
        {
            // listeDico starts empty and is replaced with null when no dictionaries are sent.
            var result = new BusinessResult();
            var listeDico = new List<string>();
            var arguments = e.Arguments;
            if (string.IsNullOrEmpty(arguments))
            {
                e.BusinessResult = result;
                return;
            }
            InfosClasseurInterop infoClasseur;
            // The payload is deserialized into the workbook info, and the worksheet identity is
            // built from it.
            SoapFormater.DeserializeString(arguments, out infoClasseur);
            var fdtrv = ConstruireFeuille(infoClasseur);
            // The workbook arrives as a Base64 string and is decoded into bytes here. Text that is
            // not valid Base64 makes Convert.FromBase64String throw a FormatException before any
            // service call.
            var classeur = Convert.FromBase64String(infoClasseur.Classeur);
            // Dictionary values are copied in their received order. When Dictionnaires is absent,
            // the service receives null rather than an empty list.
            if (infoClasseur.Dictionnaires != null)
            {
                foreach (var item in infoClasseur.Dictionnaires.Items)
                {
                    listeDico.Add(item.Valeur);
                }
            }
            else listeDico = null;
            // The streaming parameter carries the worksheet identity, the source version id, the
            // workbook bytes and the dictionary values.
            var objetclasseur = new ParamFeuilTrvStreamingParametre
            {
                FeuilleTravail = fdtrv,
                VersionSourceId = infoClasseur.VersionId,
                Classeur = classeur,
                ListeDico = listeDico,
            };

            // This follows the same streaming sequence as EnregistrerListeBranche: serialize,
            // rewind, call, then dispose the stream and release the service in finally blocks.
            var parameter = new StreamParameters();
            var service = ServiceProviderHelper<IParamFeuilTrvStreamingService>.Instance;
            try
            {
                var ms = parameter.InStream = new System.IO.MemoryStream();
                try
                {
                    new System.Runtime.Serialization.DataContractSerializer(typeof(ParamFeuilTrvStreamingParametre)).WriteObject(parameter.InStream, objetclasseur);
                    parameter.InStream.Position = 0;
                    var resultAPIWS = service.EnregistrerClasseurAvecDicos(parameter);
                    result.Merge(resultAPIWS.Br);
                    // Success notifies that the worksheet was modified. Failure shows the
                    // violations to the user, and they also stay in the merged result.
                    if (resultAPIWS.Br.IsSuccess)
                    {
                        NotifierParamFeuilTrvChangementDateModif(fdtrv);
                    }
                    else
                    {
                        UIBusinessResultHelper.ShowViolations(resultAPIWS.Br);
                    }
                }
                finally
                {
                    ms.Dispose();
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
            // This is reached on every path that does not throw, so the merged result is returned
            // even after a failed save.
            e.BusinessResult = result;
        }

        /// <summary>
        /// Construit une feuille de travail
        /// </summary>
        /// <param name="infoClasseur">Classeur</param>
        /// <returns>Feuille de travail correspondant au classeur</returns>
        private static FeuilleTravail ConstruireFeuille(InfosClasseurInterop infoClasseur)
        {
            // Only the domain, id, code and label are copied into the worksheet; its other members
            // keep their defaults. A null input gives a null worksheet.
            FeuilleTravail feuille = null;

            if (infoClasseur != null)
            {
                feuille = new FeuilleTravail();
                feuille.DomaineId = infoClasseur.DomaineId;
                feuille.Id = infoClasseur.FeuilleId;
                feuille.Code = infoClasseur.FeuilleCode;
                feuille.Libelle = infoClasseur.FeuilleLibelle;
            }

            return feuille;
        }

        /// <summary>
        /// Notifier l'evenement de feuille change
        /// </summary>
        /// <param name="feuilleTravail">Feuille de travail ayant change</param>
        private static void NotifierParamFeuilTrvChangementDateModif(FeuilleTravail feuilleTravail)
        {
            // Builds the event from the worksheet's domain id, id and modification date, then
            // broadcasts it through the notifier registered under the administration notifier's
            // description.
            var args = new MajDateModifFeuilTrvEventArgs();
            args.FeuilleDomaineId = feuilleTravail.DomaineId;
            args.FeuilleId = feuilleTravail.Id;
            args.DateModification = feuilleTravail.DateModification;

            var obj = new ObjectContext();
            obj.InstanceFor<UINotifier<MajDateModifFeuilTrvEventArgs>>(Lanlavik.CFGIP.General.Administrations.MajDateModifFeuilTrvUINotifier.Description).Notify(args);
        }
        #region Ecriture compta
        /// <summary>
        /// Exporter une balance
        /// </summary>
        /// <param name="e">Evenement contenant la serialisation de la balance à exporter</param>
        private void ExporterBalance(CallBackEventArgs e)
        {
            // When there are no arguments, nothing is exported and e.Result is left untouched.
            var result = new BusinessResult();
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                FiltreExportBalanceInterop filtreDelphi;
                // The filter sent by the caller is deserialized and then copied field by field
                // into the export filter the balance service expects.
                SoapFormater.DeserializeString(e.Arguments, out filtreDelphi);
                var filtreDotnet = new ExportBalanceFiltre();
                filtreDotnet.DossierId = filtreDelphi.DossierId;
                filtreDotnet.ListeCompte = new List<ExportIntervalleCompteBalance>();
                int idx;
                // Each account item holds "start;end" and is split at its first semicolon. For
                // example, "401000;409999" gives idx 6, a start of "401000" and an end of
                // "409999". Every item must contain a semicolon, because idx -1 makes Substring
                // throw. All ranges share the same EstIntervalle inclusion flag.
                foreach (var compte in filtreDelphi.ListeComptes.Items)
                {
                    idx = compte.Valeur.IndexOf(";", StringComparison.OrdinalIgnoreCase);
                    filtreDotnet.ListeCompte.Add(
                        new ExportIntervalleCompteBalance()
                        {
                            CompteDebut = compte.Valeur.Substring(0, idx),
                            CompteFin = compte.Valeur.Substring(idx + 1, compte.Valeur.Length - idx - 1),
                            EstInclusDansIntervalle = filtreDelphi.EstIntervalle,
                        });
                }
                filtreDotnet.PeriodeId = filtreDelphi.PeriodeId;
                // The previous period is optional. When present, its text is parsed into a Guid,
                // and a malformed value throws.
                if (!string.IsNullOrEmpty(filtreDelphi.PeriodeIdPMoins1))
                {
                    filtreDotnet.PeriodeIdPMoins1 = new Guid(filtreDelphi.PeriodeIdPMoins1);
                }
                // A nullable interop value is copied only when its wrapper exists and is not
                // flagged null. Otherwise the filter keeps its default, so the bound stays unset.
                if (filtreDelphi.SoldeMin != null && !filtreDelphi.SoldeMin.EstNull)
                {
                    filtreDotnet.SoldeMin = filtreDelphi.SoldeMin.Valeur;
                }
                if (filtreDelphi.SoldeMax != null && !filtreDelphi.SoldeMax.EstNull)
                {
                    filtreDotnet.SoldeMax = filtreDelphi.SoldeMax.Valeur;
                }
                // Enum values are converted from their interop form through EnumHelper. The same
                // applies to the solde type, the account-solde type and the visa state below.
                filtreDotnet.Mouvemente =
                    EnumHelper.GetValueOfEnum<ExportTypeMouvemente>(filtreDelphi.Mouvemente);
                filtreDotnet.TypeCptSoldes =
                    EnumHelper.GetValueOfEnum<ExportTypeCptSoldes>(filtreDelphi.TypeCptSoldes);
                filtreDotnet.TypeSolde =
                    EnumHelper.GetValueOfEnum<ExportTypeSolde>(filtreDelphi.TypeSolde);
                filtreDotnet.EtatCompteVisa =
                    EnumHelper.GetValueOfEnum<ExportEtatCompteVisa>(filtreDelphi.EtatCompteVisa);

                // The percentage and value bounds for the change from the previous period use the
                // same null-wrapper rule as the solde bounds.
                if (filtreDelphi.VarPPmoins1PrcMin != null && !filtreDelphi.VarPPmoins1PrcMin.EstNull)
                {
                    filtreDotnet.VarPPmoins1PrcMin = filtreDelphi.VarPPmoins1PrcMin.Valeur;
                }
                if (filtreDelphi.VarPPmoins1PrcMax != null && !filtreDelphi.VarPPmoins1PrcMax.EstNull)
                {
                    filtreDotnet.VarPPmoins1PrcMax = filtreDelphi.VarPPmoins1PrcMax.Valeur;
                }
                if (filtreDelphi.VarPPmoins1ValeurMin != null && !filtreDelphi.VarPPmoins1ValeurMin.EstNull)
                {
                    filtreDotnet.VarPPmoins1ValeurMin = filtreDelphi.VarPPmoins1ValeurMin.Valeur;
                }
                if (filtreDelphi.VarPPmoins1ValeurMax != null && !filtreDelphi.VarPPmoins1ValeurMax.EstNull)
                {
                    filtreDotnet.VarPPmoins1ValeurMax = filtreDelphi.VarPPmoins1ValeurMax.Valeur;
                }

                // The page size and page number are passed straight through. The service reports
                // whether another page exists, and the caller requests pages one after another.
                filtreDotnet.NbLignesPage = filtreDelphi.NbLignesPage;
                filtreDotnet.NumPage = filtreDelphi.NumPage;
                // Two values come from the running application rather than from the caller:
                // whether the application runs in Prestataire mode, and the account-number length
                // of the current dossier context.
                filtreDotnet.EstPrestataire = ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire;
                filtreDotnet.TailleNumeroCompte = ContexteInstance
                    .InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                    .TailleNumeroCompte;
                var resultatServ = ServiceProviderHelper<IBalanceService>.Instance.ExporterBalance(filtreDotnet);
                result.Merge(resultatServ);
                // The serialized lines are produced only when the export succeeded and returned a
                // value. Otherwise e.Result stays unset and only the business result carries
                // information.
                if (resultatServ.IsSuccess && resultatServ.Value != null)
                {
                    var listeRecords = new ExportBalanceInteropContainer();
                    listeRecords.ExistePageSuivante = resultatServ.Value.ExistePageSuivante;
                    listeRecords.Items = new List<ExportBalanceInterop>();
                    foreach (var baLigne in resultatServ.Value.Lignes)
                    {
                        var record = new ExportBalanceInterop();
                        record.Compte = baLigne.Compte;
                        record.CumulCredit = baLigne.CumulCredit;
                        record.CumulDebit = baLigne.CumulDebit;
                        record.CumulQte1 = baLigne.CumulQte1;
                        record.CumulQte2 = baLigne.CumulQte2;
                        record.LibCompte = baLigne.Libelle;
                        record.SoldePMoins1 = baLigne.SoldePMoins1;
                        record.VariationPPMoins1Prc = baLigne.VariationPPMoins1Prc;
                        record.VariationPPmoins1Valeur = baLigne.VariationPPmoins1Valeur;
                        record.Commentaire = baLigne.Commentaire;
                        record.UniteQte1 = baLigne.UniteQte1;
                        record.UniteQte2 = baLigne.UniteQte2;
                        // The expected solde type becomes a one-letter code: "C" for Credit and
                        // "D" for any other value.
                        record.TypeSoldeAttendu = baLigne.TypeSoldeAttendu == TypeSoldeAttendu.Credit ? "C" : "D";
                        listeRecords.Items.Add(record);
                    }
                    e.Result = SoapFormater.Serialize(listeRecords);
                }
            }
            e.BusinessResult = result;
        }

        /// <summary>
        /// Convertir du type string en GUID ( gestion des guid string à null ou vide)
        /// </summary>
        /// <param name="guidString">Guid type String</param>
        /// <returns>Guid </returns>
        private static Guid? ConvertirStringGuid(string guidString)
        {
            // Null or empty text gives null. Otherwise the text is parsed, which throws if it is
            // malformed, and a Guid that GuidHelper.IsNullOrEmpty reports as empty is also turned
            // into null. This lets the optional previous and next periods be left out.
            Guid? valeur = null;
            if (!string.IsNullOrEmpty(guidString))
            {
                valeur = new Guid(guidString);
                if (GuidHelper.IsNullOrEmpty(valeur))
                {
                    valeur = null;
                }
            }
            return valeur;
        }

        /// <summary>
        /// Méthode permet de convertir les données issues du filtre delphi en données compatibles directement avec la fonction d'export de dotnet
        /// </summary>
        /// <param name="filtreDelphi">donnees delphi</param>
        /// <returns>Filtre d'export dotnet</returns>
        private static ExportMouvementFiltre ConvertirFiltreInterop(FiltreExportMouvementInterop filtreDelphi)
        {
            // Produces the movement export filter by copying identifiers and account bounds, and
            // by translating the caller's integer codes, flags and lists into the service's enums
            // and types.
            var result = new ExportMouvementFiltre();
            result.DossierId = filtreDelphi.DossierId;
            result.PeriodePId = filtreDelphi.PeriodePId;
            result.PeriodePMoins1Id = ConvertirStringGuid(filtreDelphi.PeriodePMoins1Id);
            result.PeriodePPlus1Id = ConvertirStringGuid(filtreDelphi.PeriodePPlus1Id);
            result.CompteDebut = filtreDelphi.CompteDebut;
            result.CompteFin = filtreDelphi.CompteFin;
            // Date codes 0, 1 and 2 map to Aucune, Debut and Fin. Any other code leaves
            // Date1Renseignee at its default. Date2 below follows the same rule.
            switch (filtreDelphi.Date1)
            {
                case 0:
                    result.Date1Renseignee = ExportDateRenseignee.Aucune;
                    break;
                case 1:
                    result.Date1Renseignee = ExportDateRenseignee.Debut;
                    break;
                case 2:
                    result.Date1Renseignee = ExportDateRenseignee.Fin;
                    break;
            }
            switch (filtreDelphi.Date2)
            {
                case 0:
                    result.Date2Renseignee = ExportDateRenseignee.Aucune;
                    break;
                case 1:
                    result.Date2Renseignee = ExportDateRenseignee.Debut;
                    break;
                case 2:
                    result.Date2Renseignee = ExportDateRenseignee.Fin;
                    break;
            }
            // The lettering state, the pointing state and the sort order are converted from their
            // interop values through EnumHelper.
            result.EtatLettrage = EnumHelper.GetValueOfEnum<ExportEtatLettrage>(filtreDelphi.Lettrage);
            result.EtatPointage = EnumHelper.GetValueOfEnum<ExportEtatPointage>(filtreDelphi.Pointage);
            result.OrdreTri = EnumHelper.GetValueOfEnum<ExportOrdreTri>(filtreDelphi.OrdreTri);
            // Excluded journals are set only when the list exists and has items. Each value is
            // converted to Int16 and then to a TypeJournal. Otherwise ListeJnlExclus keeps the
            // filter's default.
            if (filtreDelphi.ListeJnlExclus != null && filtreDelphi.ListeJnlExclus.Items != null && filtreDelphi.ListeJnlExclus.Items.Count > 0)
            {
                result.ListeJnlExclus = new List<TypeJournal>();
                foreach (var jnl in filtreDelphi.ListeJnlExclus.Items)
                {
                    result.ListeJnlExclus.Add(EnumHelper.GetValueOfEnum<TypeJournal>(Convert.ToInt16(jnl.Valeur)));
                }
            }
            // The qualifier mode defaults to Aucun. A code of 1 with a non-empty list selects
            // ListeQualifiantMvt and copies each converted value. A code of 1 with no items stays
            // Aucun, -1 selects PasdeQualifiant, and any other code stays Aucun.
            result.QualifiantMvtRenseigne = ExportQualifiantMvt.Aucun;
            if (filtreDelphi.QualifiantMvtRenseigne == 1)
            {
                if (filtreDelphi.ListeQualifiantMvt != null && filtreDelphi.ListeQualifiantMvt.Items != null && filtreDelphi.ListeQualifiantMvt.Items.Count > 0)
                {
                    result.QualifiantMvtRenseigne = ExportQualifiantMvt.ListeQualifiantMvt;
                    result.ListeQualifiantMvt = new List<QualifiantMouvement>();
                    foreach (var qt in filtreDelphi.ListeQualifiantMvt.Items)
                    {
                        result.ListeQualifiantMvt.Add(EnumHelper.GetValueOfEnum<QualifiantMouvement>(Convert.ToInt16(qt.Valeur, CultureInfo.InvariantCulture)));
                    }
                }
            }
            else
                if (filtreDelphi.QualifiantMvtRenseigne == -1)
            {
                result.QualifiantMvtRenseigne = ExportQualifiantMvt.PasdeQualifiant;
            }
            result.NoPieceDebut = filtreDelphi.NoPieceDebut;
            result.NoPieceFin = filtreDelphi.NoPieceFin;
            // The amount bounds follow the null-wrapper rule: each is copied only when its wrapper
            // exists and is not flagged null.
            if (filtreDelphi.MontantDebut != null && !filtreDelphi.MontantDebut.EstNull)
            {
                result.MontantDebut = filtreDelphi.MontantDebut.Valeur;
            }
            if (filtreDelphi.MontantFin != null && !filtreDelphi.MontantFin.EstNull)
            {
                result.MontantFin = filtreDelphi.MontantFin.Valeur;
            }
            // The direction is compared case-sensitively. Exactly "C" selects Credit, any other
            // non-empty text selects Debit, and an empty or null value leaves SensMvt at its
            // default.
            if (!string.IsNullOrEmpty(filtreDelphi.SensMvt))
            {
                if (string.Equals(filtreDelphi.SensMvt, "C", StringComparison.Ordinal))
                {
                    result.SensMvt = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant.Credit;
                }
                else
                {
                    result.SensMvt = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.SensMontant.Debit;
                }
            }
            result.ChoixDevise = EnumHelper.GetValueOfEnum<ExportDeviseMvt>(filtreDelphi.ChoixDevise);
            // The currency code is kept only when the choice is Filtre. For every other choice it
            // is forced to an empty string, so a code sent alongside a non-filter choice is
            // dropped.
            if (result.ChoixDevise == ExportDeviseMvt.Filtre)
            {
                result.Devise = filtreDelphi.Devise;
            }
            else
            {
                result.Devise = "";
            }
            // Paging values and the emitting-filter marker are passed through unchanged.
            result.NumPage = filtreDelphi.NumPage;
            result.NbLignesPage = filtreDelphi.NbLignesPage;
            result.FiltreEmetteurExport = filtreDelphi.FiltreEmetteur;
            return result;
        }
        /// <summary>
        /// Exporter les Mouvement comptable
        /// </summary>
        /// <param name="e">Evenement contenant la serialisation de l'export</param>
        private static void ExporterMouvement(CallBackEventArgs e)
        {
            var result = new BusinessResult();
            if (!string.IsNullOrEmpty(e.Arguments))
            {
                FiltreExportMouvementInterop filtreDelphi;
                SoapFormater.DeserializeString(e.Arguments, out filtreDelphi);
                // The caller's filter is translated by ConvertirFiltreInterop, and the service
                // then exports the requested page of movements.
                var filtreDotnet = ConvertirFiltreInterop(filtreDelphi);
                var resultatServ = ServiceProviderHelper<IConsultationMvtService>.Instance.ExporterMouvement(filtreDotnet);
                result.Merge(resultatServ);
                // This checks the merged result, so any violation from the service stops
                // serialization and leaves e.Result unset.
                if (result.IsSuccess && resultatServ.Value != null)
                {
                    var listeRecords = new ExportMouvementInteropContainer();
                    listeRecords.Items = new List<ExportMouvementInterop>();
                    listeRecords.ExistePageSuivante = resultatServ.Value.ExistePageSuivante;
                    foreach (var mvLigne in resultatServ.Value.Lignes)
                    {
                        var record = new ExportMouvementInterop();
                        record.Compte = mvLigne.Compte;
                        record.DateMvt = mvLigne.DateMvt;
                        // The credit amount takes precedence. When it has a value, Montant
                        // receives it and Sens is 1. Otherwise Montant receives the debit amount,
                        // or 0 if that is null too, and Sens is 0. For example, a null credit with
                        // a debit of 120.50 gives Montant 120.50 and Sens 0.
                        if (mvLigne.MontantCredit.HasValue)
                        {
                            record.Montant = mvLigne.MontantCredit.Value;
                            record.Sens = 1;
                        }
                        else
                        {
                            record.Montant = mvLigne.MontantDebit.GetValueOrDefault();
                            record.Sens = 0;
                        }
                        record.CodeLettr = mvLigne.CodeLettr;
                        record.CodeTva = mvLigne.CodeTva;
                        // Each date present is sent as day, month and four-digit year with no
                        // separators, using the invariant culture. Absent dates leave their fields
                        // unset.
                        if (mvLigne.Date1 != null)
                            record.Date1 = mvLigne.Date1.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
                        if (mvLigne.Date2 != null)
                            record.Date2 = mvLigne.Date2.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
                        if (mvLigne.DatePointage != null)
                            record.DatePointage = mvLigne.DatePointage.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
                        record.Journal = mvLigne.Journal;
                        record.LibEcri = mvLigne.LibEcri;
                        record.LibMvt = mvLigne.LibMvt;
                        record.Numero = mvLigne.Numero;
                        record.NumeroPiece = mvLigne.NumeroPiece;
                        // Missing quantities are sent as 0, so an absent quantity and a zero
                        // quantity look the same on the receiving side.
                        record.Qte1 = mvLigne.Qte1.GetValueOrDefault();
                        record.Qte2 = mvLigne.Qte2.GetValueOrDefault();
                        // The qualifier is sent as the resource string of its enum value rather
                        // than as a number, and it is left unset when the qualifier is absent.
                        if (mvLigne.QualifiantMvt != null)
                            record.QualifiantMvt = EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.QualifiantMouvement>(mvLigne.QualifiantMvt.Value);
                        // A nullable rate is encoded as an EstNull flag plus a Valeur, and Valeur
                        // is 0 when the rate is null. The exchange rate below uses the same
                        // encoding.
                        record.TauxTva = new DecimalInteropNullable
                        {
                            EstNull = (mvLigne.TauxTva == null),
                            Valeur = mvLigne.TauxTva == null ? 0 : mvLigne.TauxTva.Value
                        };
                        record.Devise = mvLigne.Devise;
                        record.TauxChange = new DecimalInteropNullable
                        {
                            EstNull = (mvLigne.TauxChange == null),
                            Valeur = mvLigne.TauxChange == null ? 0 : mvLigne.TauxChange.Value
                        };
                        // The currency amount is null only when both the debit and credit currency
                        // amounts are null. When both exist, the debit wins, which is the opposite
                        // of the order used for Montant above.
                        record.MontantDevise = new CurrencyInteropNullable
                        {
                            EstNull = (mvLigne.MontantDebitDevise == null) && (mvLigne.MontantCreditDevise == null)
                        };
                        if (mvLigne.MontantDebitDevise != null)
                            record.MontantDevise.Valeur = mvLigne.MontantDebitDevise.Value;
                        else if (mvLigne.MontantCreditDevise != null)
                            record.MontantDevise.Valeur = mvLigne.MontantCreditDevise.Value;
                        listeRecords.Items.Add(record);
                    }
                    // The whole page of lines is serialized into one container, together with the
                    // next-page flag, so the caller can request the following page.
                    e.Result = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(listeRecords);
                }
            }
            // This is set on every path that does not throw, including when there are no
            // arguments, in which case the result has nothing merged into it.
            e.BusinessResult = result;
        }
        #endregion

        #endregion
    }
}
