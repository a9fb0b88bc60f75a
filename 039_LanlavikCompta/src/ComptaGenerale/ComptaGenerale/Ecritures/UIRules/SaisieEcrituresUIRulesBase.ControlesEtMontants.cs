using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {
        /// <summary>
        /// met à jour le mode réglement de chaque échéance si sa date n'a pas été modifiée par l'utilisateur
        /// </summary>
        /// <param name="ecritureUI">écriture à traiter</param>
        public virtual void MAJChangementModeReglementEcriture(EcritureUI ecritureUI)
        {
            // Nothing happens unless at least one movement has due dates.
            if (ecritureUI.ListeMouvement != null && ecritureUI.ListeMouvement.HasElement() && ecritureUI.ListeMouvement.Any(m => m.ListeEcheanceMouvement != null && m.ListeEcheanceMouvement.HasElement()))
            {
                //L’opération (débit ou crédit) doit être saisie avec l’échéance associée à l’opération si une seule échéance est saisie.
                //gestion du cas d'une liste d'échéance avec une seule échéance
                if (EstEcritureAvecUniqueEcheance(ecritureUI))
                {
                    // This is the first movement that has due dates. The predicate skips null
                    // lists only because EstEcritureAvecUniqueEcheance returned true.
                    MouvementUI mvtUI = ecritureUI.ListeMouvement.First(m => m.ListeEcheanceMouvement.HasElement());
                    foreach (var echeanceMouvement in mvtUI.ListeEcheanceMouvement)
                    {
                        echeanceMouvement.ModeReglementId = ecritureUI.ModeReglementId;
                    }
                    // The movement is looked up by Id and then replaced at its own index with the
                    // same instance. This puts the list item back in place after its due dates
                    // were changed.
                    MouvementUI oldEcheanceMouvement = ecritureUI.ListeMouvement.FirstOrDefault(m => m.Id.IsEqual(mvtUI.Id));
                    ecritureUI.ListeMouvement.Replace(ecritureUI.ListeMouvement.IndexOf(oldEcheanceMouvement), mvtUI);
                }
                else if (ConfirmationModificationModeReglementEvent != null)
                {   //Demande de confirmation de modification sur liste de modes règlement sur les échéances d'une écriture multi-échéance
                    ConfirmationEventArgs eventArgs = new ConfirmationEventArgs("ComptaGenerale.Ecritures.EcrituresErrors.DemandeModifModeReglement");
                    ConfirmationModificationModeReglementEvent(this, eventArgs);
                    if (eventArgs.Continuer)
                    {
                        foreach (var mvt in ecritureUI.ListeMouvement)
                        {
                            if (mvt.ListeEcheanceMouvement != null && mvt.ListeEcheanceMouvement.HasElement())
                            {
                                foreach (var echeanceMouvement in mvt.ListeEcheanceMouvement)
                                {
                                    // Every due date of every movement takes the entry's payment
                                    // mode, including null.
                                    echeanceMouvement.ModeReglementId = ecritureUI.ModeReglementId == null ? default(Guid?) : ecritureUI.ModeReglementId;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour initialiser un mouvement
        /// </summary>
        /// <param name="representationEcriture"></param>
        /// <param name="mvtCourant"></param>
        /// <param name="jourMvtPrecedent"></param>
        /// <param name="fournisseur"></param>
        public virtual BusinessResult InitialiserMouvement(IRepresentationEcriture representationEcriture, MouvementUI mvtCourant, int? jourMvtPrecedent, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new BusinessResult();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase infosEcr = representationEcriture.DonnerEcritureInfosBase();
            var estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(infosEcr.ProvenanceEcriture, ecriture.DossierId, infosEcr.ExerciceId, infosEcr.JournalId, fournisseur);
            result.Merge(estSaisieMensuelle);
            // Movement days are only set in monthly input. Otherwise the movement is left
            // unchanged and only the lookup result is returned.
            if (estSaisieMensuelle.IsSuccess && estSaisieMensuelle.Value)
            {
                if (mvtCourant.NoOrdre == 1) //1er nuvellement mouvement dans la saisie
                {
                    var journal = fournisseur.DonnerJournal(ecriture.DossierId, infosEcr.ExerciceId, infosEcr.JournalId);
                    result.Merge(journal);
                    // For an OD journal the first movement takes the piece's day, so DatePiece
                    // must have a value here. In every other case, including a failed journal
                    // lookup, it starts on day 1.
                    if (result.IsSuccess && journal.Value != null && journal.Value.TypeJournal == TypeJournal.OD) mvtCourant.Jour = infosEcr.DatePiece.Value.Day;
                    else mvtCourant.Jour = 1;
                }
                else mvtCourant.Jour = jourMvtPrecedent; //pour les autres mouvements on reprend le même jour que le précédent
            }
           
            return result;
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour controler la date pièce saisie
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="datePiece"></param>
        /// <param name="fournisseurDonnesEcriture"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerDatePiece(EcritureUI ecritureUI, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            var result = new BusinessResult();
            // The base check is only the monthly day check. Overrides can add their own checks to
            // this result.
            result.Merge(ControlerDatePieceMensuelle(ecritureUI, datePiece, fournisseurDonnesEcriture));
            return result;
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour controler la date pièce saisie
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="datePiece"></param>
        /// <param name="fournisseurDonnesEcriture"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerDatePieceMensuelle(EcritureUI ecritureUI, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            var result = new BusinessResult();
            var estSaisieMensuelle = this.EcritureRules.EstSaisieMensuelle(ecritureUI.ProvenanceEcriture, ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId, fournisseurDonnesEcriture);
            result.Merge(estSaisieMensuelle);
            // This check only applies to monthly input with a piece date. When the monthly lookup
            // fails, its error is returned and no day is checked.
            if (result.IsSuccess && estSaisieMensuelle.Value && datePiece.HasValue)
            {
                foreach (var mvt in ecritureUI.ListeMouvement)
                {
                    int? jourMvt = mvt.Jour;
                    // The limit is the length of the piece's month, so a day valid in one month
                    // may not be in another. For a piece dated in February 2023 this gives 28, and
                    // a movement on day 30 is rejected.
                    int jourPiece = DateTime.DaysInMonth(datePiece.Value.Year, datePiece.Value.Month);
                    if (jourMvt > jourPiece)
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.DatePieceIncompatibleJourMvt");
                        // The loop stops at the first movement out of range, so only one error is
                        // added however many movements fail.
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour controler le montant de la contrepartie en fonction de l'affichage ou non des tvas
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerMontantContrepartieSiRecapTVAAffiche(EcritureUI ecritureUI)
        {
            var result = new BusinessResult();
            // Without a VAT recap, no amount is required here.
            if (!ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
            {
                // One side is enough. The error is added only when neither debit nor credit has a
                // value, and a zero amount counts as a value.
                if(!ecritureUI.MontantDebit.HasValue)
                {
                    if(!ecritureUI.MontantCredit.HasValue)
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,"ComptaGenerale.Ecritures.EcrituresErrors.MontantContrepartieObligatoire");
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Méthode à définir dans chaque version pour controler le montant de la contrepartie
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerMontantContrepartie(EcritureUI ecritureUI)
        {
            //Contrepartie obligatoire
            var result = new BusinessResult();
            // The same rule applies without the recap condition: the counterpart needs a debit or
            // a credit.
            if (!ecritureUI.MontantDebit.HasValue)
            {
                if (!ecritureUI.MontantCredit.HasValue)
                {
                    result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte,"ComptaGenerale.Ecritures.EcrituresErrors.MontantContrepartieObligatoire");
                }
            }
            return result;
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour la mise à jour du changement montant débit crédit dans un mouvement.
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="estColonneSupprimee"></param>
        /// <param name="ecritureUI"></param>
        /// <param name="mouvementUI"></param>
        /// <param name="fournisseur"></param>
        /// <param name="typeMontant"></param>
        /// <param name="nombreDecimalesArrondi"></param>
        /// <param name="estMontantTVADejaCalcule"></param>
        /// <param name="saisieEcrituresMvtRulesBase"></param>
        /// <returns></returns>
        //
        //IMPORTANT: C'est dans cette classe car CalculMontantTVA ne marche que dans SaisieEcritures,
        //Ne pas la déplacer (aucun avantage et gros risque)
        public virtual BusinessResult MajChangementMtDebitCredit(EtatEcriture etat, bool estColonneSupprimee,
            EcritureUI ecritureUI, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur,
            TypeMontant typeMontant, short nombreDecimalesArrondi, bool estMontantTVADejaCalcule, SaisieEcrituresMvtRulesBase saisieEcrituresMvtRulesBase)
        {
            var result = new BusinessResult();

            // The declaration, lettering and pointing checks run only when the entry is being
            // modified. Each check runs only if the previous ones succeeded.
            if (etat == EtatEcriture.EnModification) //cas de la réorganisation pour les mvt type déclaration TVA
            {
                BusinessResult controleMvtDeclarationTVA =  this.SaisieEcrituresMvtUIRulesBase.ControlerMvtDeclarationTVA(ecritureUI.ProvenanceEcriture, mouvementUI, fournisseur, saisieEcrituresMvtRulesBase);
                result.Merge(controleMvtDeclarationTVA);
                if (result.IsSuccess)
                {
                    result.Merge(this.SaisieEcrituresMvtUIRulesBase.ControlerMvtLettre(ecritureUI.DossierId, ecritureUI.Id, mouvementUI.Id, fournisseur, saisieEcrituresMvtRulesBase));
                }
                if (result.IsSuccess)
                {
                    result.Merge(this.SaisieEcrituresMvtUIRulesBase.ControlerMvtPointe(ecritureUI.DossierId, ecritureUI.Id, mouvementUI.Id, fournisseur, saisieEcrituresMvtRulesBase));
                }
            }
            // The amount and due-date updates run even when the checks above have failed. The
            // caller sees the failure only through the returned result.
            this.SaisieEcrituresMvtUIRulesBase.MajMtDebitCredit(mouvementUI, typeMontant);
            // Due-date amounts are updated from the new debit/credit, so this must follow
            // MajMtDebitCredit.
            this.SaisieEcrituresMvtUIRulesBase.MAJMontantListeEcheance(mouvementUI, nombreDecimalesArrondi);


            // When the caller has already computed the VAT, it is not recomputed here, so a value
            // the caller set is kept.
            if (!estMontantTVADejaCalcule)
            {
                var calculMontantTVA = this.CalculerMtTVA(etat, estColonneSupprimee, ecritureUI, mouvementUI, fournisseur, nombreDecimalesArrondi);
                result.Merge(calculMontantTVA);
            }

            // These hooks run after the amounts and VAT are final, so overrides see the updated
            // values.
            result.Merge(this.MajSuiteChangementMontantDebitCredit(mouvementUI));
            result.Merge(MajSuiteChangementMontantTva(mouvementUI));

            return result;
        }

        /// <summary>
        /// Calcule le montant de TVA du mouvement
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="estColonneSupprimee"></param>
        /// <param name="ecritureUI"></param>
        /// <param name="mouvementUI"></param>
        /// <param name="fournisseur"></param>
        /// <param name="nombreDecimalesArrondi"></param>
        /// <returns></returns>
        public virtual BusinessResult CalculerMtTVA(EtatEcriture etat, bool estColonneSupprimee, EcritureUI ecritureUI, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur, short nombreDecimalesArrondi)
        {
            // The VAT is computed without a TTC amount. ecritureUI is not used in the base
            // version.
            return this.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, fournisseur, nombreDecimalesArrondi);
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour savoir si le recap doit s'afficher en fonction du mode affichage
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="estMvtModifie"></param>
        /// <returns></returns>
        public virtual bool EstRecapTvaAAfficherSelonModeAffichage(ModeAffichageSaisieEcriture mode, bool estMvtModifie)
        {
            // The recap is shown only for a modified movement outside the EcrituresRecapTva
            // display mode.
            return (mode != ModeAffichageSaisieEcriture.EcrituresRecapTva) & estMvtModifie;
        }

        /// <summary>
        /// Calcule le montant de tva en fonction du montant débit/crédit et du taux de tva
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="estColonneSupprimee"></param>
        /// <param name="mouvementUI"></param>
        /// <param name="fournisseur"></param>
        /// <param name="nombreDecimalesArrondi"></param>
        /// <param name="montantTTC"></param>
        /// <returns></returns>
        public virtual BusinessResult CalculerMontantTVA(EtatEcriture etat, bool estColonneSupprimee, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur, short nombreDecimalesArrondi, decimal? montantTTC)
        {
            var result = new BusinessResult<decimal?>();
            
            // With no VAT code, both VAT amounts are cleared whatever the parameters.
            if (mouvementUI.TVAId.IsNullOrEmpty())
            {
                mouvementUI.MontantTVACredit = null;
                mouvementUI.MontantTVADebit = null;
            }
            else
            {
                var paramEcr = fournisseur.DonnerParamEcriture();
                result.Merge(paramEcr);
                if (paramEcr.IsSuccess && paramEcr.Value != null && paramEcr.Value.CalculAutoTVA)
                {
                    // With automatic VAT calculation, both VAT amounts are cleared first. They
                    // stay null unless the column right is AllowToCreate and every condition below
                    // holds.
                    mouvementUI.MontantTVACredit = null;
                    mouvementUI.MontantTVADebit = null;
                    //Si colonne TVA supprimée, pas d'affichage/saisie du montant TVA
                    var droitMontantsTVA = DonnerDroitsAffichageMontantsTVAColonne(etat, estColonneSupprimee, fournisseur);
                    result.Merge(droitMontantsTVA);
                    if (result.IsSuccess && droitMontantsTVA.Value == RightType.Update && !mouvementUI.TVAId.IsNullOrEmpty())
                    {
                        // Amounts are only computed for movements of type PasDeTVA. Any other type
                        // keeps the cleared values.
                        if (mouvementUI.TypeMouvementTVA == TypeMouvementTVA.MvtHorsTVA)
                        {
                            if (mouvementUI.TauxTVA != null)
                            {
                                // A VAT code tied to reverse charge leaves the amounts cleared. A
                                // failed lookup does the same.
                                var estRathcAutoLiquid = EcritureRules.EstTVARatacheAutoLiquidation(mouvementUI.DossierId, mouvementUI.TVAId.Value, fournisseur);
                                result.Merge(estRathcAutoLiquid);
                                if (result.IsSuccess && estRathcAutoLiquid.Value == false)
                                {
                                    this.MettreAJourMontant(mouvementUI, nombreDecimalesArrondi, montantTTC);
                                }
                            }
                            else
                            {
                                // A VAT code without a rate gives a zero VAT amount rather than
                                // null.
                                this.MettreAJourMontantAZero(mouvementUI);
                            }
                        }
                    }
                }

            }
            return result;
        }

        /// <summary>
        /// Calcule le montant de tva sans montant TTC
        /// </summary>
        /// <param name="etat"></param>
        /// <param name="estColonneSupprimee"></param>
        /// <param name="mouvementUI"></param>
        /// <param name="fournisseur"></param>
        /// <param name="nombreDecimalesArrondi"></param>
        /// <returns></returns>
        public virtual BusinessResult CalculerMontantTVA(EtatEcriture etat, bool estColonneSupprimee, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur, short nombreDecimalesArrondi)
        {
            // This overload passes a null TTC amount.
            return this.CalculerMontantTVA(etat, estColonneSupprimee, mouvementUI, fournisseur, nombreDecimalesArrondi, null);
        }
        
        /// <summary>
        /// met à jour le montant de tva en fonction du montant débit/crédit et du taux de tva
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <param name="nombreDecimalesArrondi"></param>
        /// <param name="montantTTC"></param>
        internal virtual void MettreAJourMontant(MouvementUI mouvementUI, short nombreDecimalesArrondi, decimal? montantTTC = null)
        {
            int nbmax = 100;
            //MAJ du montant TVA
            if (mouvementUI.MontantDebit != null)
            {
                mouvementUI.MontantTVACredit = null;
                // The rate is a percentage. A debit of 200 at 20 gives 200 × 20 / 100 = 40,
                // rounded to nombreDecimalesArrondi decimals. The credit side is cleared so only
                // one VAT side holds a value.
                mouvementUI.MontantTVADebit = ((mouvementUI.MontantDebit * mouvementUI.TauxTVA) / nbmax).ArrondirMontant(nombreDecimalesArrondi);
            }
            // If both debit and credit are set, this block runs last, so the movement ends with
            // only a credit VAT amount.
            if (mouvementUI.MontantCredit != null)
            {
                mouvementUI.MontantTVADebit = null;
                // If TauxTVA is null, the nullable arithmetic yields a null credit VAT amount.
                mouvementUI.MontantTVACredit = ((mouvementUI.MontantCredit * mouvementUI.TauxTVA) / nbmax).ArrondirMontant(nombreDecimalesArrondi);
            }
        }

        /// <summary>
        /// Met à jour le montant TVA à zéro
        /// </summary>
        /// <param name="mouvementUI"></param>
        internal virtual void MettreAJourMontantAZero(MouvementUI mouvementUI)
        {
            // The zero goes on the side that holds the amount and the other side is cleared. As
            // above, a credit amount wins when both are set.
            if (mouvementUI.MontantDebit != null)
            {
                mouvementUI.MontantTVACredit = null;
                mouvementUI.MontantTVADebit = 0;
            }
            if (mouvementUI.MontantCredit != null)
            {
                mouvementUI.MontantTVADebit = null;
                mouvementUI.MontantTVACredit = 0;
            }
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour la mise à jour supplémentaires du montant tva
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <returns></returns>
        public virtual BusinessResult MajSuiteChangementMontantTva(MouvementUI mouvementUI)
        {
            // Empty in the base class, so it always succeeds.
            return new BusinessResult();
        }

        /// <summary>
        /// Méthode à définir dans chaque version pour la mise à jour supplémentaires du montant débit/crédit
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <returns></returns>
        public virtual BusinessResult MajSuiteChangementMontantDebitCredit(MouvementUI mouvementUI)
        {
            // Empty in the base class, so it always succeeds.
            return new BusinessResult();
        }
    }
}
