using System;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Reporting.Windows;

using Lanlavik.Windows.Controls;

using Lanlavik.CFGIP.General.Production.Devises;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
    {
        /// <summary>
        /// Vérification de l'écriture d'un mouvement avant son intégration à la liste des mouvement à lettrer
        /// </summary>
        /// <param name="ligneMvt">La ligne de consultation conteant un mouvement à vérifier</param>
        private BusinessResult VerifierLigneMvtCandidatLettrage(LigneConsultationMvtUIView ligneMvt)
        {
            BusinessResult resultat = new BusinessResult();

            // Every later check reads this exercise, so they all run only when it loads. Otherwise
            // the load error alone is returned.
            BusinessResult<Exercice> result = ExerciceDataProvider.ChargerExercice(DossierId, ligneMvt.Ecriture.ExerciceId);
            resultat.Merge(result);

            if (result.IsSuccess)
            {
                // On effectue des vérification sur l'exercice
                BusinessResult resultat1 = ConsultationGLUIRules.VerifierEtatExerciceClosMvt(result.Value);
                resultat.Merge(resultat1);

                //Lancer l'abandon de l'action si l'écriture a une classe autre que 4,5. 
                BusinessResult resultat2 = ConsultationGLUIRules.VerifierClasseEcritureMvtLettrage(ligneMvt);
                resultat.Merge(resultat2);

                BusinessResult<CO_PrefLettrage> resultat3 = this.PreferenceLettrage;
                // When AutoriserEcritureGestCom is null, the provenance check is skipped entirely,
                // not treated as false.
                if (resultat3.IsSuccess && resultat3.Value.AutoriserEcritureGestCom != null)
                {
                    BusinessResult resultat4 = ConsultationGLUIRules.VérifierProvenanceMvtEcritureGCGI(ligneMvt, resultat3.Value.AutoriserEcritureGestCom.Value);
                    resultat.Merge(resultat4);
                }

                // The preference result is merged after the provenance check, so a failed
                // preference load is still reported even though that check was skipped.
                resultat.Merge(resultat3);

                
                BusinessResult<Periode> periode = PeriodeDataProvider.ChargerPeriodeParId(ligneMvt.Ecriture.DossierId, ligneMvt.Ecriture.PeriodeId);
                resultat.Merge(periode);
                // This tests the accumulated result, not only the period load. Any earlier failure
                // (closed exercise, wrong class, provenance) skips the situation-period check, so
                // the user sees only the earliest errors.
                if (resultat.IsSuccess && periode.Value != null)
                {
                    BusinessResult resultat5 = ConsultationGLUIRules.VerifierPeriodeHorsSituation(periode.Value);
                    resultat.Merge(resultat5);
                }

                // vérification sur la provenance ecriture et journal 'A Nouveaux'
                if (ligneMvt.Ecriture != null && ligneMvt.Ecriture.ProvenanceEcriture == ProvenanceEcriture.EcritureANouveau)
                {
                    // The journal is loaded only for 'A Nouveaux' entries. The lettering block
                    // below depends on both the provenance and the journal type being AN.
                    BusinessResult<Journal> journal = JournalDataProvider.ChargerJournal(DossierId, ligneMvt.Ecriture.ExerciceId, ligneMvt.Journal);
                    resultat.Merge(journal);

                    if (resultat.IsSuccess && journal.Value != null && journal.Value.TypeJournal == TypeJournal.AN)
                    {
                        // The previous exercise is looked up relative to the entry's exercise, not
                        // the current filter. An entry is blocked only when that previous exercise
                        // exists and is provisionally closed.
                        BusinessResult<Exercice> exercicePrecedent = ExerciceDataProvider.ObtenirExercicePrecedent(new FiltreExercice() { DossierId = this.DossierId }, result.Value.Id);
                        resultat.Merge(exercicePrecedent);

                        // If there is no previous exercise (first year of the dossier), no error
                        // is added.
                        if (resultat.IsSuccess && exercicePrecedent.Value != null && exercicePrecedent.Value.EstClosProvisoire)
                            resultat.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ConsultationGLUIRules.ObtenirResource("LettrageImpossibleSurANClosProvisoire"));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Determine si un mouvement est selectionnable en tant que mouvement à lettrer.
        /// </summary>
        /// <param name="ligneMvt">Le mouvement a évalué.</param>
        private BusinessResult VerifierSelectionMouvement(LigneConsultationMvtUIView ligneMvt)
        {
            BusinessResult resultat = new BusinessResult();

            //Mouvement pas encore lettré
            if (ligneMvt.EstSelectionLettrage == false && this.LettrageManuelUIManager.ListeMvtsSelectionnes.HasElement())
            {

                // For an unlettered line, selection is refused when an already-lettered movement
                // is in the current selection. Unlettered and lettered movements are not mixed.
                if (ligneMvt.LettrageId == null)
                {
                    BusinessResult resultat1 = ConsultationGLUIRules.VérifierSelectionMvtDejaLettre(this.LettrageManuelUIManager.EstMouvementLettreDejaSelectionne());
                    resultat.Merge(resultat1);
                }
                else if (this.LettrageManuelUIManager.EstLettrageEnModification(ligneMvt.LettrageId.Value) == false)
                {
                    BusinessResult resultat2 = ConsultationGLUIRules.VérifierSelectionMvtDejaLettre(this.LettrageManuelUIManager.AutreLettrageDejaSelectionne(ligneMvt.LettrageId.Value));
                    resultat.Merge(resultat2);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Interroge l'utilisateur pour savoir s'il a besoin de saisir un écart règlement.
        /// </summary>
        /// <remarks>
        /// S'il y a besoin d'une saisie, on appelle la saisir ecart règlement/change.
        /// </remarks>
        /// <param name="lettrageManuel">Le lettrage sur lequel il faut saisir l'écart.</param>
        /// <param name="typeEcart">Le type d'écart à saisir.</param>
        /// <param name="listeMvtALettrerView">Liste des lignes de consultation contenant les mouvements sélectionnés pour le lettrage.</param>
        /// <param name="estLettragePartiel">Pour l'écart règlement, indiquer si le lettrage est total (false) ou partiel (true) pour filtrer sur les mouvements.</param>
        private BusinessResult SaisirEcartLettrage(LettrageManuel lettrageManuel, TypeEcartLettrage typeEcart, List<LigneConsultationMvtUIView> listeMvtALettrerView, bool? estLettragePartiel)
        {
            BusinessResult resultat = new BusinessResult();

            // The gap type is set on the model before the checks, so it stays set even when the
            // checks below fail.
            lettrageManuel.TypeEcart = typeEcart;

            BusinessResult<CO_PrefLettrage> resultat1 = InstanceFor<LettragePrefDataProvider>(LettragePrefDataProvider.Description).ChargerSynthese(DossierId);
            resultat.Merge(resultat1);

            if (resultat.IsSuccess)
            {
                // The gap account must be configured for this gap type before any form is shown.
                // The account-number length is passed so the configured account can be checked
                // against the dossier format.
                BusinessResult resultatVerifExistanceCompteEcart = LettrageRules.VerifierExistenceParametrageCompteEcart(typeEcart, resultat1.Value, (int)DossierCourant.TailleNumeroCompte);
                resultat.Merge(resultatVerifExistanceCompteEcart);

                if (resultat.IsSuccess)
                {
                    BusinessResult resultatSaisieEcart = LancerSaisieEcartReglementLettrage(lettrageManuel, typeEcart, listeMvtALettrerView, estLettragePartiel);
                    resultat.Merge(resultatSaisieEcart);
                }

            }

            return resultat;
        }

        /// <summary>
        /// Lance les vérifications, constructions et affichages du formulaire de saisie de l'écart règlement ou change.
        /// </summary>
        /// <param name="lettrageManuel">Le modèle de lettrage sur lequel il faut saisir l'écart.</param>
        /// <param name="typeEcart">Le type d'écart à saisir.</param>
        /// <param name="listeMvtALettrerView">Liste des lignes de consultation contenant les mouvements sélectionnés pour le lettrage.</param>
        /// <param name="estLettragePartiel">Pour l'écart règlement, indiquer si le lettrage est total (false) ou partiel (true) pour filtrer sur les mouvements.</param>
        private BusinessResult LancerSaisieEcartReglementLettrage(LettrageManuel lettrageManuel, TypeEcartLettrage typeEcart, List<LigneConsultationMvtUIView> listeMvtALettrerView, bool? estLettragePartiel)
        {
            BusinessResult resultat = new BusinessResult();
            switch (typeEcart)
            {
                case TypeEcartLettrage.Règlement:
                    {
                        // Passing false marks this settlement gap as requested directly, not
                        // generated on behalf of an exchange gap.
                        BusinessResult resultatSaisieEcartReglement = SaisirEcartReglementLettrage(lettrageManuel, listeMvtALettrerView, false);
                        resultat.Merge(resultatSaisieEcartReglement);
                        break;
                    }
                case TypeEcartLettrage.Change:
                    // With estLettragePartiel null, a settlement gap is always entered first. With
                    // false, it is entered only if the user confirms it is needed. With true
                    // (partial lettering), no settlement gap is entered before the exchange gap.
                    if ((estLettragePartiel == null || (estLettragePartiel == false && LettrageUIRules.EstNecessaireGenererEcartReglementAvantEcartChange(listeMvtALettrerView) == System.Windows.MessageBoxResult.OK)))
                    {
                        BusinessResult resultatSaisieEcartReglement = SaisirEcartReglementLettrage(lettrageManuel, listeMvtALettrerView, true);
                        resultat.Merge(resultatSaisieEcartReglement);
                    }

                    // A settlement-gap failure stops here, so no exchange gap is entered on top of
                    // it.
                    if (resultat.IsSuccess)
                    {

                        // La vérification sur le résultat de la saisie de l'écart de règlement est très importante, notamment 
                        // dans le cas du lettrage complet. En effet, par exemple dans le cas de lettrage complet en francs,
                        // après la saisie de l'écart règlement, on peut avoir un écart en euro = 0.019€ à arrondir.
                        // on n'applique donc pas la saisie de l'écart de change si on a annulé la saisie de l'écart de réglement.
                        bool estNecessaireGenererEcartChange = lettrageManuel.ListeEcritureEcart.IsNullOrEmpty() || LettrageUIRules.EstLettrageEquilibreAvecEcritureEcartDansDeviseDeLaBase(listeMvtALettrerView, lettrageManuel.ListeEcritureEcart[0]) == false;
                        // Only the first gap entry in the list is used for the balance test. An
                        // exchange gap is entered when no gap exists, or when the lettering is
                        // still unbalanced in the base currency after that entry.
                        if (estNecessaireGenererEcartChange)
                        {
                            BusinessResult resultatSaisieEcartChange = SaisirEcartChangeLettrage(lettrageManuel, listeMvtALettrerView);
                            resultat.Merge(resultatSaisieEcartChange);
                        }

                    }
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Saisie de l'écart de règlement du lettrage
        /// </summary>
        /// <param name="lettrageManuel">Le lettrage sur lequel il faut saisir l'écart.</param>
        /// <param name="listeMvtALettrerView">Liste des lignes de consultation contenant les mouvements sélectionnés pour le lettrage.</param>
        /// <param name="estEcartReglementGenererParEcartChange">Indicateur de la génération de l'écart règlement par l'écart de change</param>
        private BusinessResult SaisirEcartReglementLettrage(LettrageManuel lettrageManuel, List<LigneConsultationMvtUIView> listeMvtALettrerView, bool estEcartReglementGenererParEcartChange)
        {
            BusinessResult resultat = new BusinessResult();

            // On récupère les critères de l'écart pour approximation.
            BusinessResult<CO_PrefLettrage> resultat1 = this.PreferenceLettrage;
            resultat.Merge(resultat1);

            if (resultat.IsSuccess && resultat1.Value != null)
            {
                decimal montantRestantALettrer;
                // montantRestantALettrer is the signed balance still to letter. Only its magnitude
                // is used below.
                ContexteSaisieEcartLettrageUI contexteSaisieEcartLettrage = LettrageUIRules.ConstruireContexteSaisieEcritureEcart(listeMvtALettrerView, TypeEcartLettrage.Règlement, CompteId, out montantRestantALettrer, estEcartReglementGenererParEcartChange, null);

                //On calcule la différence entre la solde du lettrage et l'ecart d'arrondis pour demander confirmation de l'utilisateur
                decimal montantEcartAValider = System.Math.Abs(montantRestantALettrer) - System.Math.Abs(resultat1.Value.MontantEcartReglementManuel ?? 0);

                var resultat2 = DossierDataProvider.ChargerDeviseEntrepriseCourante(this.DossierId);
                resultat.Merge(resultat2);
                // The message is built before checking the currency load. The null-conditional
                // keeps a missing currency from throwing, and the symbol is then left empty. The
                // amount shown is the tolerance, rounded to the dossier's number of decimals.
                string messageConfirmation = string.Format(CultureInfo.CurrentUICulture, ConsultationGLUIRules.ObtenirResource("LettrageEcartConfirmationMontantFmt"),
                    string.Format(CultureInfo.CurrentUICulture, "{0:" + FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, (int)DossierCourant.NombreDecimalesArrondiMontant) + "}", System.Math.Abs(resultat1.Value.MontantEcartReglementManuel ?? 0)), resultat2.Value?.Symbole);
                // Failing to load the company currency blocks the gap entry even though only the
                // message uses it.
                if (resultat.IsSuccess)
                {
                    //On vérifie l'écart obtenu. On ouvre le formulaire de saisie seulement si nécessaire.
                    if (montantEcartAValider <= 0 || DialogBox.Confirm(messageConfirmation) == System.Windows.MessageBoxResult.OK)
                    {
                        //On a besoin de connaitre l'exercice car il y a besoin d'un journal.
                        FiltreExercice filtreExercice = new FiltreExercice() { DossierId = this.DossierId };

                        // The exercise is taken from the date of the last selected entry, because
                        // the gap entry needs a journal of that exercise.
                        BusinessResult<Exercice> resultat3 = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, contexteSaisieEcartLettrage.DateDerniereEcriture);
                        resultat.Merge(resultat3);
                        if (resultat.IsSuccess)
                        {
                            contexteSaisieEcartLettrage.ExerciceId = resultat3.Value.Id;
                            //On fait appel au formulaire de saisie.
                            Ecriture ecritureReglement = UIFormProxy<SaisieEcartLettrageFormProxy>.Instance.ShowSaisieEcartLettrage(contexteSaisieEcartLettrage);
                            // A null return means the form was closed without an entry. The
                            // lettering then carries no settlement gap, which the exchange step
                            // above relies on.
                            if (ecritureReglement != null)
                            {
                                lettrageManuel.ListeEcritureEcart.Add(ecritureReglement);
                            }
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Saisie de l'écart de change du lettrage 
        /// </summary>
        /// <param name="lettrageManuel">Le lettrage sur lequel il faut saisir l'écart.</param>
        /// <param name="listeMvtALettrerView">Liste des lignes de consultation contenant les mouvements sélectionnés pour le lettrage.</param>
        private BusinessResult SaisirEcartChangeLettrage(LettrageManuel lettrageManuel, List<LigneConsultationMvtUIView> listeMvtALettrerView)
        {
            BusinessResult resultat = new BusinessResult();

            // On récupère les critères de l'écart pour approximation.
            BusinessResult<CO_PrefLettrage> resultat1 = this.PreferenceLettrage;
            resultat.Merge(resultat1);

            if (resultat.IsSuccess && resultat1.Value != null)
            {
                // The remaining amount is not needed for an exchange gap, so it is discarded.
                decimal _;
                ContexteSaisieEcartLettrageUI contexteSaisieEcartLettrage = LettrageUIRules.ConstruireContexteSaisieEcritureEcart(listeMvtALettrerView, TypeEcartLettrage.Change, CompteId, out _, null, this.LettrageManuelUIManager.EstCodeLettragePartiel);
                //On peut ajouter l'écart règlement au contexte si elle existe
                if (lettrageManuel.ListeEcritureEcart.IsNullOrEmpty() == false)
                    contexteSaisieEcartLettrage.EcritureEcart = lettrageManuel.ListeEcritureEcart[0];
                //On a besoin de connaitre l'exercice car il y a besoin d'un journal
                FiltreExercice filtreExercice = new FiltreExercice() { DossierId = this.DossierId };

                BusinessResult<Exercice> resultat2 = ExerciceDataProvider.ChargerExerciceParDate(filtreExercice, contexteSaisieEcartLettrage.DateDerniereEcriture);
                resultat.Merge(resultat2);
                if (resultat.IsSuccess)
                {
                    contexteSaisieEcartLettrage.ExerciceId = resultat2.Value.Id;

                    //On fait appel au formulaire de saisie pour en extraire l'écriture d'écart de règlement.
                    Ecriture ecriture = UIFormProxy<SaisieEcartLettrageFormProxy>.Instance.ShowSaisieEcartLettrage(contexteSaisieEcartLettrage);
                    // As with the settlement gap, a cancelled form adds nothing.
                    if (ecriture != null)
                    {
                        lettrageManuel.ListeEcritureEcart.Add(ecriture);
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Activation du lettrage manuel si nécessaire
        /// </summary>
        private void ActiverLettrageSiNecessaire()
        {
            // On vérifie si le lettrage n'est pas déjà actif.
            if (!this.LettrageManuelUIManager.EstLettrageActif)
            {
                // On active le management du lettrage et on ajoute les mvts déjà lettrés.
                this.LettrageManuelUIManager.ActiverLettrage();

                // Lines already lettered are registered only when lettering is switched on.
                // Re-running this while it is active adds nothing, so no line is registered twice.
                for (int i = 0; i < this.ListeLigneConsultation.Count; i++)
                {
                    if (this.ListeLigneConsultation[i].LettrageId != null)
                    {
                        this.LettrageManuelUIManager.AjouterLigneLettree(this.ListeLigneConsultation[i].LettrageId.Value, this.ListeLigneConsultation[i].Id);
                    }
                }
            }
        }

        #region Association compta/compte exo
        private static void AssocieDocumentCptExoCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            // The association and viewing commands share the same enabling condition.
            e.CanExecute = e.EntityView.EstPossibleManipulerDocumentCompte;
        }

        public ViewCommand AssocierDocumentCptExoCommand
        {
            get => GetValue(AssocierDocumentCptExoCommandProperty);
        }
        private static void AssocierDocumentCptExoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            if (e.EntityView.EvaluerAssocDocCptExoAutorise())
            { 

                // The second argument is passed as null, so the document is linked to the account,
                // period and exercise only.
                e.EntityView.AssocierDocument(e.EntityView.CompteId, null, e.EntityView.PeriodeId, e.EntityView.Compte.ExerciceId);
                BusinessResult<List<string>> resultDynamiqueIcon;
                // The document list is reloaded after the association so the icon reflects what is
                // now stored, even if the user cancelled.
                resultDynamiqueIcon = ServiceProviderHelper<Compta.ComptaGenerale.Common.GED.IDocumentService>.Instance.ChargerListeFichierAssocie(e.EntityView.DossierId, e.EntityView.CompteId, e.EntityView.PeriodeId, TypeAssociationDocument.Etats);
                if (e.EntityView.CheckBusinessResult(resultDynamiqueIcon))
                {
                    // The icon is shown only when at least one file is associated; a null list
                    // counts as none.
                    e.EntityView.AfficherIconeDocumentCptExoAssocie(resultDynamiqueIcon.Value != null && resultDynamiqueIcon.Value.HasElement());
                }
            }
            else
            {
                DialogBox.ShowInformation(
                ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.MsgAssociationDocNonDispo"));
            }
        }

        /// <summary>
        /// Evaluer si l'association et la visualisation sont autorisées en fonction du type du filtre
        /// </summary>
        /// <returns>true si l'association et la visualisation sont autorisées sinon false .</returns>
        private bool EvaluerAssocDocCptExoAutorise()
        {
            bool resultat = EvaluerExerciceComplet();
            // A situation period in the filter authorizes association even when the dates do not
            // cover a full exercise. The last applied filter wins over the one being edited.
            if ((this.DernierFiltreApplique != null && Lanlavik.GuidHelper.IsNullOrEmpty(this.DernierFiltreApplique.PeriodeSituationId) == false)
                   || (this.DernierFiltreApplique == null && Lanlavik.GuidHelper.IsNullOrEmpty(this.Filtres.PeriodeSituationId) == false)
            ) 
                resultat = true;
            return resultat;
        }

        /// <summary>
        /// Evaluer s'il s'agit d'un filtre sur tout l'exercice.
        /// </summary>
        /// <returns>true si le filtre est sur tout un exercice sinon false .</returns>
        private bool EvaluerExerciceComplet()
        {
            // Both dates are read with .Value. A filter without a start or end date throws here
            // instead of returning false.
            DateTime dateDeb = (this.DernierFiltreApplique != null) ? this.DernierFiltreApplique.DateDebut.Value : this.Filtres.DateDebut.Value;
            DateTime dateFin = (this.DernierFiltreApplique != null) ? this.DernierFiltreApplique.DateFin.Value : this.Filtres.DateFin.Value;
            // The exercise is found from the end date, then both bounds must match exactly.
            var resultBr = ExerciceDataProvider.ChargerExerciceParDate(this.DossierId, dateFin);

            if (this.CheckBusinessResult(resultBr) && resultBr.Value != null) 
                if (object.Equals(resultBr.Value.DtDeb, dateDeb) && object.Equals(resultBr.Value.DtFin, dateFin))
                {
                    // This flag is only ever set to true here, never reset to false when the range
                    // no longer matches.
                    this.Filtres.EstExerciceComplet = true;
                    return true;
                }
            return false;
        }
        #endregion

        #region Visualisation Association compta/compte exo 
        private static void VisualiserDocumentCptExoCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
        {
            e.CanExecute = e.EntityView.EstPossibleManipulerDocumentCompte;
        }

        public ViewCommand VisualiserDocumentCptExoCommand
        {
            get => GetValue(VisualiserDocumentCptExoCommandProperty);
        }
        private static void VisualiserDocumentCptExoCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
        {
            e.EntityView.VisualiserDocumentCptExo();
        }

        /// <summary>
        /// Lancement de l'open du document
        /// </summary>
        private void VisualiserDocumentCptExo()
        {
            // When PossedeIsarevise is set and no document icon is shown, the user is taken to
            // association instead of opening a document that does not exist.
            if (this.PossedeIsarevise && this.IconeDocAssocie == null)
                this.AssocierDocument(this.CompteId, null, this.PeriodeId, this.Compte.ExerciceId);
            else
                GEDHelper.VisualiserDocument(this.DossierId, this.CompteId, this.PeriodeId, TypeAssociationDocument.Etats, GEDModuleAppelant.Consultation, false, ObtenirCheminGEDComptaGene(this.Compte.ExerciceId));
        }
        #endregion
        public static void ImprimerDataGrid(ExtendedDataGrid dataDrid)
        {

            // The report dialog is modal and prints the grid as currently displayed.
            new ExtendedDataGridReportManager(dataDrid).ShowDialog();
        }
    }
}
