/*
 * Serves print callbacks for the work-programme follow-up. Each callback reads SOAP arguments from
 * CallBackEventArgs, calls a typed method that returns a BusinessResult, and writes the merged
 * violations and the SOAP-serialized value back onto the event. The programme callback first
 * recalculates dictionaries and revision conditions. It then loads the period's programme branches
 * and indexes them in a ProgTrvEdiOptimisation instance as root lists and predecessor-to-successor
 * maps, which ConstruireCyclesEdi turns into cycles. The cycle callback resolves the period and
 * account ids and fills each account with comments and documents read through a streaming service,
 * and two smaller callbacks return a default exchange rate and a currency picked in a lookup
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Interop;
using Lanlavik.Windows.Commands;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Windows.Controls;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.CFGIP.General.Production;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Service d'appel de GestionRevison depuis une plateforme plus ancienne pour le Suivi des Travaux
    /// </summary>
    public partial class RevisionInteropServiceReceiver : CONativeObjectBase, IFournisseurUtilisateur
    {
        /// <summary>
        /// Chargement de la structure du Suivi des Travaux et des étapes a imprimer
        /// </summary>
        private BusinessResult<ProgTrvEdiInterop> ProgTrvAImprimer(ProgTrvEdiFiltre paramFiltre)
        {
            // Value is set only once loading, parameter lookup and period loading have all
            // succeeded; violations from the later cycle build are merged in but do not clear it.
            var br = new BusinessResult<ProgTrvEdiInterop>();
            // Loads the period's programme at full content level; its ListeBranche is the flat
            // list indexed below, and a null Value leaves the result successful but without a
            // value.
            var progTrvPerioResult = ChargerProgTrvPerio(paramFiltre.Identification.DossierId,
                                                         paramFiltre.Identification.PeriodeId,
                                                         NiveauContenuFeuilTrvDossier.Complet);
            br.Merge(progTrvPerioResult);
            if (br.IsSuccess)
            {
                var ediInterop = new ProgTrvEdiInterop();
                if (progTrvPerioResult.Value != null)
                {
                    // Set to false provisionally; it is overwritten near the end with the flag
                    // returned by RenseignerParamProgTrvAImprimer, once every loading step has
                    // succeeded.
                    ediInterop.ExisteParamProgTrv = false;
                    ediInterop.PerimetreProgTrvId = progTrvPerioResult.Value.ProgTrvPerimetreId;
                    // opti is the shared working state of the build: it is handed to both
                    // Renseigner calls before indexing, receives the branch indexes, and is then
                    // passed to ConstruireCyclesEdi; ListeDicoProgTrv is read from it only after
                    // both calls.
                    var opti = new ProgTrvEdiOptimisation();
                    br.Merge(RenseignerProgTrvInfoPrestataire(ediInterop, opti));
                    var existeProgTrvAImprimerResult = RenseignerParamProgTrvAImprimer(progTrvPerioResult.Value.ProgTrvPerimetreId,
                                                                        progTrvPerioResult.Value.ProgTrvCode,
                                                                        progTrvPerioResult.Value.ProgTrvVersionNo,
                                                                        opti);
                    br.Merge(existeProgTrvAImprimerResult);
                    if (br.IsSuccess)
                    {
                        // Initialisation du gestionnaire de l'évaluation de l'appel de l'aide
                        EvaluationAideManager = new EvaluationAide { EvaluationPossible = true, DossierId = paramFiltre.Identification.DossierId };
                        // EvaluationAideManager is replaced on every call, so no help-evaluation
                        // state carries over between prints; ExerciceId is filled only when the
                        // period is found, otherwise it keeps its default.
                        var periode = ContexteInstance.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(paramFiltre.Identification.DossierId, paramFiltre.Identification.PeriodeId);
                        br.Merge(periode);
                        if (periode.Value != null)
                        {
                            EvaluationAideManager.ExerciceId = periode.Value.ExerciceId;
                        }
                    }

                    if (br.IsSuccess)
                    {
                        br.Value = ediInterop;
                        // The identification is deep-copied, so the returned object shares no
                        // references with the deserialized filter.
                        ediInterop.Identification = CloneableManager.DeepCopy(paramFiltre.Identification);
                        ediInterop.Cycles = new List<ProgTrvCycleEdiInterop>();
                        ediInterop.ExisteParamProgTrv = existeProgTrvAImprimerResult.Value;
                        // Dictionary names are wrapped one by one in StringInterop; when the list
                        // is null or empty, ListeDico stays unset rather than becoming an empty
                        // list.
                        if (opti.ListeDicoProgTrv != null && opti.ListeDicoProgTrv.HasElement())
                        {
                            ediInterop.ListeDico = new List<StringInterop>();
                            foreach (var item in opti.ListeDicoProgTrv)
                            {
                                ediInterop.ListeDico.Add(new StringInterop { Valeur = item });
                            }
                        }

                        #region buildArbo
                        // Indexes each branch by type into opti. A branch without a predecessor
                        // starts a chain, otherwise its predecessor's id maps to its own, so each
                        // chain can be followed from its root. Example: cycles A (no predecessor),
                        // B (after A) and C (after B) give root A and successors A→B, B→C.
                        // Dictionary.Add throws on a repeated IdFonctionnel, or on two branches of
                        // one map naming the same predecessor.
                        foreach (var branche in progTrvPerioResult.Value.ListeBranche)
                        {
                            switch (branche.TypeBranche)
                            {
                                case ProgTrvBrancheType.Cycle:
                                    opti.dicoCycles.Add(branche.IdFonctionnel, branche);
                                    if (branche.IdFonctionnelPrecedent.IsNullOrEmpty())
                                    {
                                        // Only one cycle root is kept: if several cycles lack a
                                        // predecessor, the last one met wins, whereas chapters and
                                        // children keep a list of roots.
                                        opti.dicoCycleIdFonctionnelRacine = branche.IdFonctionnel;
                                    }
                                    else
                                    {
                                        opti.dicoCycleIdFonctionnelSuivant.Add(branche.IdFonctionnelPrecedent, branche.IdFonctionnel);
                                    }
                                    break;
                                case ProgTrvBrancheType.Chapitre:
                                    opti.dicoChapitres.Add(branche.IdFonctionnel, branche);
                                    if (branche.IdFonctionnelPrecedent.IsNullOrEmpty())
                                    {
                                        opti.dicoChapitreIdFonctionnelRacine.Add(branche.IdFonctionnel);
                                    }
                                    else
                                    {
                                        opti.dicoChapitreIdFonctionnelSuivant.Add(branche.IdFonctionnelPrecedent, branche.IdFonctionnel);
                                    }
                                    break;
                                case ProgTrvBrancheType.EnfantChapitre:
                                    opti.dicoEnfantsChapitre.Add(branche.IdFonctionnel, branche);
                                    if (branche.IdFonctionnelPrecedent.IsNullOrEmpty())
                                    {
                                        opti.dicEnfantsChapitreIdFonctionnelRacine.Add(branche.IdFonctionnel);
                                    }
                                    else
                                    {
                                        opti.dicoEnfantsChapitreIdFonctionnelSuivant.Add(branche.IdFonctionnelPrecedent, branche.IdFonctionnel);
                                    }
                                    break;
                                case ProgTrvBrancheType.Question:
                                    // A question whose parent is its chapter is indexed exactly
                                    // like an EnfantChapitre, sharing that root list and successor
                                    // map, so it can sit in the same chain as those children; a
                                    // question nested under another element goes into the separate
                                    // question maps.
                                    if (branche.IdFonctionnelParent.IsEqual(branche.IdFonctionnelChapitre))
                                    {
                                        opti.dicoEnfantsChapitre.Add(branche.IdFonctionnel, branche);
                                        if (branche.IdFonctionnelPrecedent.IsNullOrEmpty())
                                        {
                                            opti.dicEnfantsChapitreIdFonctionnelRacine.Add(branche.IdFonctionnel);
                                        }
                                        else
                                        {
                                            opti.dicoEnfantsChapitreIdFonctionnelSuivant.Add(branche.IdFonctionnelPrecedent, branche.IdFonctionnel);
                                        }
                                    }
                                    else
                                    {
                                        opti.dicoEnfantsQuestion.Add(branche.IdFonctionnel, branche);
                                        if (branche.IdFonctionnelPrecedent.IsNullOrEmpty())
                                        {
                                            opti.dicoEnfantsQuestionIdFonctionnelRacine.Add(branche.IdFonctionnel);
                                        }
                                        else
                                        {
                                            opti.dicoEnfantsQuestionIdFonctionnelSuivant.Add(branche.IdFonctionnelPrecedent, branche.IdFonctionnel);
                                        }
                                    }
                                    break;
                                // Grouping and level branches are not indexed, so they take no
                                // part in the structure built from opti.
                                case ProgTrvBrancheType.RegroupChapitre:
                                    break;
                                case ProgTrvBrancheType.RegroupNiveau:
                                    break;
                                case ProgTrvBrancheType.EnfantNiveau:
                                    break;
                            }
                        }
                        #endregion

                        #region ConstruitCycles
                        // Receives the completed indexes; its violations are added to br, but
                        // Value has already been set above.
                        br.Merge(ConstruireCyclesEdi(opti, ediInterop, paramFiltre, progTrvPerioResult.Value.ProgTrvPerimetreId));
                        #endregion

                        // Whatever the help evaluator's Br holds after the cycle build is folded
                        // into the returned result.
                        br.Merge(EvaluationAideManager.Br);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Chargement de la structure du Suivi des Travaux et des étapes a imprimer
        /// </summary>
        /// <param name="e"></param>
        private void ProgTrvAImprimer(CallBackEventArgs e)
        {
            // Empty arguments leave e untouched: neither BusinessResult nor Result is set.
            if (!e.Arguments.IsNullOrEmpty())
            {
                Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(e.Arguments, out ProgTrvEdiFiltre param);

                // Collects only violations from each step; successful results are not merged, and
                // a failing step does not stop the steps that follow.
                BusinessResult bres = new BusinessResult();

                // Pour corriger des problémes de cache il faut refaire le calcul des conditions lors de l'impression du plan de travail sur IMI et DOCUP EDI 
                var listeDictionnaireACalculer = ServiceProviderHelper<IRevisionService>.Instance.ChargerListeDictionnaireACalculer(param.Identification.DossierId, param.Identification.PeriodeId);
                // Violations are kept, but any list returned alongside them is still used below.
                if (listeDictionnaireACalculer.HasViolations())
                {
                    bres.Merge(listeDictionnaireACalculer);
                }

                if (listeDictionnaireACalculer.Value != null && listeDictionnaireACalculer.Value.Count > 0)
                {
                    var listeStringInterop = new StringInteropCollectionContainer { Items = new List<StringInterop>() };
                    foreach (var item in listeDictionnaireACalculer.Value)
                    {
                        listeStringInterop.Items.Add(new StringInterop { Valeur = item });
                    }

                    // CalculerBalanceDicosEdigen is called with the dictionary names before the
                    // conditions are refreshed and the structure is loaded.
                    var revisionInteropService = new RevisionInteropServiceSender();
                    BusinessResult br = revisionInteropService.CalculerBalanceDicosEdigen(listeStringInterop);
                    if (br.HasViolations())
                    {
                        bres.Merge(br);
                    }
                }

                List<Guid> lstQuestionIdASauver = new List<Guid>();
                // Conditions are refreshed for the same dossier and period, using the collaborator
                // code from the UI context and the application mode, before
                // ProgTrvAImprimer(param) reads the structure.
                var brerreur = ServiceProviderHelper<IRevisionActuConditionService>.Instance.ActualiserConditionsRevision(param.Identification.DossierId, param.Identification.PeriodeId, lstQuestionIdASauver, UIContextBase<EntreeComptaUIContext>.GetContext(ContexteInstance).CodeCollaborateur, ApplicationHelper.ModeFonctionnement);
                if (brerreur.HasViolations())
                {
                    bres.Merge(brerreur);
                }

                // Builds the structure from the same filter; its violations join the others in
                // e.BusinessResult, which is assigned even when every step succeeded.
                var listeCycle = ProgTrvAImprimer(param);
                if (listeCycle.HasViolations())
                {
                    bres.Merge(listeCycle);
                }
                e.BusinessResult = bres;

                // The serialized structure is returned only when a value was produced; otherwise
                // the caller receives violations without a result.
                if (listeCycle.Value.IsNotNull())
                {
                    e.Result = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(listeCycle.Value);
                }
            }

        }

        /// <summary>
        /// Chargement des éléments à imprimer dans un cycle
        /// </summary>
        /// <param name="e"></param>
        public void CycleAImprimer(CallBackEventArgs e)
        {
            // Follows the same pattern as the programme callback, but e.BusinessResult is assigned
            // only when the cycle load reports violations.
            if (!e.Arguments.IsNullOrEmpty())
            {
                Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(e.Arguments, out InfosCycleEdiInterop infoCycle);
                // The returned Value is the same infoCycle instance, completed in place with
                // comments and documents.
                BusinessResult<InfosCycleEdiInterop> result = CycleAImprimer(infoCycle);
                if (result.HasViolations())
                {
                    BusinessResult br = new BusinessResult();
                    br.Merge(result);
                    e.BusinessResult = br;
                }

                if (result.IsNotNull())
                {
                    e.Result = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(result.Value);
                }
            }
        }

        /// <summary>
        /// Chargement des éléments du cycle a imprimer
        /// </summary>
        /// <param name="infoCycle">InfosCycleEdiInterop</param>
        /// <returns>BusinessResult&lt;InfosCycleEdiInterop&gt; </returns>
        private BusinessResult<InfosCycleEdiInterop> CycleAImprimer(InfosCycleEdiInterop infoCycle)
        {
            // br.Value is the input object itself, so every change made below is visible to the
            // caller through it.
            var br = new BusinessResult<InfosCycleEdiInterop> { Value = infoCycle };
            // The dossier comes from the UI context, not from infoCycle.
            var dossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this.ContexteInstance).DossierId;
            Guid situationId = Guid.Empty;
            var exerciceId = infoCycle.ExerciceId;

            #region Détermination de l'id de la période dans le cas d'une période de situation ou de clôture
            // An empty ExerciceId means the cycle refers to a situation period: that period is
            // loaded to find its exercise. Otherwise the exercise is loaded and the non-situation
            // period found by its end date supplies the period id. If a load fails, the ids keep
            // their input or empty values.
            if (exerciceId.IsNullOrEmpty())
            {
                situationId = infoCycle.SituationId;
                var periode = PeriodeDataProvider.ChargerPeriodeParId(dossierId, infoCycle.SituationId);
                br.Merge(periode);
                if (br.IsSuccess && periode.Value != null)
                {
                    exerciceId = periode.Value.ExerciceId;
                }
            }
            else
            {
                exerciceId = infoCycle.ExerciceId;
                var exercice = ExerciceDataProvider.ChargerExercice(dossierId, exerciceId);
                br.Merge(exercice);
                if (br.IsSuccess && exercice.Value != null)
                {
                    // Looks up by the exercise's DtFin, and the Id of the period found becomes the
                    // period sent to the streaming service.
                    var periode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituationParDate(dossierId, exercice.Value.DtFin);
                    br.Merge(periode);
                    if (br.IsSuccess && periode.Value != null)
                    {
                        situationId = periode.Value.Id;
                    }
                }
            }
            #endregion

            #region récupération des comptes concernés par les commentaires streaming
            // Maps each account id to the number it was requested with, so streamed results keyed
            // by id can be matched back to the InfosCptEdiInterop entries.
            var dicoCompteId_numeroCompteStream = new Dictionary<Guid, string>();
            foreach (var infoCompte in infoCycle.ListeInfoCompte)
            {
                var compte = CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, infoCompte.Compte);
                br.Merge(compte);
                // br.IsSuccess reflects every merge so far, so after the first failed lookup no
                // further accounts are added; when two numbers resolve to the same account id, the
                // first number is kept.
                if (br.IsSuccess && compte.Value != null && !dicoCompteId_numeroCompteStream.ContainsKey(compte.Value.Id))
                {
                    dicoCompteId_numeroCompteStream.Add(compte.Value.Id, infoCompte.Compte);
                }
            }
            #endregion

            // Sorting Streaming Params Pack
            ParametresCommentaireStreaming parametresStreaming = new ParametresCommentaireStreaming
            {
                DossierId = dossierId,
                PeriodeId = situationId,
                ListeCompteId = dicoCompteId_numeroCompteStream.Keys.ToList()
            };

            var streamParameters = new StreamParameters();
            var commentaireStreamingService = ServiceProviderHelper<ICommentaireStreamingService>.Instance;
            try
            {
                using (streamParameters.InStream = new MemoryStream())
                {
                    // Parameters are serialized with DataContractSerializer into memory, and
                    // Position is reset to 0 so the service reads the stream from its start rather
                    // than from its end.
                    new DataContractSerializer(typeof(ParametresCommentaireStreaming)).WriteObject(streamParameters.InStream, parametresStreaming);
                    streamParameters.InStream.Position = 0;
                    // The response and the input stream are disposed by their using blocks, and
                    // the finally releases the streaming service even when serialization or the
                    // call throws.
                    using (StreamResponse response = commentaireStreamingService.ChargerListeCommentaireEtDocComptePeriode(streamParameters))
                    {
                        br.Merge(response.Br);
                        if (br.IsSuccess)
                        {
                            // Read only when no violation has been merged so far, including
                            // violations from period and account loading.
                            var reponse = (ReponseCommentaireStreaming)new DataContractSerializer(typeof(ReponseCommentaireStreaming)).ReadObject(response.Stream);

                            #region Sorting Streaming Response
                            if (reponse != null && !reponse.ListeCompte.IsNullOrEmpty())
                            {
                                string numeroCompte = string.Empty;
                                foreach (var compteSteaming in reponse.ListeCompte)
                                {
                                    // Ids missing from the request map are skipped. For a match,
                                    // Find takes the first entry with that number under ordinal
                                    // comparison, and its comment and document lists are replaced,
                                    // not appended to. Accounts absent from the response keep the
                                    // lists they arrived with.
                                    if (dicoCompteId_numeroCompteStream.TryGetValue(compteSteaming.CompteId, out numeroCompte))
                                    {
                                        InfosCptEdiInterop infoCompte = infoCycle.ListeInfoCompte.Find(p => string.Equals(p.Compte, numeroCompte));
                                        if (infoCompte != null)
                                        {
                                            infoCompte.Commentaires = new List<CommentaireEdiInterop>();
                                            infoCompte.Documents = new List<StringInterop>();
                                            foreach (var doc in compteSteaming.ListeDocuments)
                                            {
                                                infoCompte.Documents.Add(new StringInterop { Valeur = doc });
                                            }

                                            foreach (var commentaire in compteSteaming.ListeCommentaire)
                                            {
                                                infoCompte.Commentaires.Add(CreerCommentaireEdi(commentaire));
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }

            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(commentaireStreamingService);
            }
            return br;
        }

        /// <summary>
        /// Recherche la valeur du taux des changes par défaut dans la devise reçue
        /// </summary>
        /// <param name="e"></param>
        private string ChercherTauxChange(CallBackEventArgs e)
        {
            // Empty arguments return an empty string and leave e.BusinessResult unset.
            BusinessResult br = new BusinessResult();
            if (e.Arguments.IsNullOrEmpty())
            {
                return string.Empty;
            }

            Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.DeserializeString(e.Arguments, out CriteresTauxChangeInterop param);

            // TypeTaux 1 selects the purchase rate; any other value, 0 included, selects the sale
            // rate.
            var typesTaux = param.TypeTaux == 1 ? Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion.Achat : Lanlavik.CFGIP.General.Production.Devises.TypeTauxConversion.Vente;
            var bresult = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises.DevisesRules.DonnerTauxChangeParDefaut(param.Devise, param.DateReference, typesTaux, DeviseDataProvider);

            br.Merge(bresult);
            e.BusinessResult = br;
            // The rate is formatted with the current culture, so the decimal separator the caller
            // receives follows the user's settings.
            return bresult.Value.ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Appel du lookup de recherche des dévises
        /// </summary>
        /// <param name="e"></param>
        private static string OuvrirListeDevise(CallBackEventArgs e)
        {
            // The incoming code preselects that currency in a single-selection modal lookup. On OK
            // the first selected key replaces it; otherwise the original code, possibly empty or
            // null, is returned unchanged.
            string code = e.Arguments;
            var helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.Administrations.DeviseDossierLookupKindModale";
            helper.IsMultiSelection = false;
            if (!string.IsNullOrEmpty(code))
            {
                helper.SelectedKeys = new List<string>();
                helper.SelectedKeys.Add(code);
            }
            if (helper.ShowDialog() == Windows.DialogResult.OK)
            {
                code = helper.SelectedKeys[0].ToString();
            }

            return code;
        }

        /// <summary>
        /// Identifiant d'un utilisateur, non prévu pour un Memo
        /// </summary>
        /// <param name="codeUtilisateur"></param>
        public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
        {
            throw new NotImplementedException("Dictionnaire utilisateur non prévu pour un Memo");
        }

        /// <summary>
        /// Working state for one print: branches keyed by IdFonctionnel, plus root ids and
        /// predecessor-to-successor maps for each kind, filled while indexing branches and then
        /// passed to the cycle build.
        /// </summary>
        class ProgTrvEdiOptimisation
        {
            public ProgTrvEdiOptimisation()
            {
            }

            public Dictionary<Guid, ProgTrvPerioBranche> dicoCycles = new Dictionary<Guid, ProgTrvPerioBranche>();
            public Dictionary<Guid, ProgTrvPerioBranche> dicoChapitres = new Dictionary<Guid, ProgTrvPerioBranche>();
            public Dictionary<Guid, ProgTrvPerioBranche> dicoEnfantsChapitre = new Dictionary<Guid, ProgTrvPerioBranche>();
            public Dictionary<Guid, ProgTrvPerioBranche> dicoEnfantsQuestion = new Dictionary<Guid, ProgTrvPerioBranche>();
            public Guid dicoCycleIdFonctionnelRacine = Guid.Empty;
            /// <summary>
            /// Keyed by the predecessor's IdFonctionnel, nullable to match IdFonctionnelPrecedent,
            /// with the following branch's id as value; each predecessor can have only one
            /// successor.
            /// </summary>
            public Dictionary<Guid?, Guid> dicoCycleIdFonctionnelSuivant = new Dictionary<Guid?, Guid>();
            public List<Guid> dicoChapitreIdFonctionnelRacine = new List<Guid>();
            public Dictionary<Guid?, Guid> dicoChapitreIdFonctionnelSuivant = new Dictionary<Guid?, Guid>();
            public List<Guid> dicEnfantsChapitreIdFonctionnelRacine = new List<Guid>();
            public Dictionary<Guid?, Guid> dicoEnfantsChapitreIdFonctionnelSuivant = new Dictionary<Guid?, Guid>();
            public List<Guid> dicoEnfantsQuestionIdFonctionnelRacine = new List<Guid>();
            public Dictionary<Guid?, Guid> dicoEnfantsQuestionIdFonctionnelSuivant = new Dictionary<Guid?, Guid>();
            public Dictionary<Guid, ProgTrvBranche> dicoParamProgTrvBranche = new Dictionary<Guid, ProgTrvBranche>();
            public bool EstDossierDeTest { get; set; }
            public List<string> ListeDicoProgTrv { get; set; }
        }

        /// <summary>
        /// Help-evaluation context for one print: created in ProgTrvAImprimer with
        /// EvaluationPossible set and the dossier id, and given the exercise once the period is
        /// loaded; its Br is merged into the print result at the end.
        /// </summary>
        class EvaluationAide
        {
            /// <summary>
            /// Identifiant du dossier dans le cas de l'appel de l'aide depuis le dané
            /// </summary>
            public Guid DossierId { get; set; }
            /// <summary>
            /// Identifiant de l'exercice dans le cas de l'appel de l'aide depuis le dané
            /// </summary>
            public Guid ExerciceId { get; set; }
            /// <summary>
            /// Indicateur de l'évaluation de l'appel de l'aide
            /// </summary>
            public bool EvaluationPossible { get; set; }

            /// <summary>
            /// Initialised at construction, so it is never null when merged after the cycle build.
            /// </summary>
            public BusinessResult Br = new BusinessResult();

            public EvaluationAide()
            {
            }
        }

        enum PriseEnComptePointSuspensRG530
        {
            Aucun,
            NonResolu,
            Resolu
        }

    }

}
