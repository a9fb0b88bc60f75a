/*
 * Turns interop data into business objects for importing account comments, and builds the EDI data
 * for each worksheet of a revision program. EnregistrerCommentaireCompte deserializes the call
 * arguments and maps them with ConvertirImportCptCommentaireInterop. It then imports the comments
 * and sends a notification when something was updated. CreerFeuilleEdi fills one
 * ProgTrvFeuilleEdiInterop step by step: base fields, help text, edition criteria, visa codes,
 * then comment fields. Each helper writes into the same feuilleEdi.Donnees, so later steps can
 * overwrite earlier ones. Help text goes through EvaluerVariable, which reads the dossier and
 * exercice from EvaluationAideManager and accumulates messages in its Br, so that context must be
 * set up before DonnerAideBranche runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using System.Collections.Generic;
using System.Text;
using Lanlavik.ComponentModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    /// <summary>
    /// Provider de service d'interopérabilité COM+ exposant les fonctionnalités relatives aux Revisions
    /// </summary>
    public partial class RevisionInteropServiceReceiver : CONativeObjectBase, IFournisseurUtilisateur
    {
        #region Méthodes privées

        /// <summary>
        /// Convertit l'import des commentaires comptes du format interop.
        /// </summary>
        /// <param name="importCptCommentaireInterop">l'instance entities au format interop</param>
        /// <returns>Le résultat contenant l'import des commentaires comptes</returns>
        private static BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ImportCptCommentaire> ConvertirImportCptCommentaireInterop(ImportCptCommentaireInteropContainer importCptCommentaireInterop)
        {
            // Messages from the period and account loads are merged into br; br.Value stays null
            // when the period cannot be loaded, and the caller then skips the import.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ImportCptCommentaire> br =
                new BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ImportCptCommentaire>();

            ImportCptCommentaire importCptCommentaire = new ImportCptCommentaire();

            importCptCommentaire.DossierId = importCptCommentaireInterop.DossierId;
            importCptCommentaire.PeriodeId = importCptCommentaireInterop.PeriodeId;
            importCptCommentaire.CodeCollaborateur = importCptCommentaireInterop.CodeCollaborateur;
            // The provider flag comes from the running application mode, not from the interop
            // payload.
            importCptCommentaire.EstPrestataire = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire;

            importCptCommentaire.Lignes = new List<ImportCptCommentaireLigne>();
            // Accounts are looked up per dossier and exercice; the exercice is only known once the
            // period has been loaded below.
            FiltreCompte filtre = new FiltreCompte();
            filtre.DossierId = importCptCommentaire.DossierId;

            BusinessResult<Periodes.Periode> resPeriode = ServiceProviderHelper<IPeriodeService>.Instance.ChargerPeriodeParId(importCptCommentaireInterop.DossierId, importCptCommentaireInterop.PeriodeId);
            br.Merge(resPeriode);

            // Without a period there is no exercice to filter on, so no line is built and Value is
            // left null.
            if (resPeriode.Value != null)
            {
                filtre.ExerciceId = resPeriode.Value.ExerciceId;

                BusinessResult<List<Compte>> resCompte = ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompte(filtre);
                br.Merge(resCompte);

                foreach (var ligneCompteInterop in importCptCommentaireInterop.Items)
                {
                    // Lines are matched on the account number with a current-culture comparison; a
                    // number with no matching account is dropped silently, and if the account list
                    // failed to load, every line is dropped. Find keeps the first match when
                    // several accounts share the number.
                    Compte compte = resCompte.Value != null ? resCompte.Value.Find(c => c.CompteInfosBase.Compte.Equals(ligneCompteInterop.Compte, StringComparison.CurrentCulture)) : null;

                    if (compte != null)
                    {
                        ImportCptCommentaireLigne importCommentaireLigne = new ImportCptCommentaireLigne();
                        importCommentaireLigne.CompteId = compte.Id;
                        importCommentaireLigne.Commentaire = ligneCompteInterop.Commentaire;
                        importCptCommentaire.Lignes.Add(importCommentaireLigne);
                    }
                }

                // Value is set even when no line matched, so the import service can receive an
                // empty Lignes list.
                br.Value = importCptCommentaire;
            }
            return br;
        }

        /// <summary>
        /// Mettre à jour les commentaires comptes.
        /// </summary>
        /// <param name="e">Argument serialisé représentant l'instance entities au format interop d'import pour les commentaires</param>
        private static void EnregistrerCommentaireCompte(CallBackEventArgs e)
        {
            // With empty arguments nothing is deserialized or imported, and the caller gets an
            // empty result.
            BusinessResult br = new BusinessResult();

            if (!string.IsNullOrEmpty(e.Arguments))
            {
                ImportCptCommentaireInteropContainer importCptCommentaireInterop;
                SoapFormater.DeserializeString(e.Arguments, out importCptCommentaireInterop);
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ImportCptCommentaire> br_ImportCptCommentaire = ConvertirImportCptCommentaireInterop(importCptCommentaireInterop);
                br.Merge(br_ImportCptCommentaire);

                bool isMiseAJour = false;
                // The import runs only when the conversion produced no error and returned a value,
                // for example when the period existed.
                if (br.IsSuccess && br_ImportCptCommentaire.Value != null)
                {
                    BusinessResult<bool> brMAJ = ServiceProviderHelper<ICommentaireService>.Instance.ImportCompteCommentairePeriode(br_ImportCptCommentaire.Value);
                    br.Merge(brMAJ);
                    // The service's boolean says whether anything was actually written; it alone,
                    // together with success, triggers the notification.
                    isMiseAJour = brMAJ.Value;
                }

                if (br.IsSuccess && isMiseAJour)
                {
                    NotificationManager notificationManager = new NotificationManager();

                    notificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ImportCommentairesCompteTerminee);
                    notificationManager.EnvoyerMessages();
                }
            }

            // The result is assigned on every path, including empty arguments, because the caller
            // reads it from the event args.
            e.BusinessResult = br;
        }

        #endregion
        /// <summary>
        /// Builds the RTF replacement for one variable match. The default text is the variable name
        /// in upper case; it is replaced only when evaluation succeeds and yields a non-null first
        /// value. The output is always wrapped in a bold RTF group.
        /// </summary>
        private string EvaluerVariable(System.Text.RegularExpressions.Match variable)
        {
            string resultat = VariableHelper.ExtraireNomVariable(variable.Value).ToUpper(CultureInfo.InvariantCulture);
            // When evaluation is not possible, the upper-cased name is returned as is, still in
            // bold.
            if (EvaluationAideManager.EvaluationPossible)
            {
                List<string> listeNomVariable = new List<string>();
                List<object> listeValeurCourante = new List<object>();
                listeNomVariable.Add(resultat);
                // The exercice is reloaded for each variable, and its result is merged into the
                // shared EvaluationAideManager.Br.
                BusinessResult<Periodes.Exercices.Exercice> brExercice = this.ContexteInstance.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EvaluationAideManager.DossierId, EvaluationAideManager.ExerciceId);
                EvaluationAideManager.Br.Merge(brExercice);

                // EvaluationAideManager.Br accumulates across calls, so one error from an earlier
                // variable stops evaluation of every later variable in the same context.
                if (BusinessResultHelperCompta.IsSuccess(EvaluationAideManager.Br))
                {
                    ///récupération la liste des valeurs par défaut pour les variables
                    FournFiltreEvolueCptaManager fournisseurFiltreEvolueValeurDefaut = new FournFiltreEvolueCptaManager();
                    BusinessResult<List<object>> brGetListeValeurParDefaut =
                        FiltreEvolueComptaRules.DonnerListeValeurParDefaut(listeNomVariable, fournisseurFiltreEvolueValeurDefaut, FournisseurDictionnaireManager, false);
                    EvaluationAideManager.Br.Merge(brGetListeValeurParDefaut);;

                    if (EvaluationAideManager.Br.IsSuccess && (brGetListeValeurParDefaut.Value != null && brGetListeValeurParDefaut.Value.HasElement()))
                    {
                        // Only one name was requested, so only the first default value is
                        // relevant.
                        listeValeurCourante.Add(brGetListeValeurParDefaut.Value[0]);
                    }
                    else
                    {
                        //ajout d'une liste vide pour avoir le message d'erreur, pas de valeur calculée
                        listeValeurCourante.Add((object)null);
                    }
                }

                //Exécution de la formule.
                if (BusinessResultHelperCompta.IsSuccess(EvaluationAideManager.Br))
                {
                    //récupération de la valeur de la variable.
                    BusinessResult<List<object>> resultValeursCalcul = ValDicoRules.LireListeValeurVariable(listeNomVariable, listeValeurCourante,
                        EvaluationAideManager.DossierId, TypeEcriture.Calcul, brExercice.Value, fournisseurValDicoManager);

                    EvaluationAideManager.Br.Merge(resultValeursCalcul);
                    // A failed, empty or null result leaves resultat as the variable name, so the
                    // help text still shows which variable could not be computed.
                    if (resultValeursCalcul.IsSuccess && resultValeursCalcul.Value != null && resultValeursCalcul.Value.HasElement() && resultValeursCalcul.Value[0] != null)
                    {
                        // Boolean values are shown with the localized true/false labels rather
                        // than the .NET "True"/"False" text.
                        if (resultValeursCalcul.Value[0] is Boolean)
                        {
                            bool valeurBool = Convert.ToBoolean(resultValeursCalcul.Value[0], CultureInfo.InvariantCulture);

                            if (valeurBool)
                            {
                                resultat = ApplicationResources.Instance.GetString("ComptaGenerale.LibrairiesTechniques.COExtendedRichTextBox.ValeurVrai");
                            }
                            else
                            {
                                resultat = ApplicationResources.Instance.GetString("ComptaGenerale.LibrairiesTechniques.COExtendedRichTextBox.ValeurFaux");
                            }
                        }
                        else
                        {
                            resultat = resultValeursCalcul.Value[0].ToString();
                        }
                    }
                }
            }
            return "{\\b\\ltrch " + resultat + "}";
        }
        /// <summary>
        /// Returns the branch help with its variables evaluated. When coherence control is active,
        /// the automatic comment is used; otherwise the plain Aide text is used. The result is
        /// empty when there are no characteristics or the chosen text is blank. An active control
        /// with a blank automatic comment does not fall back to Aide.
        /// </summary>
        public string DonnerAideBranche(ProgTrvBranche paramBranche)
        {
            if (paramBranche.CaracteristiquesBranche != null)
            {
                // Missing properties count as inactive, which selects the Aide text.
                bool estActifCtrlCoherence = paramBranche.CaracteristiquesBranche.Proprietes != null ? paramBranche.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence : false;
                string commentaire = string.Empty;
                if (estActifCtrlCoherence)
                {
                    if (paramBranche.CaracteristiquesBranche.Proprietes != null)
                        commentaire = RevisionsRules.DonnerChaineAEvaluer(paramBranche.CaracteristiquesBranche.Proprietes.CommentaireAuto);
                    if (!string.IsNullOrWhiteSpace(commentaire))
                    {
                        // Each variable match in the text is replaced by the RTF produced by
                        // EvaluerVariable.
                        return VariableHelper.RemplacerVariables(commentaire,
                             ((variable) => this.EvaluerVariable(variable)));
                    }
                        
                }
                else
                {
                    commentaire = paramBranche.CaracteristiquesBranche.Aide;
                    if (!string.IsNullOrWhiteSpace(commentaire))
                    {
                        return VariableHelper.RemplacerVariables(commentaire,
                            ((variable) => this.EvaluerVariable(variable)));
                    }
                }
                
            }
            return string.Empty;
        }

        /// <summary>
        /// Fills the edition criteria only for Edition worksheets. A sheet specific to the dossier
        /// or exercice first takes the criteria stored on the dossier's own sheet. Non-specific
        /// sheets, or specific ones without a stored edition type, take the criteria from the
        /// functional worksheet version.
        /// </summary>
        private static BusinessResult RenseignerFeuilleEdiTypeEdition(ProgTrvPerioBranche brancheFeuille, ProgTrvFeuilleEdiInterop feuilleEdi, Guid progTrvPerimetreId, ProgTrvEdiOptimisation cycleEdiOptimisation)
        {
            BusinessResult br = new BusinessResult();

            if (brancheFeuille.FeuilTrv != null && brancheFeuille.FeuilTrv.TypeFeuille == TypeFeuilTrv.Edition)
            {
                if (brancheFeuille.EstSpecifiqueDossier || brancheFeuille.EstSpecifiqueExo)
                {
                    //Reprendre dans ce cas-là les paramètres de la feuille pour prendre ceux spécifiques
                    BusinessResult<ProgTrvPerioBrancheFeuilTrv> brFeuille = ChargerFeuilTrv(brancheFeuille.DossierId, brancheFeuille.PeriodeId, brancheFeuille.Id, NiveauContenuFeuilTrvDossier.Criteres);
                    br.Merge(brFeuille);

                    if (br.IsSuccess && brFeuille.Value != null)
                    {
                        feuilleEdi.Donnees.CFormeTypeEdition = brFeuille.Value.Criteres.CFormeTypeEdition;
                        if (brFeuille.Value.Criteres.Criteres != null)
                        {
                            // The raw criteria bytes are Base64-encoded so they can travel in the
                            // text EDI payload.
                            feuilleEdi.Donnees.Criteres = Convert.ToBase64String(brFeuille.Value.Criteres.Criteres);
                        }
                        feuilleEdi.Donnees.CodeForme = brFeuille.Value.Criteres.CFormeCode;
                        feuilleEdi.Donnees.ProprieteForme = brFeuille.Value.Criteres.CFormePropriete;
                    }

                    //Si pas trouvé de valeur spécifique
                    if (feuilleEdi.Donnees.CFormeTypeEdition == null)
                    {
                        br.Merge(ChargerParamCritereFTEdition(brancheFeuille, feuilleEdi, progTrvPerimetreId, cycleEdiOptimisation));
                    }
                }
                else
                {
                    br.Merge(ChargerParamCritereFTEdition(brancheFeuille, feuilleEdi, progTrvPerimetreId, cycleEdiOptimisation));
                }
            }
            return br;
        }

        /// <summary>
        /// Copies edition type, criteria and form from the first version of the functional
        /// worksheet. It does nothing when the functional id is missing or Guid.Empty. It reads
        /// FeuilTrv directly, relying on the caller's null check.
        /// </summary>
        private static BusinessResult ChargerParamCritereFTEdition(ProgTrvPerioBranche brancheFeuille, ProgTrvFeuilleEdiInterop feuilleEdi, Guid progTrvPerimetreId, ProgTrvEdiOptimisation cycleEdiOptimisation)
        {
            BusinessResult br = new BusinessResult();

            if (brancheFeuille.FeuilTrv.IdFonctionnelFeuilTrv.HasValue &&
                brancheFeuille.FeuilTrv.IdFonctionnelFeuilTrv != System.Guid.Empty)
            {
                // The version is resolved within the perimeter and depends on whether the dossier
                // is a test dossier.
                BusinessResult<FeuilleTravail> brFonctionnel = ChargerVersionFeuilTrv(progTrvPerimetreId, brancheFeuille.FeuilTrv.IdFonctionnelFeuilTrv.Value, cycleEdiOptimisation.EstDossierDeTest);
                br.Merge(brFonctionnel);

                if (br.IsSuccess && brFonctionnel.Value != null && brFonctionnel.Value.ListeVersion != null &&
                    brFonctionnel.Value.ListeVersion.HasElement() && brFonctionnel.Value.ListeVersion[0].InfoEdition != null && brFonctionnel.Value.ListeVersion[0].InfoEdition != null)
                {
                    // Enum values are sent as their lower-cased names, using the current UI
                    // culture.
                    feuilleEdi.Donnees.CFormeTypeEdition = brFonctionnel.Value.ListeVersion[0].InfoEdition.TypeEdition.ToString().ToLower(System.Globalization.CultureInfo.CurrentUICulture);
                    if (brFonctionnel.Value.ListeVersion[0].InfoEdition.Criteres != null)
                    {
                        feuilleEdi.Donnees.Criteres = Convert.ToBase64String(brFonctionnel.Value.ListeVersion[0].InfoEdition.Criteres);
                    }
                    if (brFonctionnel.Value.ListeVersion[0].InfoEdition.Forme != null)
                    {
                        feuilleEdi.Donnees.CodeForme = brFonctionnel.Value.ListeVersion[0].InfoEdition.Forme.CodeForme;
                        feuilleEdi.Donnees.ProprieteForme = brFonctionnel.Value.ListeVersion[0].InfoEdition.Forme.TypePropriete.ToString().ToLower(System.Globalization.CultureInfo.CurrentUICulture);
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Copies a worksheet comment onto its cycle only when the branch's chapter is a
        /// supervision chapter. Supervision comments go to RmqSprv and the others to Rmq. On other
        /// branches the cycle is left untouched.
        /// </summary>
        private static void RenseignerCommentaireCycle(ProgTrvPerioBrancheCommentaire commentaire, ProgTrvPerioBranche branche, ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvCycleDataEdiInterop cycleParent)
        {
            //Un commentaire (autre que de supervision, donc idem aussi avec visa) sur une branche de supervision est associé au cycle, car notifié sur le remonté de supervision attachée.
            bool estBrancheSupervision = false;
            ProgTrvPerioBranche brancheChapitre = null;
            // A missing chapter id, or one absent from dicoChapitres, is treated as not being
            // supervision.
            if (!GuidHelper.IsNullOrEmpty(branche.IdFonctionnelChapitre) && cycleEdiOptimisation.dicoChapitres.TryGetValue(branche.IdFonctionnelChapitre.Value, out brancheChapitre))
            {
                estBrancheSupervision = brancheChapitre.EstSupervision;
            }

            if (estBrancheSupervision)
            {
                if (commentaire.EstSupervision)
                {
                    cycleParent.RmqSprv = ConcatenerCommentaire(cycleParent.RmqSprv, commentaire.Commentaire);
                }
                else
                {
                    cycleParent.Rmq = ConcatenerCommentaire(cycleParent.Rmq, commentaire.Commentaire);
                }
            }
        }

        private static bool EstCommentairePointEnSuspens(ProgTrvPerioBrancheCommentaire commentaire)
        {
            return commentaire.TypePointEnSuspens.HasValue;
        }

        /// <summary>
        /// A synthesis note counts as an important point even when it is not flagged important.
        /// </summary>
        private static bool EstCommentairePointImportant(ProgTrvPerioBrancheCommentaire commentaire)
        {
            return commentaire.EstImportant || commentaire.EstNoteSynthese;
        }

        /// <summary>
        /// Tracks which suspended point drives the sheet's RG530 fields and returns true only when
        /// the state changes. Once NonResolu, the state is final; Resolu can only move to
        /// NonResolu. For comments resolved, unresolved, resolved, the state goes Aucun→Resolu
        /// (true), then Resolu→NonResolu (true), then stays NonResolu (false).
        /// </summary>
        private static bool EstPriseEnComptePointEnsuspensRG530(ProgTrvPerioBrancheCommentaire commentaire, PriseEnComptePointSuspensRG530 priseEnComptePointEnsuspensActuel, out PriseEnComptePointSuspensRG530 priseEnComptePointEnsuspensNouveau)
        {
            priseEnComptePointEnsuspensNouveau = priseEnComptePointEnsuspensActuel;

            //Si un point est non résolu, alors on ne traîte plus après!
            if (priseEnComptePointEnsuspensActuel != PriseEnComptePointSuspensRG530.NonResolu)
            {
                //s'il y plusieurs points on fait en se sorte de prendre en compte les non résolu en premier
                if (priseEnComptePointEnsuspensActuel == PriseEnComptePointSuspensRG530.Aucun || commentaire.EstResolu == false)
                {
                    if (commentaire.EstResolu)
                    {
                        priseEnComptePointEnsuspensNouveau = PriseEnComptePointSuspensRG530.Resolu;
                    }
                    else
                    {
                        priseEnComptePointEnsuspensNouveau = PriseEnComptePointSuspensRG530.NonResolu;
                    }
                }
            }

            return priseEnComptePointEnsuspensNouveau != priseEnComptePointEnsuspensActuel;
        }

        /// <summary>
        /// Any value not listed falls back to 0, the same code as ARevoir.
        /// </summary>
        private static int ConvertirTypePointEnSuspendVersTypps(TypePointEnSuspens typePointEnSuspens)
        {
            switch(typePointEnSuspens)
            {
                case TypePointEnSuspens.Superviseur:
                    return 2;
                case TypePointEnSuspens.ARevoir:
                    return 0;
                case TypePointEnSuspens.Client:
                    return 1;
            }
            return 0;
        }

        /// <summary>
        /// Spreads all comments of a worksheet response into the EDI remark fields and flags. It
        /// applies the RG530 state to choose the suspended-point type, and forwards supervision
        /// comments to the cycle. Fields are concatenated, so values already present in Donnees are
        /// kept and extended.
        /// </summary>
        private static void CreerFeuilleEdiCommentaire(ProgTrvPerioBranche brancheFeuille, ProgTrvFeuilleEdiInterop feuilleEdi, ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvCycleDataEdiInterop cycleParent)
        {
            if (brancheFeuille.Reponse != null && brancheFeuille.Reponse.ListeCommentaire != null && brancheFeuille.Reponse.ListeCommentaire.HasElement())
            {
                // Holds a pending status mention, built on the first suspended comment when Rmqps
                // is still empty.
                string mentionAjoutPointSuspens = null;
                PriseEnComptePointSuspensRG530 priseEnComptePointEnsuspensActuel = PriseEnComptePointSuspensRG530.Aucun;

                if(brancheFeuille.Reponse.ListeCommentaire.Count > 0)
                {
                    //Ecrire le 1er commentaire, au maximum 255 caractères
                    feuilleEdi.Donnees.RmqPremier = ConcatenerCommentaire(feuilleEdi.Donnees.RmqPremier, brancheFeuille.Reponse.ListeCommentaire[0].Commentaire).Tronquer(255);
                }

                foreach (ProgTrvPerioBrancheCommentaire commentaire in brancheFeuille.Reponse.ListeCommentaire)
                {
                    // RG1422
                    feuilleEdi.Donnees.Rmq = ConcatenerCommentaire(feuilleEdi.Donnees.Rmq, commentaire.Commentaire);

                    RenseignerCommentaireCycle(commentaire, brancheFeuille, cycleEdiOptimisation, cycleParent);

                    // Comments that are neither suspended nor important end up in Rmq2 only,
                    // besides Rmq.
                    if (EstCommentairePointEnSuspens(commentaire) || EstCommentairePointImportant(commentaire))
                    {
                        //RG530
                        if (EstCommentairePointEnSuspens(commentaire))
                        {
                            PriseEnComptePointSuspensRG530 priseEnComptePointEnsuspensNouveau;
                            // Typps, LibTypps and Flptres are rewritten only when the RG530 state
                            // changes, so they describe the first unresolved point, or else the
                            // first resolved one.
                            if (EstPriseEnComptePointEnsuspensRG530(commentaire, priseEnComptePointEnsuspensActuel, out priseEnComptePointEnsuspensNouveau))
                            {
                                priseEnComptePointEnsuspensActuel = priseEnComptePointEnsuspensNouveau;
                        
                                if (commentaire.TypePointEnSuspens.HasValue)
                                {
                                    feuilleEdi.Donnees.Typps = ConvertirTypePointEnSuspendVersTypps(commentaire.TypePointEnSuspens.Value);
                                    feuilleEdi.Donnees.LibTypps = commentaire.TypePointEnSuspens.Value.GetResourceString<TypePointEnSuspens>();
                                    if (commentaire.EstResolu)
                                    {
                                        feuilleEdi.Donnees.Flptres = 1;
                                    }
                                    else
                                    {
                                        feuilleEdi.Donnees.Flptres = 0;
                                    }
                                }
                            }

                            // Order of writing for Rmqps: the first suspended comment only stores
                            // its mention. The next suspended comment writes that stored mention
                            // before its own text and its own mention after it. Every later one
                            // writes its mention after its text. Those later mentions use the
                            // sheet's current LibTypps.
                            if (commentaire.TypePointEnSuspens.HasValue)
                            {
                                if (!string.IsNullOrEmpty(mentionAjoutPointSuspens))
                                {
                                    feuilleEdi.Donnees.Rmqps = ConcatenerCommentaire(feuilleEdi.Donnees.Rmqps, mentionAjoutPointSuspens);
                                    mentionAjoutPointSuspens = null;
                                }
                                else if (string.IsNullOrEmpty(feuilleEdi.Donnees.Rmqps))
                                {
                                    mentionAjoutPointSuspens = DonnerMentionCommentaireEnSuspens(commentaire.TypePointEnSuspens.Value.GetResourceString<TypePointEnSuspens>(), commentaire.EstResolu);
                                }
                            }

                            feuilleEdi.Donnees.Rmqps = ConcatenerCommentaire(feuilleEdi.Donnees.Rmqps, commentaire.Commentaire);

                            if (commentaire.TypePointEnSuspens.HasValue && string.IsNullOrEmpty(mentionAjoutPointSuspens))
                            {
                                feuilleEdi.Donnees.Rmqps = ConcatenerCommentaire(feuilleEdi.Donnees.Rmqps, DonnerMentionCommentaireEnSuspens(feuilleEdi.Donnees.LibTypps, commentaire.EstResolu));
                                
                            }
                        }

                        // A comment can be both suspended and important, in which case it is
                        // written to both Rmqps and RmqRub.
                        if (EstCommentairePointImportant(commentaire))
                        {
                            feuilleEdi.Donnees.RmqRub = ConcatenerCommentaire(feuilleEdi.Donnees.RmqRub, commentaire.Commentaire);
                        }
                    }
                    else
                    {
                        feuilleEdi.Donnees.Rmq2 = ConcatenerCommentaire(feuilleEdi.Donnees.Rmq2, commentaire.Commentaire);
                    }

                    // These flags are only ever set to 1 here; a later comment without the
                    // property does not reset them.
                    if (commentaire.EstNoteSynthese)
                    {
                        feuilleEdi.Donnees.FlRatgen = 1;
                    }
                    if (commentaire.EstReportN1)
                    {
                        feuilleEdi.Donnees.RepPTImp = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the EDI data for one worksheet branch. br.Value is set first, so the sheet is
        /// returned even when later loads merge errors into br. FeuilTrv is read without a null
        /// check, so the caller must supply a branch with a worksheet. DonnerAideBranche needs the
        /// evaluation context to be ready.
        /// </summary>
        private BusinessResult<ProgTrvFeuilleEdiInterop> CreerFeuilleEdi(ProgTrvPerioBranche brancheFeuille, int noOrdre, ProgTrvBranche paramBranche, Guid progTrvPerimetreId, ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvCycleDataEdiInterop cycleParent)
        {
            ProgTrvFeuilleEdiInterop feuilleEdi = new ProgTrvFeuilleEdiInterop();
            BusinessResult<ProgTrvFeuilleEdiInterop> br = new BusinessResult<ProgTrvFeuilleEdiInterop>();
            br.Value = feuilleEdi;

            feuilleEdi.FeuilleId = brancheFeuille.Id;
            feuilleEdi.Donnees = new ProgTrvFeuilleDataEdiInterop();
            feuilleEdi.Donnees.CodeAff = brancheFeuille.CodeAffichage;
            feuilleEdi.Donnees.Lib = brancheFeuille.Libelle;
            feuilleEdi.Donnees.NoOrdre = noOrdre;
            feuilleEdi.Donnees.EstNonImprimable = brancheFeuille.FeuilTrv.EstNonImprimable;
            feuilleEdi.Donnees.TypeFeuilleLib = brancheFeuille.FeuilTrv.TypeFeuille.GetResourceString();
            // The boolean specificity flags are sent as 1 or 0.
            feuilleEdi.Donnees.EstSpecDossier = ((brancheFeuille.EstSpecifiqueDossier == true) ? 1 : 0);
            feuilleEdi.Donnees.EstSpecExercice = ((brancheFeuille.EstSpecifiqueExo == true) ? 1 : 0);

            // Only Edition and Tableur have a type code; any other worksheet type leaves
            // TypeFeuille unset.
            switch (brancheFeuille.FeuilTrv.TypeFeuille)
            {
                case TypeFeuilTrv.Edition:
                    feuilleEdi.Donnees.TypeFeuille = "ce";
                    break;
                case TypeFeuilTrv.Tableur:
                    feuilleEdi.Donnees.TypeFeuille = "xl";
                    break;
            }

            if (paramBranche != null && paramBranche.CaracteristiquesBranche != null)
            {
                if (paramBranche.CaracteristiquesBranche.Proprietes != null)
                {
                    feuilleEdi.Donnees.ParamNiveauColla = EnumHelper.GetNumericValue<EnumNiveauCollaborateurMinimum?>(paramBranche.CaracteristiquesBranche.Proprietes.NiveauCollaborateurMinimum);
                }
                feuilleEdi.Donnees.Aide = DonnerAideBranche(paramBranche);
            }

            // A missing functional id is sent as Guid.Empty.
            feuilleEdi.Donnees.FeuilleTrvIdFonctionnel = brancheFeuille.FeuilTrv.IdFonctionnelFeuilTrv.GetValueOrDefault();

            //RG970 - RG530 - RG1476
            br.Merge(RenseignerFeuilleEdiTypeEdition(brancheFeuille, feuilleEdi, progTrvPerimetreId, cycleEdiOptimisation));

            //RG870
            var visa = DonnerVisa1BrancheEdi(brancheFeuille);
            // The visa code is always set (0 for no visa), but the date and collaborator are
            // filled only when the state counts as signed. In that case DtPoseVisa is assumed to
            // have a value.
            feuilleEdi.Donnees.Visa = ConvertirVisaEnVisaEdi(visa);
            if (visa != null && Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa.EtatVisa))
            {
                feuilleEdi.Donnees.DtVisa = visa.DtPoseVisa.Value;
                feuilleEdi.Donnees.CollaVisa = visa.UtilisateurPoseVisa;
            }

            // The supervision visa follows the same rule, filling DtSupervisa and Superviseur.
            var visaSuper1 = DonnerSuperVisaBrancheEdi(brancheFeuille);
            feuilleEdi.Donnees.FlSupervisa = ConvertirVisaEnVisaEdi(visaSuper1);
            if (visaSuper1 != null && Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visaSuper1.EtatVisa))
            {
                feuilleEdi.Donnees.DtSupervisa = visaSuper1.DtPoseVisa.Value;
                feuilleEdi.Donnees.Superviseur = visaSuper1.UtilisateurPoseVisa;
            }

            // Comments are processed last, after the edition criteria and visas are in place.
            CreerFeuilleEdiCommentaire(brancheFeuille, feuilleEdi, cycleEdiOptimisation, cycleParent);

            return br;
        }

        /// <summary>
        /// Maps a visa state to its EDI code. A null visa, NonVise and any unlisted state give 0,
        /// the same code as Vise and EnSuspens.
        /// </summary>
        private static int ConvertirVisaEnVisaEdi(ProgTrvPerioBrancheVisa visa)
        {
            if (visa != null)
            {
                switch (visa.EtatVisa)
                {
                    case EtatVisa.NonVise:
                        break;
                    case EtatVisa.Vise:
                        return 0;
                    case EtatVisa.Verifie:
                        return 1;
                    case EtatVisa.EnSuspens:
                        return 0;
                    case EtatVisa.EnAnomalie:
                        return 3;
                    case EtatVisa.NonApplicable:
                        return 5;
                    case EtatVisa.RevueSansObservation:
                        return 2;
                    case EtatVisa.VisaConsulte:
                        return 4;
                    default:
                        break;
                }
            }

            return 0;
        }

        /// <summary>
        /// Encodes specificity as 0 for a sheet not specific to the dossier, 1 when specific to the
        /// dossier but not the exercice, and 2 when specific to both. The exercice flag is ignored
        /// when the dossier flag is false.
        /// </summary>
        private static int RenseignerQuestionEdiFlRepris(ProgTrvPerioBranche brancheQuestion)
        {
            if(!brancheQuestion.EstSpecifiqueDossier)
            {
                return 0;
            }

            if (!brancheQuestion.EstSpecifiqueExo)
            {
                return 1;
            }

            return 2;
        }

        /// <summary>
        /// Adds a newline only when the existing text is non-empty and does not already end with
        /// one, then appends the added text converted from RTF. For example, null plus "B" gives
        /// "B", and "A" plus "B" gives "A", Environment.NewLine, "B".
        /// </summary>
        private static string ConcatenerCommentaire(string commentaire, string commentaireAAjouter)
        {
            if (!string.IsNullOrEmpty(commentaire) && !commentaire.EndsWith(Environment.NewLine, StringComparison.CurrentCultureIgnoreCase))
            {
                commentaire += Environment.NewLine;
            }

            commentaire += commentaireAAjouter.RTFToTextWithLineTags();

            return commentaire;
        }

        /// <summary>
        /// Picks the resolved or unresolved format resource and inserts the point type label into
        /// it, using the current culture.
        /// </summary>
        private static string DonnerMentionCommentaireEnSuspens(string libTypePointSuspens, bool estResolu)
        {
            string targetResourceString = "ComptaGenerale.ComptaGenerale.Consultations.CommentaireRevisionControl";

            if (estResolu)
            {
                return string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString(targetResourceString + ".ImpressionMentionEnSuspensResoluFmt"), libTypePointSuspens);
            }
            else
            {
                return string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString(targetResourceString + ".ImpressionMentionEnSuspensNonResoluFmt"), libTypePointSuspens);
            }
        }
    }
}
