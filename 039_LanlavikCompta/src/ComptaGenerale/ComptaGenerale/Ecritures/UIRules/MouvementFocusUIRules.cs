/*
 * Decides, for each focusable column of a movement line in the entry grid, whether keyboard focus
 * should stop on it, and gives the next column to try when moving forward or backward.
 * ArreterColonne reads the entry and the movement from the focus parameters and treats a line with
 * no movement yet as not created. For most columns it stops only when the relevant rights come
 * back as Update, and it leaves the final choice to the specialised Arreter methods for the debit,
 * credit, VAT and analytic columns. The debit decision follows the account's input direction. In
 * automatic mode it can look at the whole entry, summing the supplier and charge movements when
 * the account is a bank or cash account in a treasury journal. DonnerColonneSuivante does not use
 * any of these rules and only steps through the enumeration values.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Lanlavik.Windows.Rights;
    using Lanlavik.Data;
    using Lanlavik.Rights;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
    #endregion


    /// <summary>
    /// Classe permettant la gestion du focus de la représentation mouvement dans la grille mouvement
    /// </summary>
    public class MouvementFocusUIRules : FocusUIRulesBase<SaisieEcriColonneFocalisableMouvement, MouvementFocusParam>
    {
        #region Methodes publiques

        /// <summary>
        /// Détermine si la cellule doit être arretée
        /// </summary>
        /// <param name="colonne">la colonne de la grille mouvement</param>
        /// <param name="param">les paramètres de focus colonne mouvement</param>
        /// <returns>true si la cellule doit être arretée, false si elle peut être ignorée</returns> 
        public override BusinessResult<bool> ArreterColonne(
            SaisieEcriColonneFocalisableMouvement colonne, 
            MouvementFocusParam param)
        {
            // On retourne la valeur inverse de si la colonne peut être ignorée
            BusinessResult<bool> retour = new BusinessResult<bool>();

            // Every case starts from true (stop), so each `!retour.Value` inside a case yields
            // false (skip). A column with no case, or a case whose checks pass, keeps true.
            retour.Value = true;

            // The entry-level data is read once here. Several cases dereference ecriture,
            // ecritureInfosBase and ecritureInfosSaisie without a null check, so they must be
            // present.
            IEcriture ecriture = param.RepresentationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = param.RepresentationEcriture.DonnerEcritureInfosBase();
            IEcritureInfosSaisie ecritureInfosSaisie = param.RepresentationEcriture.DonnerEcritureInfosSaisie();

            // Only mouvement is tested for null. mvtInfosBase, mvtInfosTva and mvtInfosSaisie are
            // dereferenced only in branches that run when the line is created.
            IMouvement mouvement = param.representationMvt.DonnerMouvement();
            IMvtInfosBase mvtInfosBase = param.representationMvt.DonnerMvtInfosBase();
            IMvtInfosTVA mvtInfosTva = param.representationMvt.DonnerMvtInfosTVA();
            IMvtInfosSaisie mvtInfosSaisie = param.representationMvt.DonnerMvtInfosSaisie();

            // ligneCreee gates every column whose rules need the movement's dossier or account.
            // When it is false those columns are skipped, and for debit, credit and the VAT
            // amounts the && short-circuits to false without calling the helper.
            bool ligneCreee = true;

            if (mouvement == null)
            {
                ligneCreee = false; // la ligne existe, mais elle est en commande d'ajout en insertion.
            }

            switch (colonne)
            {
                // The account label column is never a focus stop.
                case SaisieEcriColonneFocalisableMouvement.MouvementCompteLibelle:
                    retour.Value = !retour.Value;
                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementActivite:

                    // On a line that is not yet created, the analytic column is skipped without
                    // any rights being looked at.
                    if (ligneCreee)
                    {
                        // Only the first axis of the list is used. A null or empty list skips the
                        // column, and the || short-circuit keeps listeAA[0] from being read in
                        // that case.
                        List<System.Guid> listeAA = param.representationMvt.DonnerListeAxeId();
                        if (EnumerableHelper.IsNullOrEmpty(listeAA) || 
                            (RightTypeHelper.GetMoreRestritive(
                                param.saisieMvtUIRulesBase.DonnerDroitsCelluleActiviteAnalytique(
                                    mouvement.DossierId, 
                                    mvtInfosBase.ExerciceId, 
                                    mvtInfosBase.CompteId, 
                                    listeAA[0], 
                                    param.FournisseurDonneesEcriture).Value, 
                                param.SaisieEcriUIRulesBase.DonnerDroitAffichageActiviteAnalytique(
                                    mouvement.DossierId, 
                                    mvtInfosBase.ExerciceId,
                                    mvtInfosBase.CompteId, 
                                    listeAA[0], 
                                    param.RepresentationEcriture, 
                                    param.FournisseurDonneesEcriture).Value) != RightType.Update))
                        {
                            // The column is skipped when the more restrictive of the cell right
                            // and the display right for that first axis, as chosen by
                            // RightTypeHelper.GetMoreRestritive, is anything other than Update.
                            retour.Value = !retour.Value;                            
                        }
                        else
                        {
                            // With both rights at Update, ArreterActiviteAnalytique makes the
                            // final choice for the same dossier, exercise, account and first axis,
                            // and only its Value is kept.
                            retour.Value = ArreterActiviteAnalytique(
                                mouvement.DossierId,
                                mvtInfosBase.ExerciceId,
                                mvtInfosBase.CompteId,
                                listeAA[0],
                                param.FournisseurDonneesEcriture).Value;
                        }
                    }
                    else
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementLibelle:

                    // The label right depends on whether the entry is being modified, which is
                    // taken from param.etat; every other state passes false.
                    bool enModification = false;
                    if (param.etat == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.EtatEcriture.EnModification)
                    {
                        enModification = true;
                    }

                    // The label column does not depend on ligneCreee, so it can take focus on a
                    // line pending insertion when its right is Update.
                    if (param.SaisieEcriRulesBase.DonnerDroitsMouvementLibelle(param.FournisseurDonneesEcriture, param.RepresentationEcriture, enModification).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;                        
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementDebit:

                    // Debit stops only on a created line and only when ArreterMontantDebitMvt says
                    // so, which follows the account's input direction.
                    retour.Value = ligneCreee && 
                                   ArreterMontantDebitMvt(
                                   param.FournisseurDonneesEcriture, 
                                   param.RepresentationEcriture, 
                                   param.representationMvt).Value;

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementCredit:

                    // Credit is offered only while the debit amount is null. A line with a debit
                    // of 100 skips credit, while a blank debit lets focus stop on it.
                    retour.Value = ligneCreee && 
                                   ArreterSurMontantCredit(param.representationMvt);                    

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementCodeTVA:

                    if (ligneCreee)
                    {
                        // The VAT code needs two rights at Update: the entry-level code/rate
                        // right, and the movement display right for the account and entry class.
                        // Only then does ArreterCodeTVA decide, using the account number length
                        // from the parameters.
                        if (param.SaisieEcriRulesBase.DonnerDroitsCodeTVATauxTVA(param.RepresentationEcriture, param.FournisseurDonneesEcriture).Value != RightType.Update
                            || param.saisieMvtRulesBase.DonnerDroitsAffichageCodeTVA(
                                mouvement.DossierId,
                                mvtInfosBase.ExerciceId, 
                                mvtInfosBase.CompteId,
                                mvtInfosBase.ClasseEcriture, 
                                param.FournisseurDonneesEcriture).Value != RightType.Update)
                        {
                            retour.Value = !retour.Value;
                        }
                        else
                        {
                            retour.Value = ArreterCodeTVA(
                                param.FournisseurDonneesEcriture,
                                param.representationMvt, param.TailleNoCompte).Value;
                        }
                    }
                    else
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementTauxTVA:

                    if (ligneCreee)
                    {
                        // The VAT rate reuses the entry-level right of the VAT code and also
                        // checks the display right for the movement's VAT id.
                        // DonnerDroitsAffichageTauxTVA returns a RightType directly, not a
                        // BusinessResult.
                        if (param.SaisieEcriRulesBase.DonnerDroitsCodeTVATauxTVA(param.RepresentationEcriture, param.FournisseurDonneesEcriture).Value != RightType.Update
                            || param.saisieMvtUIRulesBase.DonnerDroitsAffichageTauxTVA(mvtInfosTva.TVAId) != RightType.Update)
                        {
                            retour.Value = !retour.Value;                        
                        }
                        else
                        {
                            // The rate decision combines movement data (exercise, VAT id) with
                            // entry data (dossier, invoice date, document date).
                            retour.Value = ArreterTauxTVA(
                                mvtInfosBase.ExerciceId,
                                mvtInfosTva.TVAId,
                                ecriture.DossierId, 
                                ecritureInfosSaisie.DateFacture,
                                ecritureInfosBase.DatePiece, 
                                param.FournisseurDonneesEcriture).Value;
                        }
                    }
                    else
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementTVADebit:

                    // The VAT debit goes through the column and cell rights in
                    // ArreterMontantDebitTVAMvt. That method also receives whether the VAT amount
                    // column is removed.
                    retour.Value = ligneCreee && 
                                   ArreterMontantDebitTVAMvt(
                                   param.RepresentationEcriture,
                                   param.representationMvt,
                                   param.FournisseurDonneesEcriture,
                                   param.SaisieEcriUIRulesBase,
                                   param.saisieMvtUIRulesBase,
                                   param.etat,
                                   param.EstColonneMontantTVASupprimee).Value;

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementTVACredit:

                    // The VAT credit uses param.montantDebitTVA, so that value must hold the
                    // current VAT debit amount when this column is asked about. A null amount lets
                    // credit take focus.
                    retour.Value = ligneCreee && 
                                   ArreterMontantCreditTVAMvt(
                                   param.representationMvt, 
                                   param.FournisseurDonneesEcriture,
                                   param.SaisieEcriUIRulesBase,
                                   param.saisieMvtUIRulesBase, 
                                   param.etat,
                                   param.EstColonneMontantTVASupprimee,
                                   param.montantDebitTVA).Value;

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementJour:

                    // The day column depends only on entry-level data (origin, dossier, exercise,
                    // journal) and ignores ligneCreee.
                    if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageJourMouvement(
                                ecritureInfosBase.ProvenanceEcriture, 
                                ecriture.DossierId, 
                                ecritureInfosBase.ExerciceId,
                                ecritureInfosBase.JournalId, 
                                param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementNumeroPiece:

                    // The right for the movement document number also depends on the entry state
                    // and on the display mode of the input screen.
                    if (param.SaisieEcriUIRulesBase.DonnerDroitsAffichageNoPieceMvt(
                                param.etat, 
                                param.modeAffichageSaisie, 
                                ecritureInfosBase.ProvenanceEcriture,
                                ecriture.DossierId, 
                                ecritureInfosBase.ExerciceId,
                                ecritureInfosBase.JournalId,
                                param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;      
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementDate1:
                   
                   // The extra account data columns (dates, number, quantities) all pass false as
                   // their first argument. On a line that is not created, the short-circuit skips
                   // the column before any movement field is read.
                   if (!ligneCreee ||
                       param.saisieMvtRulesBase.DonnerDroitAffichageDate(
                           false,
                           ecriture.DossierId,
                           ecritureInfosBase.ExerciceId,
                           mvtInfosBase.CompteId,
                           TypeAutreDonneeCpt.Date1,
                           mvtInfosSaisie.Date1,
                           param.FournisseurDonneesEcriture).Value != RightType.Update)
                   {
                       retour.Value = !retour.Value;
                   }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementDate2:

                    // Same rule as Date1, with the Date2 data type and value.
                    if (!ligneCreee ||
                        param.saisieMvtRulesBase.DonnerDroitAffichageDate(
                            false,
                            ecriture.DossierId,
                            ecritureInfosBase.ExerciceId,
                            mvtInfosBase.CompteId,
                            TypeAutreDonneeCpt.Date2,
                            mvtInfosSaisie.Date2,
                            param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementNumero:

                    // The number column passes the movement's Numero and no data type.
                    if (!ligneCreee ||
                        param.saisieMvtRulesBase.DonnerDroitsAffichageNumero(
                            false,
                            ecriture.DossierId,
                            ecritureInfosBase.ExerciceId,
                            mvtInfosBase.CompteId,
                            mvtInfosSaisie.Numero,
                            param.FournisseurDonneesEcriture).Value != RightType.Update)

                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementQte1:

                    // The quantity in the first alternative unit is checked the same way as the
                    // dates.
                    if (!ligneCreee ||
                        param.saisieMvtRulesBase.DonnerDroitsAffichageQte(
                            false,
                            ecriture.DossierId,
                            ecritureInfosBase.ExerciceId,
                            mvtInfosBase.CompteId,
                            TypeAutreDonneeCpt.QuantiteAutreUnite1,
                            mvtInfosSaisie.Quantite1,
                            param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementQte2:

                    // Same rule as Qte1, for the second alternative unit.
                    if (!ligneCreee ||
                        param.saisieMvtRulesBase.DonnerDroitsAffichageQte(
                            false,
                            ecriture.DossierId,
                            ecritureInfosBase.ExerciceId,
                            mvtInfosBase.CompteId,
                            TypeAutreDonneeCpt.QuantiteAutreUnite2,
                            mvtInfosSaisie.Quantite2,
                            param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementQualifiant:

                    // The qualifier right needs only the data provider, and it is checked even on
                    // a line pending insertion.
                    if (param.saisieMvtUIRulesBase.DonnerDroitsAffichageQualifiant(param.FournisseurDonneesEcriture).Value != RightType.Update)
                    {
                        retour.Value = !retour.Value;
                    }

                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementEcheance:

                    // The due date column is never a focus stop.
                    retour.Value = !retour.Value;
                    break;

                case SaisieEcriColonneFocalisableMouvement.MouvementClasse:

                    // The entry class right depends on the entry representation and on the display
                    // mode.
                    if (param.SaisieEcriUIRulesBase.DonnerDroitClasseEcritureMouvement(
                            param.RepresentationEcriture, param.modeAffichageSaisie).Value
                        != RightType.Update)
                    {
                        retour.Value = !retour.Value;                        
                    }

                    break;
            }

            // Only the Value of each rights or helper call is copied into this result; none of
            // their messages are merged here.
            return retour;
        }


        /// <summary>
        /// Retourne la colonne suivante qui doit être focalisée
        /// </summary>
        /// <param name="colonneInitiale">la colonne où l'on se trouve</param>
        /// <param name="sensInverse">si le sens est inverse ou non</param>
        /// <returns>la colonne suivante focalisable</returns>
        public override SaisieEcriColonneFocalisableMouvement? DonnerColonneSuivante(
            SaisieEcriColonneFocalisableMouvement? colonneInitiale, bool sensInverse)
        {
            SaisieEcriColonneFocalisableMouvement? retour;

            if (colonneInitiale != null)
            {
                // Arithmetic on the nullable enum steps through its underlying integer values. A
                // gap in the numbering therefore ends the walk early, because the next integer is
                // not a defined column.
                retour = sensInverse ? colonneInitiale - 1 : colonneInitiale + 1;
            }
            else
            {
                // With no current column, the walk starts at the highest enum value when going
                // backward and at the lowest when going forward.
                retour = sensInverse ?
                    (from em in
                         Enum.GetValues(typeof(SaisieEcriColonneFocalisableMouvement)).Cast<SaisieEcriColonneFocalisableMouvement>()
                     select em).Max() :
                    (from em in
                         Enum.GetValues(typeof(SaisieEcriColonneFocalisableMouvement)).Cast<SaisieEcriColonneFocalisableMouvement>()
                     select em).Min();
            }

            // si la colonne n'est pas valide, on renvoie null, la colonne est donc sans élément suivant
            if (retour != null)
            {
                // Stepping past either end gives an undefined value, which becomes null to signal
                // that there is no next column. Whether that column should stop focus is not
                // checked here.
                if (!Enum.IsDefined(typeof(SaisieEcriColonneFocalisableMouvement), retour.Value))
                {
                    retour = null;
                }
            }

            return retour;
        }

        /// <summary>
        /// Arrete ou non la colonne de credit suivant la valeur de montant debit
        /// </summary>
        /// <param name="representationMvt">Le mouvement affiché</param>
        /// <returns>True si on doit arrêter le focus sur la colonne Crédit</returns>        
        public virtual bool ArreterSurMontantCredit(IRepresentationMouvement representationMvt)
        {
            bool retour = false;

            // A debit of zero is not null, so it still skips the credit column. Only a missing
            // debit keeps credit focusable.
            if (representationMvt.DonnerMvtInfosBase().MontantDebit == null)
            {
                retour = true;
            }

            return retour;
        }

        /// <summary>
        /// Arrete ou non la colonne de debit en fonction des infos Tva
        /// </summary>
        /// <param name="representationEcriture">l'écriture</param>
        /// <param name="representationMvt">le mouvement</param>
        /// <param name="fournisseurDonneesEcriture">le fournisseur permettant l'accès aux données</param>
        /// <param name="saisieEcriRules">les droits de la saisie</param>
        /// <param name="saisieMvtRules">les droits du mouvement</param>
        /// <param name="etat">l'état de l'écriture</param>
        /// <param name="estColonneSupprimee">si la colonne est supprimée</param>
        /// <returns>True si le focus doit s'arrêter sur cette colonne False sinon.</returns>
        public virtual BusinessResult<bool> ArreterMontantDebitTVAMvt(
            IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMvt,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture,
            SaisieEcrituresUIRulesBase saisieEcriRules,
            SaisieEcrituresMvtUIRulesBase saisieMvtRules,
            Enumerations.EtatEcriture etat,
            bool estColonneSupprimee)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();

            // This is only a starting value; both branches below overwrite it.
            retour.Value = true;

            // mouvement is dereferenced without a null check, so this method must only be called
            // for a created line, as ArreterColonne ensures through ligneCreee.
            IMvtInfosTVA mvtInfosTva = representationMvt.DonnerMvtInfosTVA();
            IMouvement mouvement = representationMvt.DonnerMouvement();

            // Both the column-level right (entry state, removed VAT amount column) and the
            // cell-level right (dossier, VAT id, VAT movement type) must be Update; otherwise the
            // VAT debit is skipped.
            if (saisieEcriRules.DonnerDroitsAffichageMontantsTVAColonne(
                    etat,
                    estColonneSupprimee,
                    fournisseurDonneesEcriture).Value != RightType.Update
                || saisieMvtRules.DonnerDroitsAffichageMontantsTVACellule(
                    mouvement.DossierId,
                    mvtInfosTva.TVAId,
                    mvtInfosTva.TypeMouvementTVA,
                    fournisseurDonneesEcriture).Value != RightType.Update)
            {
                retour.Value = false;
            }
            else
            {
                // ArreterMontantDebitTVA checks the cell right a second time before applying the
                // ordinary debit rule; only its Value is kept here.
                retour.Value = ArreterMontantDebitTVA(
                    fournisseurDonneesEcriture,
                    representationEcriture,
                    representationMvt,
                    saisieMvtRules).Value;
            }

            return retour;
        }

        /// <summary>
        /// Arrete ou non la colonne de debit en fonction des infos Tva
        /// </summary>
        /// <param name="fournisseur">le fournisseur de données de saisie</param>
        /// <param name="representationEcriture">la représentation de l'écriture à saisir</param>
        /// <param name="representationMouvement">le représentation du mouvement</param>
        /// <param name="saisieMvtRules">les droits du mouvement</param>
        /// <returns>True si le focus doit s'arrêter sur cette colonne False sinon.</returns>
        public virtual BusinessResult<bool> ArreterMontantDebitTVA(
            IFournisseurDonneesSaisieEcriture fournisseur,
            IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMouvement,
            SaisieEcrituresMvtUIRulesBase saisieMvtRules)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();
            // The default is false, so a cell right other than Update, or a failed debit
            // evaluation, skips the column.
            retour.Value = false;

            IMvtInfosTVA mvtInfosTva = representationMouvement.DonnerMvtInfosTVA();
            IMouvement mouvement = representationMouvement.DonnerMouvement();

            // Because the cell right is tested here too, a direct call still skips the column when
            // that right is not Update.
            if (saisieMvtRules.DonnerDroitsAffichageMontantsTVACellule(mouvement.DossierId, mvtInfosTva.TVAId, mvtInfosTva.TypeMouvementTVA, fournisseur).Value == RightType.Update)
            {
                // The VAT debit column reuses the base debit rule on the account's input
                // direction. Its messages are merged, and its value is taken only when IsSuccess
                // is true.
                BusinessResult<bool> tempResult = ArreterMontantDebitMvt(fournisseur, representationEcriture, representationMouvement);
                retour.Merge(tempResult);

                if (tempResult.IsSuccess)
                {
                    retour.Value = tempResult.Value;
                }
            }

            return retour;
        }

        /// <summary>
        /// Arrete ou non la colonne de debit en fonction des infos Tva 
        /// </summary>
        /// <param name="fournisseur">le fournisseur de données de saisie</param>
        /// <param name="representationEcriture">la représentation de l'écriture à saisir</param>
        /// <param name="representationMvt">le représentation du mouvement</param>
        /// <returns>True si le focus doit s'arrêter sur cette colonne False sinon.</returns>
        public virtual BusinessResult<bool> ArreterMontantDebitMvt(
            IFournisseurDonneesSaisieEcriture fournisseur,
            IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMvt)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();
            // This false is replaced by true a few lines below, before any decision is made, so
            // the working default is to stop on debit.
            retour.Value = false;

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();

            // If the account cannot be loaded, or its direction matches none of the cases below,
            // the column stays a stop.
            retour.Value = true;

            // The journal is loaded even though only the automatic case uses it. Failures from
            // both lookups are merged into the result without ending the method.
            BusinessResult<Journal> brJournal = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
            retour.Merge(brJournal);

            BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(
                ecriture.DossierId,
                ecritureInfosBase.ExerciceId,
                mvtInfosBase.CompteId,
                NiveauContenuCompte.Surcharge);
            retour.Merge(brCompte);


            if (brCompte.IsSuccess && brCompte.Value != null)
            {
                // A debit-direction account always stops on debit, and a credit-direction account
                // always skips it. An account in automatic direction goes through the two-step
                // check below.
                switch (brCompte.Value.CompteParamSaisie.SensSaisieCpt)
                {
                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.SensSaisieCpt.Debit:
                        retour.Value = true;
                        break;

                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.SensSaisieCpt.Credit:
                        retour.Value = false;
                        break;

                    case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.SensSaisieCpt.Auto:

                        // ArreterMontantDebitSensAuto receives the journal result, the account id
                        // and the account number. A false result skips debit at once.
                        BusinessResult<bool> brSensAuto = ArreterMontantDebitSensAuto(
                            brJournal,
                            brCompte.Value.Id,
                            ecriture.DossierId,
                            brCompte.Value.CompteInfosBase.Compte,
                            fournisseur);
                        retour.Merge(brSensAuto);

                        // If that call fails, the value stays true and only its messages are
                        // carried.
                        if (brSensAuto.IsSuccess)
                        {
                            if (!brSensAuto.Value)
                            {
                                retour.Value = brSensAuto.Value;
                            }
                            else
                            {
                                // When the automatic rule allows debit, the treasury-journal rule
                                // can still turn it off; its value is taken only on success.
                                BusinessResult<bool> brJnlTreso = ArreterDebitMvtSensAutoJnlTreso(
                                    representationEcriture,
                                    brJournal,
                                    brCompte.Value.CompteInfosBase.Compte,
                                    fournisseur);
                                retour.Merge(brJnlTreso);

                                if (brJnlTreso.IsSuccess)
                                {
                                    retour.Value = brJnlTreso.Value;
                                }
                            }
                        }
                        break;
                }
            }

            return retour;            
        }

        /// <summary>
        /// Vérification si toutes les données nécessaires pour la recherche de l'interval 
        /// concerné sont non nulle 
        /// </summary>
        /// <param name="brCompte">le compte concerné</param>
        /// <param name="brIntervalleClient">intervalle client</param>
        /// <param name="brIntervalleProduits">intervalle produit</param>
        /// <param name="brIntervalleFournisseur">intervalle fournisseur</param>
        /// <param name="brIntervalleCharge">intervalle charge</param>
        /// <returns>true si l'on peut effectuer la recherche</returns>
        private static bool EstRechercheDansIntervallesPossible(
            BusinessResult<Compte> brCompte, 
            BusinessResult<IntervalleCompte> brIntervalleClient, 
            BusinessResult<IntervalleCompte> brIntervalleProduits,
            BusinessResult<IntervalleCompte> brIntervalleFournisseur,
            BusinessResult<IntervalleCompte> brIntervalleCharge)
        {
            // True only when the account was found and all four intervals loaded with a non-null
            // ListeIntervalle, so the caller can read their Value without further checks. A single
            // failed lookup makes the caller leave that movement out.
            return 
                brCompte.IsSuccess && brCompte.Value != null && 
                brIntervalleClient.IsSuccess && brIntervalleClient.Value != null 
                && brIntervalleClient.Value.ListeIntervalle != null &&
                brIntervalleProduits.IsSuccess && brIntervalleProduits.Value != null 
                && brIntervalleProduits.Value.ListeIntervalle != null &&
                brIntervalleFournisseur.IsSuccess && brIntervalleFournisseur.Value != null 
                && brIntervalleFournisseur.Value.ListeIntervalle != null 
                && brIntervalleCharge.IsSuccess && brIntervalleCharge.Value != null 
                && brIntervalleCharge.Value.ListeIntervalle != null;
        }

        /// <summary>
        /// Vérifie si le numero de compte est compris dans l'intervalle de banque ou de caisse
        /// </summary>
        /// <param name="numeroCompte">le compte concerné</param>
        /// <param name="brIntervalleBanque">interval de banque</param>
        /// <param name="brIntervalleCaisse">intervalle de caisse</param>
        /// <param name="brJournal">le journal concerné</param>
        /// <returns>true si c'est bon </returns> 
        private static bool EstComprisIntervalleBanqueCaisse(
            string numeroCompte,
            BusinessResult<IntervalleCompte> brIntervalleBanque,
            BusinessResult<IntervalleCompte> brIntervalleCaisse,
            BusinessResult<Journal> brJournal)
        {
            // Each branch also requires a loaded journal, so a true result lets the caller read
            // brJournal.Value. The account number matches when it lies in either the bank interval
            // or the cash interval.
            return
               (brIntervalleBanque.IsSuccess && brIntervalleBanque.Value != null 
                    && brIntervalleBanque.Value.ListeIntervalle != null 
                    && brJournal.IsSuccess && brJournal.Value != null 
                    && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalleBanque.Value)) ||
               (brIntervalleCaisse.IsSuccess && brIntervalleCaisse.Value != null 
                    && brIntervalleCaisse.Value.ListeIntervalle != null 
                    && brJournal.IsSuccess && brJournal.Value != null 
                    && IntervalleRules.EstDansIntervalle(numeroCompte, brIntervalleCaisse.Value));
        }

        /// <summary>
        /// Arrete ou non la colonne de credit en fonction des infos Tva
        /// </summary>
        /// <param name="representationMvt">le mouvement</param>
        /// <param name="fournisseurDonneesEcriture">le fournisseur de données d'écritures</param>
        /// <param name="saisieEcriRules">les droits sur les écritures</param>
        /// <param name="saisieMvtRules">les droits sur le mouvement</param>
        /// <param name="etat">l'état de l'écriture</param>
        /// <param name="estColonneSupprimee">true si la colonne est supprimée, false sinon</param>
        /// <param name="montantDebitTVA">le montant du débit de la tva</param>
        /// <returns>True si il faut arrêter sur la tva au crédit</returns>
        public virtual BusinessResult<bool> ArreterMontantCreditTVAMvt(
            IRepresentationMouvement representationMvt,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture,
            SaisieEcrituresUIRulesBase saisieEcriRules ,
            SaisieEcrituresMvtUIRulesBase saisieMvtRules,
            Enumerations.EtatEcriture etat,
            bool estColonneSupprimee,
            decimal? montantDebitTVA)
        {
            BusinessResult<bool> retour = new BusinessResult<bool>();

            // This is only a starting value; both branches below overwrite it.
            retour.Value = true;

            IMvtInfosTVA mvtInfosTva = representationMvt.DonnerMvtInfosTVA();
            // As on the debit side, mouvement must be non-null here.
            IMouvement mouvement = representationMvt.DonnerMouvement();

            // These are the same column and cell rights as for the VAT debit; any right other than
            // Update skips the credit.
            if (saisieEcriRules.DonnerDroitsAffichageMontantsTVAColonne(
                    etat,
                    estColonneSupprimee,
                    fournisseurDonneesEcriture).Value != RightType.Update
                || saisieMvtRules.DonnerDroitsAffichageMontantsTVACellule(
                    mouvement.DossierId,
                    mvtInfosTva.TVAId,
                    mvtInfosTva.TypeMouvementTVA,
                    fournisseurDonneesEcriture).Value != RightType.Update)
            {
                retour.Value = false;
            }
            else
            {
                // The six-argument overload checks the cell right again, then applies the
                // null-debit rule to montantDebitTVA.
                retour.Value = ArreterMontantCreditTVA(
                    saisieMvtRules,
                    mouvement.DossierId,
                    mvtInfosTva.TVAId,
                    mvtInfosTva.TypeMouvementTVA,
                    montantDebitTVA,
                    fournisseurDonneesEcriture);
            }

            return retour;
        }

        /// <summary>
        /// Arrete ou non la colonne de credit en fonction des infos tva
        /// </summary>
        /// <param name="montantDebitTVA">le montant du débit de la tva</param>
        /// <returns>True si il faut arrêter sur la tva au crédit</returns>
        public virtual bool ArreterMontantCreditTVA(decimal? montantDebitTVA)
        {
            // VAT credit can take focus only while no VAT debit is entered. A VAT debit of 0
            // counts as entered, so credit is skipped.
            return montantDebitTVA == null;
        }

        /// <summary>
        /// Arrete ou non la colonne de credit en fonction des infos tva
        /// </summary>        
        public virtual bool ArreterMontantCreditTVA(
            SaisieEcrituresMvtUIRulesBase saisieMvtRules,
            Guid dossierId,
            Guid? tvaId,
            TypeMouvementTVA? type,
            decimal? montantDebitTVA,
            IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            // Without the Update cell right, the credit column is skipped whatever the debit
            // amount.
            bool retour = false;
            if (saisieMvtRules.DonnerDroitsAffichageMontantsTVACellule(dossierId,
                tvaId,
                type,
                fournisseurDonneesEcriture).Value == RightType.Update)
            {
                retour = ArreterMontantCreditTVA(montantDebitTVA);
            }

            return retour;
        }

            /// <summary>
            /// Arrete ou non la colonne de debit en fonction des infos Tva
            /// </summary>
            /// <param name="brJournal"> brJournal</param>
            /// <param name="numeroCompte"> numeroCompte</param>
            /// <param name="representationEcriture"> representationEcriture</param>
            /// <param name="fournisseur">le fournisseur de données de saisie</param>
            /// <returns>True si le focus doit s'arrêter sur cette colonne False sinon.</returns>
        private static BusinessResult<bool> ArreterDebitMvtSensAutoJnlTreso(IRepresentationEcriture representationEcriture,
            BusinessResult<Journal> brJournal,
            string numeroCompte,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // ecriture is used only for its dossier, which keys every interval lookup below.
            IEcriture ecriture = representationEcriture.DonnerEcriture();

            BusinessResult<bool> retour = new BusinessResult<bool>();
            // Debit stays a stop unless three things hold: the account is in the bank or cash
            // interval, the journal is a treasury journal, and one of the summed balances below is
            // on the credit side.
            retour.Value = true;

            // The bank and cash intervals are fetched through their IntervalleRules codes. A
            // failed fetch is merged into the result but does not stop the method.
            BusinessResult<IntervalleCompte> brIntervalleBanque = fournisseur.DonnerIntervalle(ecriture.DossierId, IntervalleRules.CodeInterv_27_ComptesDeBanque);
            retour.Merge(brIntervalleBanque);

            BusinessResult<IntervalleCompte> brIntervalleCaisse = fournisseur.DonnerIntervalle(ecriture.DossierId, IntervalleRules.CodeInterv_28_ComptesDeCaisse);
            retour.Merge(brIntervalleCaisse);

            // This guard also ensures brJournal.Value is non-null before TypeJournal is read.
            if (EstComprisIntervalleBanqueCaisse(numeroCompte, brIntervalleBanque, brIntervalleCaisse, brJournal))
            {
                if ((brJournal.Value.TypeJournal == TypeJournal.Tresorerie))
                {
                    // The four intervals that classify the other movements of the entry are loaded
                    // only for treasury journals.
                    BusinessResult<IntervalleCompte> brIntervalleCharge = fournisseur.DonnerIntervalle(ecriture.DossierId, IntervalleRules.CodeInterv_7_ComptesDeCharges);
                    retour.Merge(brIntervalleCharge);

                    BusinessResult<IntervalleCompte> brIntervalleClient = fournisseur.DonnerIntervalle(ecriture.DossierId, IntervalleRules.CodeInterv_16_ComptesClients);
                    retour.Merge(brIntervalleClient);

                    BusinessResult<IntervalleCompte> brIntervalleProduits = fournisseur.DonnerIntervalle(ecriture.DossierId, IntervalleRules.CodeInterv_8_ComptesDeProduits);
                    retour.Merge(brIntervalleProduits);

                    BusinessResult<IntervalleCompte> brIntervalleFournisseur = fournisseur.DonnerIntervalle(ecriture.DossierId, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                    retour.Merge(brIntervalleFournisseur);

                    // There are two pairs of totals: one for movements in the supplier interval
                    // and one for movements in the charges interval. A movement whose account lies
                    // in both intervals adds to both pairs.
                    decimal? montantDebitMvt = 0;
                    decimal? montantCreditMvt = 0;
                    decimal? montantDebitMvtTvaNonComptabilisee = 0;
                    decimal? montantCreditMvtTvaNonComptabilisee = 0;

                    // All movements of the entry are walked, with no special handling for the line
                    // being edited.
                    foreach (IRepresentationMouvement rMvt in representationEcriture.DonnerListeMouvement())
                    {
                        IMvtInfosBase mvtInfos = rMvt.DonnerMvtInfosBase();
                        IMouvement mouvement = rMvt.DonnerMouvement();

                        // Accounts are loaded here at the Compte content level, not at the
                        // Surcharge level used for the direction check.
                        BusinessResult<Compte> brCompte = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfos.ExerciceId, mvtInfos.CompteId, NiveauContenuCompte.Compte);
                        retour.Merge(brCompte);

                        // A movement whose account or any interval failed to load is left out of
                        // the totals, and the loop carries on.
                        if (!EstRechercheDansIntervallesPossible(
                                brCompte,
                                brIntervalleClient,
                                brIntervalleProduits,
                                brIntervalleFournisseur,
                                brIntervalleCharge))
                        {
                            continue;
                        }

                        // A client or products account anywhere in the entry sets all four totals
                        // to zero and ends the loop. This discards the supplier and charge amounts
                        // summed so far, and the zero totals are then passed to DonnerTypeSolde.
                        if (IntervalleRules.EstDansIntervalle(brCompte.Value, brIntervalleClient.Value) ||
                            IntervalleRules.EstDansIntervalle(brCompte.Value, brIntervalleProduits.Value))
                        {
                            montantDebitMvt = 0;
                            montantCreditMvt = 0;
                            montantDebitMvtTvaNonComptabilisee = 0;
                            montantCreditMvtTvaNonComptabilisee = 0;

                            break;
                        }

                        if (IntervalleRules.EstDansIntervalle(brCompte.Value, brIntervalleFournisseur.Value))
                        {
                            // Null amounts count as zero in both pairs.
                            montantDebitMvt += mvtInfos.MontantDebit ?? 0;
                            montantCreditMvt += mvtInfos.MontantCredit ?? 0;
                        }

                        if (IntervalleRules.EstDansIntervalle(brCompte.Value, brIntervalleCharge.Value))
                        {
                            montantDebitMvtTvaNonComptabilisee += mvtInfos.MontantDebit ?? 0;
                            montantCreditMvtTvaNonComptabilisee += mvtInfos.MontantCredit ?? 0;
                        }
                    }

                    // Debit is passed as the third argument of DonnerTypeSolde for both pairs.
                    TypeSolde typeSoldeMvt = TypeSolde.Debit;

                    // If DonnerTypeSolde reports Credit for either pair, the debit column is
                    // skipped. For example, a single supplier movement with a credit of 120 and no
                    // debit passes totals of 0 and 120 for the supplier pair.
                    if (EcritureRules.DonnerTypeSolde(montantDebitMvt, montantCreditMvt, typeSoldeMvt) == TypeSolde.Credit ||
                        EcritureRules.DonnerTypeSolde(montantDebitMvtTvaNonComptabilisee, montantCreditMvtTvaNonComptabilisee, typeSoldeMvt) == TypeSolde.Credit)
                    {
                        retour.Value = false;
                    }
                }
            }
            // Every lookup message collected above travels with the result, whatever its value.
            return retour;
        }
        #endregion Methode
    }
}
