#region Using...
using System;
using System.Collections.Generic;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Méthodes métiers partagées pour la saisie des écritures
    /// </summary>
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        #region Controler
        #region ControlerModificationEcheanceEcritureGC
        /// <summary>
        /// Indique si l'echeance des écritures de GC peut être modifié
        /// </summary>
        /// <param name="provenance">la provenance de l'écriture</param>
        /// <returns>Un message d'erreur si la modification est impossible</returns>
        public static Lanlavik.Data.BusinessResult ControlerModificationEcheanceEcritureGC(ProvenanceEcriture provenance)
        {
            var result = new Lanlavik.Data.BusinessResult();
            if (provenance == ProvenanceEcriture.GC)
            {
                result.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcriGCModificationEcheanceImpossible");
            }

            return result;
        }

        #endregion

        #region ControlerModifEcriSituation

        /// <summary>
        /// Permet de contrôler la modification d'une écriture d'une période de situation
        /// Si l'écriture d'un journal de situation appartient à une période clôturée,
        /// la modification est refusée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="periodeId">Identifiant de la période</param>
        /// <param name="journalId">Identifiant du journal</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>L'erreur si présente</returns>
        public virtual Lanlavik.Data.BusinessResult ControlerModifEcriSituation(Guid dossierId, Guid exerciceId, Guid periodeId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult();

            // on récupère le journal
            Lanlavik.Data.BusinessResult<Journal> journalRes = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            result.Merge(journalRes);

            // on teste si c'est un journal de situation
            if (journalRes.IsSuccess && journalRes.Value != null && journalRes.Value.TypeJournal == TypeJournal.Situation)
            {
                // on récupère la période
                Lanlavik.Data.BusinessResult<Periode> perRes = fournisseur.DonnerPeriode(dossierId, exerciceId, periodeId);
                result.Merge(perRes);

                // on teste si la période est clôturée
                if (perRes.IsSuccess && perRes.Value != null && perRes.Value.EtatPeriodeId == EtatPeriode.Close)
                {
                    result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJnlSituationSansSituation, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureSituModifImpossible");
                }
            }

            return result;
        }

        #endregion
        #endregion

        #region Maj
        #region MajLibelleJournal

        /// <summary>
        /// Mettre à jour le libellé du journal d'une écriture
        /// </summary>
        /// <param name="dossierId">l'id du dossier</param>
        /// <param name="exerciceId">l'id de l'exercice</param>
        /// <param name="journalId">l'id du journal</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <returns>le résultat de la mise à jour</returns>
        public virtual Lanlavik.Data.BusinessResult<string> MajLibelleJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult<string>();
            Lanlavik.Data.BusinessResult<Journal> journalResult;
            if (!GuidHelper.IsNullOrEmpty(journalId))
            {
                journalResult = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
                result.Merge(journalResult);
                if (journalResult.Value != null)
                {
                    result.Value = journalResult.Value.Libelle;
                }
            }
            return result;
        }
        #endregion

        #region MajMontantContrepartie
        /// <summary>
        /// Mettre à jour les montants du compte de contrepartie en fonction du type de montant saisi.
        /// </summary>
        /// <param name="representation">la représentation de l'écriture à mettre à jour</param>
        /// <param name="type">le dernier type de montant saisi</param>
        public virtual void MajMontantContrepartie(IRepresentationEcriture representation, TypeMontant type)
        {
            // Only the opposite side of the counterpart amount is cleared; the side just keyed is
            // kept, so an entry never holds both a debit and a credit. Any type other than Debit
            // counts as a credit and clears the debit.
            IEcritureInfosBase ecriInfos = representation.DonnerEcritureInfosBase();

            if (type == TypeMontant.Debit)
            {
                ecriInfos.MontantCredit = null;
            }
            else
            {
                ecriInfos.MontantDebit = null;
            }
        }
        #endregion

        #region MajChangementCptContrepartieId

        /// <summary>
        /// Permet de mettre à jour le mouvement lié au changement de Compte de contrepartie
        /// </summary>
        /// <param name="representationEcriture">le représentation d'écriture sur lequel sont effectué les traitements</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <param name="appelEnInitialisationEcriture">Indique si l'appel a lieu lors de l'initialisation de l'écriture</param>
        /// <param name="contexteLibelleAuto">le contexte du libellé automatique</param>
        /// <returns>la cohérence de l'écriture</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> MajChangementCptContrepartieId(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseur,
            bool appelEnInitialisationEcriture, ContexteLibelleAuto contexteLibelleAuto)
        {
            var result = new Lanlavik.Data.BusinessResult<bool>();
            // Initialisation and a later counterpart account change pass different call contexts,
            // so the automatic label can follow different rules in each case.
            Lanlavik.Data.BusinessResult libelleAutoResult = this.InitialiserLibellePiece(representationEcriture, fournisseur, appelEnInitialisationEcriture ? ContexteAppel.ChangementJournal: ContexteAppel.ChangementCompteContrepartie);
            result.Merge(libelleAutoResult);
            if (libelleAutoResult.IsSuccess)
            {
                // The piece label is recomputed only when its initialisation succeeded; otherwise
                // the earlier errors are already merged and the label is left as it is.
                Lanlavik.Data.BusinessResult libelleAutoResult2 = this.MajChangementLibellePiece(representationEcriture, fournisseur, contexteLibelleAuto);
                result.Merge(libelleAutoResult2);
            }
            // Les montants de contrepartie sont remis à 0 si le Compte de contrepartie est vide
            MajMontantsCptContrepartie(representationEcriture);
            // On met à jour les données du mode de règlement
            Lanlavik.Data.BusinessResult modeReglResult = this.InitialiserModeReglement(representationEcriture, fournisseur);
            result.Merge(modeReglResult);
            // The currency is re-evaluated only on a real account change that has had no error so
            // far. During initialisation the returned value stays false.
            if (result.IsSuccess && !appelEnInitialisationEcriture)
            {
                Lanlavik.Data.BusinessResult<bool> changementDeviseResult = this.MajDeviseChangementCompte(representationEcriture, fournisseur);
                result.Merge(changementDeviseResult);
                // The caller's coherence flag comes only from the currency step; the label and
                // payment mode steps add errors but never set it.
                result.Value = changementDeviseResult.Value;
            }

            return result;
        }

        /// <summary>
        /// Mettre à jour les champs montants du compte de contrepartie
        /// </summary>
        /// <param name="representation">la représentation de l'écriture</param>
        private static void MajMontantsCptContrepartie(IRepresentationEcriture representation)
        {
            IEcritureInfosBase ecriInfos = representation.DonnerEcritureInfosBase();

            // A null or empty counterpart account id clears both amounts, so no amount survives
            // without an account to carry it.
            if (GuidHelper.IsNullOrEmpty(ecriInfos.CompteContrepartieId))
            {
                // suppression des montants du compte de contrepartie
                ecriInfos.MontantCredit = null;
                ecriInfos.MontantDebit = null;
            }
        }
        #endregion

        #region MajChangementCompteMvtId
        /// <summary>
        /// Met à jour le mouvement
        /// </summary>
        /// <param name="tvaId">l'Id de la TVA à mettre à jour dans la représentation du mouvement</param>
        /// <param name="representationEcriture">la représentation d'écriture</param>
        /// <param name="representationMouvement">la représentation mouvement</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <param name="estLibelleRenseigne">Indique si le libellé a déjà été renseigné pour ne pas le remettre à jour</param>
        /// <returns>BusinessResult</returns>
        public virtual Data.BusinessResult MajChangementCompteMvtId(Guid tvaId, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur, bool estLibelleRenseigne)
        {
            var result = new Lanlavik.Data.BusinessResult();

            // si un changement d'exercice/période est en cours, ne pas réinitialiser la TVA
            bool etatEnCoursChangExercice = this.EstEtatEnCours(EtatEnCoursEcriture.ChangementExercice);
            // si on recalcule la TVA pour modifier les montants TVA, ne pas réinitialiser la TVA qui peut avoir été renseignée manuellement
            bool etatEnCoursAjoutMvtAutoRecapTVA = this.EstEtatEnCours(EtatEnCoursEcriture.AjoutMvtAutoRecapTVA);
            // The VAT is cleared only when neither special state is active. A VAT recap line added
            // automatically keeps a rate the user may have keyed by hand.
            if (!etatEnCoursChangExercice && !etatEnCoursAjoutMvtAutoRecapTVA)
            {
                // on remet les inforamtions de TVA à Null pour être sûr de ne rien conserver
                representationMouvement.DonnerMvtInfosTVA().TVAId = null;
                representationMouvement.DonnerMvtInfosTVA().TauxTVA = null;
            }

            // mettre à jour la section analytique
            Lanlavik.Data.BusinessResult miseAJourCptResult = this.SaisieEcrituresMvtRulesBase.MajChangementCompteId(representationMouvement, fournisseur, estLibelleRenseigne);
            result.Merge(miseAJourCptResult);
            if (miseAJourCptResult.IsSuccess && !etatEnCoursChangExercice)
            {
                // récupérer la MEC de TVA
                Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> tvaResult = this.DonnerDroitsCodeTVATauxTVA(representationEcriture, fournisseur);
                result.Merge(tvaResult);

                // récupérer le droit d'affichage du code TVA
                Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> droitAffCodeTvaResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageCodeTVA(representationEcriture.DonnerEcriture().DossierId,
                                                                                                                                                        representationEcriture.DonnerEcritureInfosBase().ExerciceId,
                                                                                                                                                        representationMouvement.DonnerMvtInfosBase().CompteId,
                                                                                                                                                        representationMouvement.DonnerMvtInfosBase().ClasseEcriture,
                                                                                                                                                        fournisseur);
                result.Merge(droitAffCodeTvaResult);

                // Default VAT is applied only when both the entry-level right and the
                // account-level display right are Modification. ReadOnly or Invisibilite on either
                // side leaves the VAT as it is.
                if (tvaResult.IsSuccess && (tvaResult.Value == Lanlavik.Rights.RightType.Update) && droitAffCodeTvaResult.IsSuccess && (droitAffCodeTvaResult.Value == Lanlavik.Rights.RightType.Update))
                {
                    Lanlavik.Data.BusinessResult tvaComptaResult = this.InitialiserTVAMouvement(tvaId, representationEcriture, representationMouvement, fournisseur);
                    result.Merge(tvaComptaResult);
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de changer le compte renseigner sur le mouvement lors d'une modification de mouvement
        /// </summary>
        /// <param name="tvaId">l'Id de la TVA à mettre à jour dans la représentation du mouvement</param>
        /// <param name="representationEcriture">la représentation d'écriture</param>
        /// <param name="representationMouvement">la représentation mouvement</param>
        /// <param name="fournisseur">le fournisseur de données</param>
        /// <param name="estLibelleRenseigne">Indique si le libellé a déjà été renseigné pour ne pas le remettre à jour</param>
        /// <returns>Informe si le changement de compte s'est bien passé</returns> 
        public virtual Data.BusinessResult MajChangementCptMvtIdModif(Guid tvaId, IRepresentationEcriture representationEcriture,
                                                                        IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur, bool estLibelleRenseigne)
        {
            var result = new Lanlavik.Data.BusinessResult();
            IMouvement mvt = representationMouvement.DonnerMouvement();

            // controle poinage associé au mouvement / Iso 38620+ 38649
            Lanlavik.Data.BusinessResult ctrPointageDecVenTVAResult = this.SaisieEcrituresMvtRulesBase.ControlerMvtDeclarationTVA(representationEcriture.DonnerEcritureInfosBase().ProvenanceEcriture, mvt.Id, mvt.DossierId, fournisseur);
            result.Merge(ctrPointageDecVenTVAResult);
            // The checks run in a fixed order and stop at the first failure: VAT declaration, then
            // lettering, then reconciliation. The account change itself happens only if all three
            // pass.
            if (result.IsSuccess)
            {
                // contrôle existance des lettres
                Lanlavik.Data.BusinessResult ctrPointageLettreResult = this.SaisieEcrituresMvtRulesBase.ControlerMvtLettre(representationEcriture.DonnerEcriture().DossierId, representationEcriture.DonnerEcriture().Id, representationMouvement.DonnerMouvement().Id, fournisseur);
                result.Merge(ctrPointageLettreResult);
            }

            if (result.IsSuccess)
            {
                // contrôle existance des pointages
                Lanlavik.Data.BusinessResult ctrPointageResult = this.SaisieEcrituresMvtRulesBase.ControlerMvtPointe(representationEcriture.DonnerEcriture().DossierId, representationEcriture.DonnerEcriture().Id, representationMouvement.DonnerMouvement().Id, fournisseur);
                result.Merge(ctrPointageResult);
            }

            if (result.IsSuccess)
            {
                Lanlavik.Data.BusinessResult miseAJourCptResult = MajChangementCompteMvtId(tvaId, representationEcriture, representationMouvement, fournisseur, estLibelleRenseigne);
                result.Merge(miseAJourCptResult);
            }
            return result;
        }

        /// <summary>
        /// Permet d'effacer les données extracomptables suite à un changement de compte
        /// </summary>
        /// <param name="representationMvt">représentation mouvement</param>
        /// <param name="fournisseur">fournisseur de données saisie ecriture</param>         
        /// <returns>Informe si le changement de compte s'est bien passé</returns>
        public virtual Data.BusinessResult EffacerDonneesExtraComptaSuiteChangementCpt(IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult();
            // Vérifier s'il y a des données extra compta
            if (representationMvt.DonnerMvtInfosSaisie().Quantite1.HasValue)
            {
                Lanlavik.Data.BusinessResult autreDonneeResult = EffacerDonneesExtraCompta(representationMvt, TypeAutreDonneeCpt.Quantite1, fournisseur);
                result.Merge(autreDonneeResult);
            }

            if (representationMvt.DonnerMvtInfosSaisie().Quantite2.HasValue)
            {
                Lanlavik.Data.BusinessResult autreDonneeResult = EffacerDonneesExtraCompta(representationMvt, TypeAutreDonneeCpt.Quantite2, fournisseur);
                result.Merge(autreDonneeResult);
            }

            if (representationMvt.DonnerMvtInfosSaisie().Date1.HasValue)
            {
                Lanlavik.Data.BusinessResult autreDonneeResult = EffacerDonneesExtraCompta(representationMvt, TypeAutreDonneeCpt.Date1, fournisseur);
                result.Merge(autreDonneeResult);
            }

            if (representationMvt.DonnerMvtInfosSaisie().Date2.HasValue)
            {
                Lanlavik.Data.BusinessResult autreDonneeResult = EffacerDonneesExtraCompta(representationMvt, TypeAutreDonneeCpt.Date2, fournisseur);
                result.Merge(autreDonneeResult);
            }

            if (!StringHelper.IsNullOrEmpty(representationMvt.DonnerMvtInfosSaisie().Numero))
            {
                Lanlavik.Data.BusinessResult autreDonneeResult = EffacerDonneesExtraCompta(representationMvt, TypeAutreDonneeCpt.Numero, fournisseur);
                result.Merge(autreDonneeResult);
            }

            return result;
        }

        /// <summary>
        /// Permet d'effacer les données extracomptables pour chaque mouvement
        /// </summary>
        /// <param name="representationMvt">représentation mouvement</param>
        /// <param name="typeAutreDonnee">type de la donnée extra compta</param>   
        /// <param name="fournisseur">fournisseur de données saisie ecriture</param>
        /// <returns>Données extracomptables nullifiés si droits d'accès non octroyés</returns>
        protected Lanlavik.Data.BusinessResult EffacerDonneesExtraCompta(IRepresentationMouvement representationMvt, TypeAutreDonneeCpt typeAutreDonnee, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult();
            IMvtInfosBase mouvementInfos = representationMvt.DonnerMvtInfosBase();
            // This stays null for a type outside the five extra-accounting kinds. The null check
            // below then treats it as no access and the field is cleared.
            Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> rightResult = null;

            //on calcule le droit d'affichage
            switch (typeAutreDonnee)
            {
                case TypeAutreDonneeCpt.Numero:
                    rightResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageNumero(true, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, null, fournisseur);
                    break;
                case TypeAutreDonneeCpt.Date1:
                    rightResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(true, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                    break;
                case TypeAutreDonneeCpt.Date2:
                    rightResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(true, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                    break;
                case TypeAutreDonneeCpt.Quantite1:
                    rightResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(true, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                    break;
                case TypeAutreDonneeCpt.Quantite2:
                    rightResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(true, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                    break;
                default:
                    break;
            }
            result.Merge(rightResult);

            // Two levels of rights are read. If the display right is not Modification, the value
            // is cleared straight away. If display is allowed, the entry right (first argument
            // false) must also be Modification, or the value is still cleared.
            if ((rightResult != null) && rightResult.IsSuccess && (rightResult.Value == Lanlavik.Rights.RightType.Update))
            {
                //on calcule le droit de saisie
                Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> rightsResult = null;
                switch (typeAutreDonnee)
                {
                    case TypeAutreDonneeCpt.Numero:
                        rightsResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageNumero(false, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, null, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Date1:
                        rightsResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(false, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Date2:
                        rightsResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitAffichageDate(false, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Quantite1:
                        rightsResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(false, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                        break;
                    case TypeAutreDonneeCpt.Quantite2:
                        rightsResult = this.SaisieEcrituresMvtRulesBase.DonnerDroitsAffichageQte(false, representationMvt.DonnerMouvement().DossierId, mouvementInfos.ExerciceId, mouvementInfos.CompteId, typeAutreDonnee, null, fournisseur);
                        break;
                    default:
                        break;
                }
                result.Merge(rightsResult);

                //suppression des données extra-compta si l'utilisateur n'a pas l'autorisation de les modifier.
                if ((rightsResult == null) || !rightsResult.IsSuccess || (rightsResult.Value != Lanlavik.Rights.RightType.Update))
                {
                    EffacerDonneesExtraCompta(representationMvt, typeAutreDonnee);
                }
            }
            else //on efface les données extracomptables si l'utilisateur n'a pas l'autorisation d'y accéder
            {
                EffacerDonneesExtraCompta(representationMvt, typeAutreDonnee);
            }

            return result;
        }

        /// <summary>
        /// Effacer une données extra compta pour un mouvement
        /// </summary>
        /// <param name="representationMvt">représentation du mouvement</param>
        /// <param name="typeAutreDonnee">type de la donnée extra compta</param>
        private static void EffacerDonneesExtraCompta(IRepresentationMouvement representationMvt, TypeAutreDonneeCpt typeAutreDonnee)
        {
            //on efface la donnée
            switch (typeAutreDonnee)
            {
                case TypeAutreDonneeCpt.Numero:
                    representationMvt.DonnerMvtInfosSaisie().Numero = null;
                    break;
                case TypeAutreDonneeCpt.Date1:
                    representationMvt.DonnerMvtInfosSaisie().Date1 = null;
                    break;
                case TypeAutreDonneeCpt.Date2:
                    representationMvt.DonnerMvtInfosSaisie().Date2 = null;
                    break;
                case TypeAutreDonneeCpt.Quantite1:
                    representationMvt.DonnerMvtInfosSaisie().Quantite1 = null;
                    break;
                case TypeAutreDonneeCpt.Quantite2:
                    representationMvt.DonnerMvtInfosSaisie().Quantite2 = null;
                    break;
            }
        }

        #endregion

        #region MettreAJourPeriodeEcriture

        /// <summary>
        /// For situation journals only, the entry is moved to the situation period worked out as
        /// open, and so is every movement, so entry and movements never point at different periods.
        /// Other journals keep their period.
        /// </summary>
        public virtual Data.BusinessResult MettreAJourPeriodeEcriture(IRepresentationEcriture representation, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult();
            IEcritureInfosBase ecritureInfosBase = representation.DonnerEcritureInfosBase();
            // on récupère le journal de l'écriture
            Lanlavik.Data.BusinessResult<Journal> journalResult = fournisseur.DonnerJournal(representation.DonnerEcriture().DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
            result.Merge(journalResult);
            // on teste si c'est un journal de situation
            if (journalResult.IsSuccess && journalResult.Value != null && journalResult.Value.TypeJournal == TypeJournal.Situation)
            {
                // on récupère la période en cours
                Lanlavik.Data.BusinessResult<Periode> perResult = fournisseur.DonnerPeriodeSituationOuverteCalcule(representation.DonnerEcriture().DossierId, ecritureInfosBase.ExerciceId);
                result.Merge(perResult);

                // on teste si la période en cours diffère de celle de l'écriture
                if (perResult.IsSuccess && perResult.Value != null && !GuidHelper.IsNullOrEmpty(perResult.Value.Id) && !GuidHelper.IsEqual(ecritureInfosBase.PeriodeId, perResult.Value.Id))
                {
                    // met en corrélation la période du journal et celle de l'écriture
                    ecritureInfosBase.PeriodeId = perResult.Value.Id;

                    //Mise a jour de la periode sur le mouvement
                    foreach (IRepresentationMouvement representationMouvement in representation.DonnerListeMouvement())
                    {
                        representationMouvement.DonnerMvtInfosBase().PeriodeId = perResult.Value.Id;
                    }
                }
            }

            return result;
        }

        #endregion

        #region DonnerPeriode
        /// <summary>
        /// Returns the default period id for a journal. A situation journal takes the first open
        /// situation period fed in Auto mode. Any other journal takes the first period that is not
        /// a situation period. Order follows the list the data provider returns. If none matches,
        /// Value keeps its default, the empty Guid.
        /// </summary>
        public static Lanlavik.Data.BusinessResult<Guid> DonnerPeriode(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult<Guid>();

            Lanlavik.Data.BusinessResult<Journal> journalResult = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            result.Merge(journalResult);

            //on récupère la liste des périodes
            Lanlavik.Data.BusinessResult<List<Periode>> periodeResult = fournisseur.DonnerListePeriode(dossierId, exerciceId);
            result.Merge(periodeResult);

            if (journalResult.IsSuccess && journalResult.Value != null)
            {
                //on récupère la 1ere période en cours de la liste (pour les clients sans GC, les périodes sont obligatoirement en cours)
                //Dans le cas des journaux de situation, il faut uniquement la première période de situation ouverte en alimentation automatique
                if (journalResult.Value.TypeJournal == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Situation)
                {
                    // Unlike the other branch, this loop does not check periodeResult.IsSuccess or
                    // null before walking the list.
                    foreach (var periode in periodeResult.Value)
                    {
                        if ((periode.EstSituation) && (periode.EtatPeriodeId == EtatPeriode.Ouverte) && (periode.ModeAlimentationSituId.HasValue)
                            && (periode.ModeAlimentationSituId.Value == ModeAlimentationSituation.Auto))
                        {
                            result.Value = periode.Id;
                            break;
                        }
                    }
                }
                else
                {
                    if (periodeResult.IsSuccess && periodeResult.Value != null)
                    {
                        foreach (var periode in periodeResult.Value)
                        {
                            if (periode.EstSituation == false)
                            {
                                result.Value = periode.Id;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }
        #endregion

        #region InitialiserCptContrepartieCreation

        /// <summary>
        /// Permet de récupérer le compte de contrepartie automatiquement si le compte n'est pas renseigné
        /// lors de la création d'une écriture
        /// </summary>
        /// <param name="representationEcriture">représentation écriture</param>
        /// <param name="representationEcriPrecedente">représentation écriture précédente pour mémoire</param>
        /// <param name="sessionIdentique">sessionIdentique</param>
        /// <param name="fournisseurDonnees">fournisseurDonnees</param>
        /// <returns>Result</returns>
        public virtual Data.BusinessResult InitialiserCptContrepartieCreation(IRepresentationEcriture representationEcriture,
            IRepresentationEcriture representationEcriPrecedente, bool sessionIdentique, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            var result = new Lanlavik.Data.BusinessResult();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecriInfos = representationEcriture.DonnerEcritureInfosBase();

            // calcul du compte de contrepartie si besoin sur le journal
            Lanlavik.Data.BusinessResult<Guid?> cptResult = DonnerCptContrepartieSuivantJnl(ecriture.DossierId, ecriInfos.ExerciceId,
                                                                            ecriInfos.JournalId, fournisseurDonnees);
            result.Merge(cptResult);
            if (cptResult.IsSuccess)
            {
                ecriInfos.CompteContrepartieId = cptResult.Value;
            }

            // The previous entry's account is used only when it comes back non-empty. An empty
            // result leaves the journal's value in place, so the journal only acts as a fallback.
            Lanlavik.Data.BusinessResult<Guid?> cptResultEcri = DonnerCptContrepartieEcriPrec(ecriture.DossierId, ecriInfos.ExerciceId,
                                                                            ecriInfos.JournalId, ecriInfos.CompteContrepartieId,
                                                                            fournisseurDonnees,
                                                                            representationEcriPrecedente, sessionIdentique);
            // éventuellement surcharge avec le compte de contrepartie de la précédente si :
            //	- renseigné pour l'écriture
            //  - dans la même session que l'écriture précédente
            result.Merge(cptResultEcri);
            if (cptResultEcri.IsSuccess && !GuidHelper.IsNullOrEmpty(cptResultEcri.Value))
            {
                ecriInfos.CompteContrepartieId = cptResultEcri.Value;
            }

            return result;
        }
        #endregion

        #region InitialiserCptContrepartieModif
        /// <summary>
        /// Permet de récupérer le compte de contrepartie automatiquement si le compte n'est pas renseigné
        /// lors de la modification d'une écriture
        /// </summary>
        /// <param name="representationEcriture">représentation écriture</param>
        /// <param name="fournisseurDonnees">fournisseurDonnees</param>
        /// <returns>Result</returns>
        public virtual Data.BusinessResult InitialiserCptContrepartieModif(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonnees)
        {
            var result = new Lanlavik.Data.BusinessResult();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecriInfos = representationEcriture.DonnerEcritureInfosBase();

            // calcul du compte de contrepartie si besoin sur le journal
            Lanlavik.Data.BusinessResult<Guid?> cptResult = DonnerCptContrepartieSuivantJnl(ecriture.DossierId, ecriInfos.ExerciceId,
                                                                            ecriInfos.JournalId, fournisseurDonnees);
            result.Merge(cptResult);
            // On modification only the journal decides; the previous entry is never looked at.
            if (cptResult.IsSuccess)
            {
                ecriInfos.CompteContrepartieId = cptResult.Value;
            }
            return result;
        }
        #endregion

        #region DonnerDroitsCodeTVATauxTVA
        /// <summary>
        /// Permet de définir le droit d'affichage des codes TVA
        /// </summary>
        /// <param name="representation">représentation de l'écriture</param>
        /// <param name="fournisseurDonnesEcriture">fournisseur des données écriture</param>
        /// <returns>Le droit</returns>  
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType> DonnerDroitsCodeTVATauxTVA(IRepresentationEcriture representation, IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            var result = new Lanlavik.Data.BusinessResult<Lanlavik.Rights.RightType>();
            // This starts as Invisibilite and is raised only by the rules below.
            result.Value = Lanlavik.Rights.RightType.Hidden;

            //on lit les paramètres écritures
            Lanlavik.Data.BusinessResult<ParamSaisieEcritures> paramSaisieEcrituresResult = fournisseurDonnesEcriture.DonnerParamEcriture();
            result.Merge(paramSaisieEcrituresResult);
            // When VAT code display is on, the company's VAT status decides. A missing company
            // record or missing VAT block still allows entry. A company with no liability set also
            // allows it. Only a company marked NonAssujettie keeps the code hidden. A failed
            // company load leaves it hidden.
            if (paramSaisieEcrituresResult.IsSuccess && (paramSaisieEcrituresResult.Value != null) && paramSaisieEcrituresResult.Value.AffichageCodeTVA)
            {
                //on récupère les données de l'entreprise
                Lanlavik.Data.BusinessResult<DPEntreprise> dPEntrepriseResult = fournisseurDonnesEcriture.ChargerDPEntreprise(representation.DonnerEcriture().DossierId);
                result.Merge(dPEntrepriseResult);

                if (dPEntrepriseResult.IsSuccess)
                {
                    //on détermine si l'entreprise régime de la TVA est assujettie.
                    if ((dPEntrepriseResult.Value != null) && (dPEntrepriseResult.Value.TVA != null))
                    {
                        if (!dPEntrepriseResult.Value.TVA.AssujetissementId.HasValue)
                        {
                            //si pas d'assujettissement, on autorise la saisie du code TVA.
                            result.Value = Lanlavik.Rights.RightType.Update;
                        }
                        else
                        {
                            Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement typeAssuj = Lanlavik.Data.EnumHelper.GetValueOfEnum<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>(dPEntrepriseResult.Value.TVA.AssujetissementId.Value);
                            if (typeAssuj != Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement.NonAssujetti)
                            {
                                //si entreprise assujettie, on autorise la saisie du code TVA.
                                result.Value = Lanlavik.Rights.RightType.Update;
                            }
                        }
                    }
                    else
                    {
                        //si pas d'info sur le dpentreprise, on ne rend pas invisible le champ code TVA.
                        result.Value = Lanlavik.Rights.RightType.Update;
                    }
                }
            }
            else
            {
                //on autorise la saisie du code TVA tant qu'un mouvement a encore un code TVA renseigné
                foreach (var rep in representation.DonnerListeMouvement())
                {
                    if (!GuidHelper.IsNullOrEmpty(rep.DonnerMvtInfosTVA().TVAId))
                    {
                        result.Value = Lanlavik.Rights.RightType.Update;
                        break;
                    }
                }
            }

            //si la saisie de la TVA est possible, on la passe en lecture seule sur les journaux d'a-nouveau et d' Oda
            if (result.Value == Lanlavik.Rights.RightType.Update)
            {
                IEcritureInfosBase ecriInfos = representation.DonnerEcritureInfosBase();
                if (ecriInfos != null)
                {
                    Lanlavik.Data.BusinessResult<Journal> journalResult = fournisseurDonnesEcriture.DonnerJournal(representation.DonnerEcriture().DossierId, ecriInfos.ExerciceId, ecriInfos.JournalId);
                    result.Merge(journalResult);
                    if (journalResult.IsSuccess && (journalResult.Value != null) && ((journalResult.Value.ClasseEcriture == ClasseEcriture.AN) || (journalResult.Value.ClasseEcriture == ClasseEcriture.ODA)))
                    {
                        result.Value = Lanlavik.Rights.RightType.ReadOnly;
                    }
                }
            }
            return result;
        }
        #endregion

        #region InitialiserTVAMouvement
        /// <summary>
        /// Permet d'initialiser la TVA du Mouvement
        /// </summary>
        /// <param name="tvaId">l'Id de la TVA à mettre à jour dans la représentation du mouvement</param>
        /// <param name="representationEcriture">représentation écriture</param>
        /// <param name="representationMouvement">le représentation de mouvement</param>
        /// <param name="fournisseur">le fournisseur des données</param>
        /// <returns>résultat de l'opération</returns>
        public virtual Data.BusinessResult InitialiserTVAMouvement(Guid tvaId, IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            var result = new Lanlavik.Data.BusinessResult();
            // si la TVaId n'est pas renseignée, on recherche celle par défaut à appliquer
            if (!GuidHelper.IsNullOrEmpty(tvaId))
            {
                Lanlavik.Data.BusinessResult initTvaIdResult = InitialiserTVAIdMvtTVA(tvaId, representationEcriture, representationMouvement, fournisseur);
                result.Merge(initTvaIdResult);
            }
            else
            {
                // initialiser valeurs à appliquer GL-35 RG22 CC1
                Lanlavik.Data.BusinessResult initTvaIdResult = InitialiserTVAIdMvtBase(representationMouvement, fournisseur,
                    representationEcriture.DonnerEcritureInfosSaisie().DateFacture, representationEcriture.DonnerEcritureInfosBase().DatePiece);
                result.Merge(initTvaIdResult);
                Lanlavik.Data.BusinessResult tvaIdResult = InitialiserTVAIdMvtTVA(tvaId, representationEcriture, representationMouvement, fournisseur);
                result.Merge(tvaIdResult);
            }

            // mettre à jour le code TVA sur la représentation d'écriture si renseignée sur le mouvement
            if (result.IsSuccess)
            {
                Lanlavik.Data.BusinessResult tvaCodeMajResult = MajChangementTVAId(fournisseur, representationMouvement, representationEcriture);
                result.Merge(tvaCodeMajResult);
            }
            return result;
        }
        #endregion
        #endregion
    }
}
