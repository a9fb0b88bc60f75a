using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.ComponentModel;
using System.Linq.Expressions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Abstract base whose members are all virtual or static, so each entry screen can override a
    /// single decision. No member keeps state between calls, so callers may invoke them in any
    /// order.
    /// </summary>
    public abstract class SaisieEcrituresMvtUIRulesBase : MouvementUIRules
    {
        /// <summary>
        /// D04-243640 - Porte le droit sur la zone libellé compte en fonction du paramétrage de la société
        /// </summary>
        public virtual BusinessResult<RightType> DonnerDroitCompteLibelle(IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            // The settings are read first. A failed call or a null value leads to Hidden rather
            // than an exception.
            BusinessResult<ParamSaisieEcritures> param = fournisseurDonnesEcriture.DonnerParamEcriture();
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            // The label zone is editable only when the settings were loaded and the flag for
            // showing the account label is set.
            if (param.IsSuccess && param.Value != null && param.Value.AfficherLibelleCompte)
            {
                result.Value = RightType.Update;
            }
            else
            {
                result.Value = RightType.Hidden;
            }
            // Merged after the value is chosen, so a provider error is still reported while the
            // cell stays hidden.
            result.Merge(param);

            return result;
        }
        public virtual BusinessResult<RightType> DonnerDroitsAffichageQualifiant(IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();

            // Hidden is the fallback. It covers a failed settings call, missing settings and
            // settings that do not grant access to the qualifier.
            result.Value = RightType.Hidden;

            BusinessResult<ParamSaisieEcritures> param = fournisseurDonnesEcriture.DonnerParamEcriture();
            result.Merge(param);
            // When access is granted the qualifier is shown but never editable through this rule.
            // The only outcomes are Hidden and ReadOnly.
            if (param.IsSuccess && param.Value != null && param.Value.AccesQualifiantMouvement)
            {
                result.Value = RightType.ReadOnly;
            }

            return result;
        }
        public virtual BusinessResult<RightType> DonnerDroitsAffichageMontantsTVACellule(Guid dossierId, Guid? tvaId, TypeMouvementTVA? type,
                                                                                         IFournisseurDonneesSaisieEcriture fournisseurDonnesEcriture)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();


            // Editable by default. A line with no VAT code, or a VAT line whose type is not
            // Principal (including a null type), keeps Update.
            result.Value = RightType.Update;
            if (!GuidHelper.IsNullOrEmpty(tvaId) && type == TypeMouvementTVA.Principal)
            {
                // For a principal VAT line, the rules check whether the VAT code is attached to
                // reverse charge (auto-liquidation).
                BusinessResult<bool> resultat = EcritureRules.EstTVARatacheAutoLiquidation(dossierId, tvaId.Value, fournisseurDonnesEcriture);
                result.Merge(resultat);
                // A principal line whose VAT code is not reverse charge becomes read-only. If the
                // lookup fails, result.IsSuccess turns false after the merge and the cell stays
                // editable.
                if (result.IsSuccess && !resultat.Value)
                {
                    result.Value = RightType.ReadOnly;
                }
            }
            return result;
        }
        public virtual BusinessResult<string> ChargerLibelleDate(Guid dossierId, Guid exerciceId, Guid compteId, TypeAutreDonneeCpt dateMvt,
                                                                   IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            // Empty label by default, so a missing account or missing extra data shows a blank
            // header instead of null.
            result.Value = string.Empty;

            BusinessResult<Compte> compte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ContenuSaisie);
            result.Merge(compte);
            // The account is loaded at the entry-content level, and the lookup runs only if it
            // carries at least one extra-accounting datum.
            if (compte.IsSuccess && compte.Value != null && compte.Value.ListeDonneeExtraCompta != null && compte.Value.ListeDonneeExtraCompta.HasElement())
            {
                CompteDonneeExtraCompta donneeExtra;
                switch (dateMvt)
                {
                    // Only Date1 and Date2 yield a label, and the first extra datum of the
                    // matching kind wins. Quantity and number kinds fall through to the empty
                    // default because ChargerLibelleQuantite and ChargerLibelleNumero serve them.
                    case TypeAutreDonneeCpt.Date1:
                        donneeExtra = compte.Value.ListeDonneeExtraCompta.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Date1);
                        if (donneeExtra != null)
                            result.Value = donneeExtra.Libelle;
                        break;
                    case TypeAutreDonneeCpt.Date2:
                        donneeExtra = compte.Value.ListeDonneeExtraCompta.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Date2);
                        if (donneeExtra != null)
                            result.Value = donneeExtra.Libelle;
                        break;
                    case TypeAutreDonneeCpt.Quantite1:
                    case TypeAutreDonneeCpt.Quantite2:
                    case TypeAutreDonneeCpt.TypeQuantite3:
                    case TypeAutreDonneeCpt.TypeQuantite4:
                    case TypeAutreDonneeCpt.TypeQuantite5:
                    case TypeAutreDonneeCpt.Numero:
                    default: break;
                }
            }

            return result;
        }

        public virtual BusinessResult<string> ChargerLibelleQuantite(Guid dossierId, Guid exerciceId, Guid compteId, TypeAutreDonneeCpt qteMvt,
                                                                   IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            // Same empty fallback as the date label, so the caller always gets a string when the
            // account or its extra data are missing.
            result.Value = string.Empty;

            BusinessResult<Compte> compte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ContenuSaisie);
            result.Merge(compte);
            if (compte.IsSuccess && compte.Value != null && compte.Value.ListeDonneeExtraCompta != null && compte.Value.ListeDonneeExtraCompta.HasElement())
            {
                // The label is picked by the private helpers below, which also filter out kinds
                // that are not quantities.
                result.Value = RecupererLibelleQuantite(compte.Value.ListeDonneeExtraCompta, qteMvt);
            }

            return result;
        }

        private static string RecupererLibelleQuantite(List<CompteDonneeExtraCompta> liste, TypeAutreDonneeCpt qteMvt)
        {
            string result;
            // Only the five quantity kinds are looked up. Asking for Date1, Date2 or Numero gives
            // an empty label instead of borrowing another column's label.
            if (qteMvt == TypeAutreDonneeCpt.Quantite1 || qteMvt == TypeAutreDonneeCpt.Quantite2 || qteMvt == TypeAutreDonneeCpt.TypeQuantite3 || qteMvt == TypeAutreDonneeCpt.TypeQuantite4 || qteMvt == TypeAutreDonneeCpt.TypeQuantite5)
            {
                result = DonnerLibelleQuantite(liste, qteMvt);
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        private static string DonnerLibelleQuantite(List<CompteDonneeExtraCompta> liste, TypeAutreDonneeCpt qte)
        {
            // The first extra datum of the requested kind is used. If the account defines none,
            // the result is an empty string, never null.
            CompteDonneeExtraCompta libelle = liste.FirstOrDefault(d => d.TypeAutreDonneeCpt == qte);
            string result;
            if (libelle != null)
            {
                result = libelle.Libelle;
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        public virtual BusinessResult<string> ChargerLibelleNumero(Guid dossierId, Guid exerciceId, Guid compteId,
                                                                   IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<string> result = new BusinessResult<string>();
            result.Value = string.Empty;

            BusinessResult<Compte> compte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ContenuSaisie);
            result.Merge(compte);
            if (compte.IsSuccess && compte.Value != null && compte.Value.ListeDonneeExtraCompta != null && compte.Value.ListeDonneeExtraCompta.HasElement())
            {
                // The number column has a single kind, Numero. Its first matching entry supplies
                // the label and otherwise the empty default remains.
                CompteDonneeExtraCompta libelle = compte.Value.ListeDonneeExtraCompta.FirstOrDefault(d => d.TypeAutreDonneeCpt == TypeAutreDonneeCpt.Numero);
                if (libelle != null)
                {
                    result.Value = libelle.Libelle;
                }
            }
            return result;
        }
        // DN EV_1 - Ajouter le taux de TVA (non saisissable)
        /// <summary>
        /// DN EV_1 - Ajouter le taux de TVA (non saisissable)
        /// </summary>
        /// <param name="codeTVA"></param>
        /// <returns></returns>
        public virtual RightType DonnerDroitsAffichageTauxTVA(Guid? codeTVA)
        {
            RightType result;
            // A line without a VAT code lets the rate be typed. Once a code is set, the rate is
            // shown read-only.
            if (GuidHelper.IsNullOrEmpty(codeTVA))
            {
                result = RightType.Update;
            }
            else
            {
                result = RightType.ReadOnly;
            }

            return result;
        }
        /// <summary>
        /// DN EV_1 - Renseigner le comportement de toutes les autres cellules en lecture seule si TVA renseignée
        /// </summary>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public virtual RightType CelluleAutreQueCompteRightType(Guid? compteId)
        {
            // Same pattern keyed on the account: with no account (null or empty Guid) the cell is
            // editable, and once one is chosen it becomes read-only.
            if (GuidHelper.IsNullOrEmpty(compteId))
            {
                return RightType.Update;
            }
            else
            {
                return RightType.ReadOnly;
            }
        }
        public virtual void MajMtDebitCredit(MouvementUI mouvementUI, TypeMontant typeMontant)
        {
            // Any value other than Credit is handled as the debit side. The amount of the named
            // side is cleared and then MajChangementMontantTVA clears the VAT amount of that same
            // side, so no VAT figure is left behind for an amount that no longer exists.
            if (typeMontant == TypeMontant.Credit)
            {
                mouvementUI.MontantCredit = null;
            }
            else
            {
                mouvementUI.MontantDebit = null;
            }
            MajChangementMontantTVA(mouvementUI, typeMontant);
        }
        //DN-218794 - BCO.2.1 - Contrôle sur ligne TVA saisie dans l'écran saisie pièces (montant TVA)

        /// <summary>
        /// Contrôle de l'incohérence entre le montant HT et le montant de la TVA saisi
        /// </summary>
        /// <param name="montantTVA"></param>
        /// <param name="montantHT"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerCoherenceMontantTVAMontantHT(decimal? montantTVA, decimal? montantHT)
        {
            BusinessResult result = new BusinessResult();
            // Magnitudes are compared, so signs do not matter. For example, VAT -30 against an
            // untaxed amount of 20 gives 30 > 20 and an error, while VAT 20 against 100 passes. A
            // missing value on either side skips the check.
            if (montantTVA.HasValue && montantHT.HasValue && System.Math.Abs(montantTVA.Value) > System.Math.Abs(montantHT.Value))
            {
                result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.MontantRecapTVASuperieurHT");
            }
            return result;
        }
        public virtual BusinessResult ControlerCoherenceMontantTVAMontantHT(decimal? montantDebit, decimal? montantCredit, decimal? tauxTVA, decimal? montantTVAProprose)
        {
            BusinessResult result = new BusinessResult();
            // This overload checks only when no VAT rate is given. With a rate, the proposed VAT
            // is not compared here.
            if (!tauxTVA.HasValue)
            {
                decimal? montant = null;
                // Debit wins when both amounts are present; credit is used only when debit is
                // empty.
                if (montantDebit.HasValue)
                {
                    montant = montantDebit;
                }
                else if (montantCredit.HasValue)
                {
                    montant = montantCredit;
                }

                // Example: debit 50 with a proposed VAT of 60 fails because 60 > 50, while a
                // proposed VAT of -10 passes because 10 <= 50.
                if (montant.HasValue && montantTVAProprose.HasValue && System.Math.Abs(montantTVAProprose.Value) > System.Math.Abs(montant.Value))
                {
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.MontantTVASuperieurHT");
                }
            }
            return result;
        }

        // DN-213328
        //DN - EV_62 - Raisons de tiers uniquement pour mouvements non généré par les déclarations TVA
        /// <summary>
        /// DN - EV_62 - Raisons de tiers uniquement pour mouvements non généré par les déclarations TVA
        /// </summary>
        /// <param name="provenanceEcritureId"></param>
        /// <param name="mouvementUI"></param>
        /// <param name="fournisseur"></param>
        /// <param name="saisieEcrituresMvtRulesBase"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerMvtDeclarationTVA(
            ProvenanceEcriture provenanceEcritureId,
            MouvementUI mouvementUI,
            IFournisseurDonneesSaisieEcriture fournisseur,
            SaisieEcrituresMvtRulesBase saisieEcrituresMvtRulesBase
            )
        {
            // Pure delegation. The movement's Id and DossierId are taken from the UI object and
            // the decision belongs to the non-UI rules instance, which must not be null.
            return saisieEcrituresMvtRulesBase.ControlerMvtDeclarationTVA(
                provenanceEcritureId,
                mouvementUI.Id,
                mouvementUI.DossierId,
                fournisseur
                );
        }

        /// <summary>
        /// DN-242022 - Controle le lettrage du mouvement, la sharedRule et entité doivent remonter les erreurs
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="ecritureId"></param>
        /// <param name="mouvementId"></param>
        /// <param name="fournisseur"></param>
        /// <param name="saisieEcrituresMvtRulesBase"></param>
        /// <returns></returns>
        public virtual BusinessResult ControlerMvtLettre(
            Guid dossierId,
            Guid ecritureId,
            Guid mouvementId,
            IFournisseurDonneesEcriture fournisseur,
            SaisieEcrituresMvtRulesBase saisieEcrituresMvtRulesBase
            )
        {
            // Delegation to the non-UI rules, which decide whether a lettered movement may be
            // changed. The arguments are passed through unchanged.
            return saisieEcrituresMvtRulesBase.ControlerMvtLettre(
                dossierId,
                ecritureId,
                mouvementId,
                fournisseur
                );
        }

        public virtual BusinessResult ControlerMvtPointe(
            Guid dossierId,
            Guid ecritureId,
            Guid mouvementId,
            IFournisseurDonneesEcriture fournisseur,
            SaisieEcrituresMvtRulesBase saisieEcrituresMvtRulesBase)
        {
            // Same delegation for pointed movements, again with the arguments unchanged.
            return saisieEcrituresMvtRulesBase.ControlerMvtPointe(
                dossierId,
                ecritureId,
                mouvementId,
                fournisseur);
        }
        /// <summary>
        /// Mettre à jour le montant de la TVA après initialisation ou changement de montant HT
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <param name="type"></param>
        public virtual void MajChangementMontantTVA(MouvementUI mouvementUI, TypeMontant type)
        {
            // Any type other than Credit clears the debit VAT amount, matching the side mapping
            // used in MajMtDebitCredit.
            if (type == TypeMontant.Credit)
            {
                mouvementUI.MontantTVACredit = null;
            }
            else
            {
                mouvementUI.MontantTVADebit = null;
            }
        }
        public virtual BusinessResult<RightType> DonnerDroitsCelluleActiviteAnalytique(Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            // Update is the fallback, including when the account cannot be loaded.
            result.Value = RightType.Update;

            // Analytic content is requested because the axis visibility check below reads it from
            // the account.
            BusinessResult<Compte> compte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId,
                                                                     NiveauContenuCompte.ContenuPrincipalEtAnalytique);
            result.Merge(compte);
            if (result.IsSuccess && compte.Value != null)
            {

                // The account must fall within the range of accounts that accept analytic
                // postings, and the axis must be visible on that account.
                BusinessResult<bool> dansIntervalleAxe = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId,
                                                                                               compteId,
                                                                                               IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique, fournisseur);
                result.Merge(dansIntervalleAxe);
                // When both conditions hold the activity cell becomes ReadOnly, otherwise it stays
                // Update.
                if (dansIntervalleAxe.IsSuccess && dansIntervalleAxe.Value && ParamSaisieAffectationRules.EstAxeVisibleSurCompte(axeId, compte.Value))
                {
                    result.Value = RightType.ReadOnly;
                }
            }

            return result;
        }

        public virtual BusinessResult<RightType> DonnerDroitCptCommentaire(Guid dossierId,
                                                                           Guid exerciceId,
                                                                           Guid compteId,
                                                                           IFournisseurDonneesSaisieEcriture fournisseur,
                                                                           IObjectProvider contexte)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType>();
            // Hidden unless a comment is found on the account itself or on its standard (étalon)
            // account.
            result.Value = RightType.Hidden;

            BusinessResult<Compte> compte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId,
                                                                     NiveauContenuCompte.ContenuSaisieEtCommentaire);
            result.Merge(compte);
            if (result.IsSuccess && compte.Value != null)
            {
                // An account's own non-empty comment wins, and the standard account is then not
                // queried.
                if ((compte.Value.CompteCommentaire != null) &&
                                (!string.IsNullOrEmpty(compte.Value.CompteCommentaire.Commentaire)))
                {
                    result.Value = RightType.ReadOnly;
                }
                else
                {
                    // The standard account is resolved using the account-number length of the
                    // current dossier, read from the context. The context must therefore hold a
                    // ContextDossierCourant.
                    BusinessResult<CompteEtalon> compteEtalon = fournisseur.DonnerCompteEtalon(compte.Value, false,
                                                                                               contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                    result.Merge(compteEtalon);
                    // A failure on either lookup keeps the cell hidden while its error is carried
                    // in the result.
                    if (result.IsSuccess && compteEtalon.Value != null)
                    {
                        if (!string.IsNullOrEmpty(compteEtalon.Value.Commentaire))
                        {
                            result.Value = RightType.ReadOnly;
                        }
                    }
                }
            }
            return result;
        }
        public virtual SolidColorBrush DonnerCouleurTVAId(TypeMouvementTVA? type)
        {
            // The colour is chosen as an enum value first and then mapped to a WPF brush, so
            // overriding either step changes the display.
            return CorrespondanceCouleurBrosseSolidColorBrush(DonnerCouleurBrosseTVAId(type));
        }

        public virtual CouleurBrosse DonnerCouleurBrosseTVAId(TypeMouvementTVA? type)
        {
            CouleurBrosse resultat;
            // Only reported (Reporte) VAT lines are blue. Principal lines, other types and a null
            // type are black, so Rouge is never produced by this method.
            if (type == TypeMouvementTVA.Reporte)
            {
                resultat = CouleurBrosse.Bleu;
            }
            else
            {
                resultat = CouleurBrosse.Noir;
            }
            return resultat;
        }
        // DN EV_3 - Pièces et écritures - Affichage des montants des mouvements
        /// <summary>
        /// DN EV_3 - Pièces et écritures - Affichage des montants des mouvements
        /// </summary>
        /// <param name="couleur"></param>
        /// <returns></returns>
        public virtual SolidColorBrush CorrespondanceCouleurBrosseSolidColorBrush(CouleurBrosse couleur)
        {
            SolidColorBrush res;
            // Red and blue come from the shared extended colours. Black is also the fallback for
            // any unknown value.
            switch (couleur)
            {
                case CouleurBrosse.Rouge:
                    res = Windows.Media.ExtendedColors.FontRed;
                    break;
                case CouleurBrosse.Bleu:
                    res = Windows.Media.ExtendedColors.FontBlue;
                    break;
                case CouleurBrosse.Noir:
                default:
                    res = Windows.Media.ExtendedColors.Black;
                    // The colour of the returned brush is set to black before it is handed back.
                    res.Color = System.Windows.Media.Colors.Black;
                    break;
            }

            return res;
        }
        public virtual bool EstColEcheanceMvtRenseignee(IRepresentationMouvement representation)
        {
            // The column counts as filled as soon as the representation returns at least one due
            // date. A null list counts as empty.
            return !EnumerableHelper.IsNullOrEmpty(representation.DonnerListeEcheance());
        }

        public static decimal CalculerMontantEcheanceMvt(decimal montantMouvement, decimal pourcentageEcheance, int nbDecimalesMontant)
        {
            // Example: a movement of 1234.56 with a 12.5 % due date gives 1234.56 × 12.5 / 100 =
            // 154.32, which is then rounded to the dossier's number of amount decimals.
            decimal montant = montantMouvement * pourcentageEcheance / 100;
            return montant.ArrondirMontant(nbDecimalesMontant);
        }

        public static void MAJTauxEcheanceMvt(IEcheanceMouvement echeance, decimal montantMouvement, int nombreDecimalMontant)
        {
            // The amount is recomputed from the rate already stored on the due date. This is used
            // when the rate is the value the user changed.
            echeance.Montant = CalculerMontantEcheanceMvt(montantMouvement, echeance.Taux, nombreDecimalMontant);
        }

        public static void MAJMontantEcheanceMvt(IEcheanceMouvement echeance, decimal montantMouvement)
        {
            // The reverse direction: the rate is derived from the amount the user typed, using the
            // movement-level rules.
            echeance.Taux = MouvementRules.CalculerTauxEcheanceMvt(montantMouvement, echeance.Montant);
        }

        public static BusinessResult ControlerEcheance(List<EcheanceMouvementUI> listeEcheance, EcheanceMouvementUI echeanceUI, decimal montantMouvement)
        {
            BusinessResult result = new BusinessResult();
            // The date check runs before the total check. Both always run, and their errors are
            // merged, so the user can see two errors at once.
            BusinessResult resc = ControlerDateEcheance(echeanceUI, echeanceUI.DateEcheance);
            result.Merge(resc);

            BusinessResult resultat = ControlerCumulMontantEcheance(listeEcheance, echeanceUI, montantMouvement);
            result.Merge(resultat);

            return result;
        }

        public static decimal CalculerCumulMontantEcheance(List<EcheanceMouvementUI> listeEcheance)
        {
            // A plain sum of the amounts. An empty list gives 0, and a null list would throw at
            // the loop.
            decimal cumulMontant = 0;
            foreach (EcheanceMouvementUI ech in listeEcheance)
            {
                cumulMontant = cumulMontant + ech.Montant;
            }
            return cumulMontant;
        }

        public static BusinessResult ControlerCumulMontantEcheance(List<EcheanceMouvementUI> listeEcheance, EcheanceMouvementUI echeanceUI, decimal montantMouvement)
        {
            BusinessResult result = new BusinessResult();
            decimal cumulMontant = 0;

            foreach (EcheanceMouvementUI ech in listeEcheance)
            {
                // The due date being edited is matched by Id and skipped, so its old amount in the
                // list is replaced by the new amount held in echeanceUI.
                if (!GuidHelper.IsEqual(ech.Id, echeanceUI.Id))
                {
                    cumulMontant = cumulMontant + ech.Montant;
                }
            }

            // Only an excess is refused. Example: movement 100, other due dates 60, edited due
            // date 50 gives 110 > 100 and an error on the Montant property. An edited amount of 30
            // gives 90, which is accepted even though the total falls short.
            if ((cumulMontant + echeanceUI.Montant) > montantMouvement)
            {
                result.AddError(() => echeanceUI.Montant, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CumulMontantEcheance");
            }
            return result;
        }

        public static BusinessResult ControlerCumulMontantListeEcheance(List<EcheanceMouvementUI> listeEcheance, decimal montantMouvement)
        {
            BusinessResult result = new BusinessResult();
            decimal cumulMontant = 0;

            foreach (EcheanceMouvementUI ech in listeEcheance)
            {
                cumulMontant = cumulMontant + ech.Montant;
            }

            // Unlike the single-line check, the whole list must match the movement amount exactly.
            // 99.99 against 100 is refused, and so is 100.01.
            if (cumulMontant != montantMouvement)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CumulMontantEcheance");
            }
            return result;
        }

        public static decimal CalculerMontantEcheance(List<EcheanceMouvementUI> liste, decimal montantMouvement, int nombreDecimalesMontant)
        {
            decimal montantEcheances = 0;
            foreach (EcheanceMouvementUI ech in liste)
            {
                montantEcheances = montantEcheances + ech.Montant;
            }
            // Gives what is left to allocate. Example: movement 100 with due dates of 40 and 35
            // leaves 25, rounded to the requested decimals. The result is negative when the list
            // already exceeds the movement.
            var montantRestant = montantMouvement - montantEcheances;
            return montantRestant.ArrondirMontant(nombreDecimalesMontant);
        }


        public static decimal CalculerTauxRestantEcheanceMvt(List<EcheanceMouvementUI> liste)
        {
            // The start is 100 %, each due date's rate is subtracted, and a null or empty list
            // leaves 100. Example: 33.33333 + 33.33333 + 33.33334 leaves 0.
            decimal res = 100;
            if (liste != null && liste.HasElement())
            {
                foreach (EcheanceMouvementUI ech in liste)
                {
                    res -= ech.Taux;
                }
            }
            // On arrondit -1E-23 en 0
            return res.ArrondirMontant(5);
        }
        // BCO-5.6.8.13 - Remplir échéancier selon code Condition de règlement

        /// <summary>
        /// BCO-5.6.8.13 - Remplir échéancier selon code Condition de règlement
        /// </summary>
        /// <param name="echUI"></param>
        /// <param name="fournisseur"></param>
        public static BusinessResult MAJChangementModeReglement(EcheanceMouvementUI echUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult result = new BusinessResult();

            // The settlement account is derived from the chosen payment mode within the due date's
            // own dossier and exercise.
            BusinessResult<Guid?> resultat = fournisseur.DonnerCompteReglementId(echUI.ModeReglementId, echUI.DossierId, echUI.ExerciceId);
            result.Merge(resultat);
            // On failure the previous settlement account stays unchanged. On success it may become
            // null if the provider returns none.
            if (resultat.IsSuccess)
            {
                echUI.CompteReglementId = resultat.Value;
            }

            return result;
        }

        public static BusinessResult ControlerDateEcheance(EcheanceMouvementUI echeanceUI, DateTime? dateEcheance)
        {
            BusinessResult result = new BusinessResult();
            // Only the date passed in is tested, not echeanceUI.DateEcheance, although the error
            // is attached to the DateEcheance property through the expression.
            if (!dateEcheance.HasValue)
            {
                result.AddError(() => echeanceUI.DateEcheance, (BusinessErrorKindsCompta.Common.DonneeObligatoire),
                                "ComptaGenerale.Ecritures.EcrituresErrors.DateEcheanceObligatoire");
            }
            return result;
        }

        public virtual void MAJMontantListeEcheance(MouvementUI mouvementUI, int nombreDecimalesMontant)
        {
            List<EcheanceMouvementUI> liste = mouvementUI.ListeEcheanceMouvement;
            // Nothing happens without due dates. Existing amounts are left as they are when the
            // movement has neither a debit nor a credit.
            if (liste != null && liste.HasElement())
            {
                decimal? montantMvt = null;
                // Debit is taken first, and credit only when debit is empty, the same priority as
                // in the VAT checks.
                if (mouvementUI.MontantDebit.HasValue)
                    montantMvt = mouvementUI.MontantDebit.Value;
                else if (mouvementUI.MontantCredit.HasValue)
                    montantMvt = mouvementUI.MontantCredit.Value;

                if (montantMvt.HasValue)
                {
                    // Each line but the last gets rate × amount, rounded. The last line receives
                    // whatever remains, so the total always equals the movement amount. Example:
                    // 100 with rates 33.33, 33.33 and 33.34 at 2 decimals gives 33.33 and 33.33,
                    // and the last line gets 100 − 66.66 = 33.34.
                    decimal mtEcheancesRestantes = montantMvt.Value;
                    foreach (EcheanceMouvementUI ech in liste)
                    {
                        // The last line is recognised by object identity with the final list
                        // element, so the list must already be in its final order before this
                        // call.
                        if (ech == liste[liste.Count - 1])
                        {
                            //DN-254362 - Comme la liste des échéances a été triée, l'échéance source ne peut être que la dernière ligne
                            ech.Montant = mtEcheancesRestantes;
                        }
                        else
                        {
                            ech.Montant =
                                (ech.Taux * montantMvt.Value / 100).ArrondirMontant(nombreDecimalesMontant);
                            mtEcheancesRestantes -= ech.Montant;
                        }
                    }
                }
            }
        }
        public static BusinessResult ControlerModificationSuppressionEcheanceRglt(EcheanceMouvementUI echeanceUI, bool estEnModif)
        {
            BusinessResult result = new BusinessResult();
            // Only due dates tied to a supplier payment by their payment number are blocked. A
            // modification and a deletion raise different error kinds and messages.
            if (EcheanceRules.EstEcheanceLieeRgltFournisseur(echeanceUI.NumeroReglement))
            {
                if (estEnModif)
                {
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurModification,
                        "ComptaGenerale.Ecritures.EcrituresErrors.ModifEcheanceRgltFournisseur");
                }
                else
                {
                    result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurSuppression,
                        "ComptaGenerale.Ecritures.EcrituresErrors.SuprEcheanceRgltFournisseur");
                }
            }
            return result;
        }

        // DN-213339
        /// <summary>
        /// DN-213339 - Consultations des mouvements de lettrage
        /// Sur les zones comptes (titre de compte et compte pour effets), les boutons contrats et emprunts doivent avoir la même logique 
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <param name="montantCredit"></param>
        /// <param name="deviseIdEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> DonnerDroitsBoutonEmpruntContrat(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit,
                                                                            string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // False by default. The three checks are tried in order, and the first one that
            // succeeds ends the search.
            result.Value = false;
            // Creating a loan needs a credit amount, while the two repayment checks below need the
            // credit to be empty. For a given line, only one of these two families can ever return
            // true.
            BusinessResult<bool> estAppelPossible = EstCreationEmpruntPossible(dossierId, exerciceId, compteId, montantCredit, deviseIdEcriture, fournisseur);
            result.Merge(estAppelPossible);
            if (result.IsSuccess && estAppelPossible.Value)
            {
                result.Value = true;
            }
            else
            {
                // The automatic loan-repayment range is passed explicitly.
                // EstRemboursementEmpruntPossible takes the range as a parameter so that other
                // callers can check a different one.
                BusinessResult<bool> appelPossibleREA = EstRemboursementEmpruntPossible(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_97_CptesRembtEmpruntAuto, 
                                                                                        montantCredit, deviseIdEcriture, fournisseur);
                result.Merge(appelPossibleREA);
                // Once an earlier merge has failed, result.IsSuccess stays false, so the later
                // checks still run and report errors but can no longer set true.
                if (result.IsSuccess && appelPossibleREA.Value)
                {
                    result.Value = true;
                }
                else
                {
                    BusinessResult<bool> appelPossibleREC = EstRemboursementContratPossible(dossierId, exerciceId, compteId, montantCredit,
                        deviseIdEcriture, fournisseur);
                    result.Merge(appelPossibleREC);
                    if (result.IsSuccess && appelPossibleREC.Value)
                    {
                        result.Value = true;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// DN-213339 - Consultations des mouvements de lettrage
        /// Sur les zones comptes (titre de compte et compte pour effets), les boutons contrats et emprunts doivent avoir la même logique 
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <param name="montantCredit"></param>
        /// <param name="deviseIdEcriture"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<bool> EstCreationEmpruntPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit,
                                                                       string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Without a credit amount the result stays at its default value and no settings or
            // ranges are read.
            if (montantCredit.HasValue)
            {
                // Loan screens must be enabled in the entry settings and the user must hold the
                // loans right. Otherwise nothing else is checked.
                BusinessResult<bool> autorisationEmprunt = EstEmpruntPropose(fournisseur);
                result.Merge(autorisationEmprunt);
                if (result.IsSuccess && autorisationEmprunt.Value)
                {

                    // The account must be in the range of accounts that trigger automatic loan
                    // creation during entry.
                    BusinessResult<bool> resultat = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId,
                        IntervalleRules.CodeInterv_65_CptesEmpruntsCreatAutoSai, fournisseur);
                    result.Merge(resultat);
                    if (resultat.IsSuccess)
                    {
                        result.Value = resultat.Value;

                        // An account in range is then accepted only if the entry's currency is the
                        // dossier's base currency. Foreign-currency entries get false.
                        if (resultat.Value)
                        {
                            BusinessResult<string> deviseBase = fournisseur.DonnerDeviseBase();
                            result.Merge(deviseBase);
                            if (deviseBase.IsSuccess && !DevisesRules.EstDeviseBase(deviseBase.Value, deviseIdEcriture))
                            {
                                result.Value = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        public virtual BusinessResult<bool> EstRemboursementEmpruntPossible(Guid dossierId, Guid exerciceId, Guid compteId, short codeIntervalle, decimal? montantCredit,
                                                                            string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // The opposite precondition to loan creation: repayment is offered only when the line
            // has no credit amount.
            if (!(montantCredit.HasValue))
            {
                BusinessResult<bool> autorisationEmprunt = EstEmpruntPropose(fournisseur);
                result.Merge(autorisationEmprunt);
                if (result.IsSuccess && autorisationEmprunt.Value)
                {

                    // The range to test is whatever code the caller supplies, for example the
                    // automatic-repayment range used by DonnerDroitsBoutonEmpruntContrat.
                    BusinessResult<bool> resultat = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId,
                        codeIntervalle, fournisseur);
                    result.Merge(resultat);
                    if (resultat.IsSuccess)
                    {
                        result.Value = resultat.Value;

                        // Same base-currency restriction as for loan creation.
                        if (resultat.Value)
                        {
                            BusinessResult<string> deviseBase = fournisseur.DonnerDeviseBase();
                            result.Merge(deviseBase);
                            if (deviseBase.IsSuccess && !DevisesRules.EstDeviseBase(deviseBase.Value, deviseIdEcriture))
                            {
                                result.Value = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        private static BusinessResult<bool> EstEmpruntPropose(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            // False unless both the entry setting for automatic loan calls and the loans module
            // right are present. A missing settings object also gives false.
            result.Value = false;
            BusinessResult<ParamSaisieEcritures> paramSaisieEcritures = fournisseur.DonnerParamEcriture();
            result.Merge(paramSaisieEcritures);

            // Both the setting and the user right must hold. The right is checked only after the
            // settings were read successfully.
            if (paramSaisieEcritures.IsSuccess && paramSaisieEcritures.Value != null && paramSaisieEcritures.Value.AppelAutoSaisieEmprunt
                                && Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsEtiquette))
            {
                result.Value = true;
            }

            return result;
        }

        public virtual BusinessResult<bool> EstRemboursementContratPossible(Guid dossierId, Guid exerciceId, Guid compteId, decimal? montantCredit,
                                                                            string deviseIdEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Contract repayment also requires an empty credit amount, like loan repayment.
            if (!(montantCredit.HasValue))
            {
                BusinessResult<bool> autorisationContrat = EstContratPropose(fournisseur);
                result.Merge(autorisationContrat);
                if (result.IsSuccess && autorisationContrat.Value)
                {

                    // The account must be in the range of loan accounts used for leasing
                    // (crédit-bail).
                    BusinessResult<bool> resultat = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId,
                        IntervalleRules.CodeInterv_47_CptesEmpruntPourCreditBail, fournisseur);
                    result.Merge(resultat);
                    if (resultat.IsSuccess)
                    {
                        result.Value = resultat.Value;

                        // Accounts in range are again restricted to the dossier's base currency.
                        if (resultat.Value)
                        {
                            BusinessResult<string> deviseBase = fournisseur.DonnerDeviseBase();
                            result.Merge(deviseBase);
                            if (deviseBase.IsSuccess && !DevisesRules.EstDeviseBase(deviseBase.Value, deviseIdEcriture))
                            {
                                result.Value = false;
                            }
                        }
                    }
                }
            }
            return result;
        }

        private static BusinessResult<bool> EstContratPropose(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            // Mirrors EstEmpruntPropose, using the contract setting and the contracts module right
            // instead.
            result.Value = false;
            BusinessResult<ParamSaisieEcritures> paramSaisieEcritures = fournisseur.DonnerParamEcriture();
            result.Merge(paramSaisieEcritures);

            if (result.IsSuccess && paramSaisieEcritures.Value != null && paramSaisieEcritures.Value.AppelAutoSaisieContrat
                                && Transverses.Droits.ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Modules.Contrats.ContratsEtiquette))
            {
                result.Value = true;
            }

            return result;
        }

        public virtual BusinessResult<ParamRgltLettrage> InitialiserParamRgltLettrage(
            IRepresentationMouvement representationMvtUI,
            List<MvtInfosLettrage> listeMvtInfosLettrage,
            IFournisseurDonneesSaisieEcriture fournisseur
            )
        {
            // Assembles the parameters for the payment/lettering dialog: identifiers and amounts
            // of the current line, any lettering it already heads, and the list of unlettered
            // movements on the same account.
            BusinessResult<ParamRgltLettrage> result = new BusinessResult<ParamRgltLettrage>();

            IMouvement mouvement = representationMvtUI.DonnerMouvement();
            IMvtInfosBase mvtInfosBase = representationMvtUI.DonnerMvtInfosBase();
            ParamRgltLettrage param = new ParamRgltLettrage();
            // The dossier and movement Id come from the movement itself, while the exercise,
            // account and amounts come from its info record. The representation must provide both.
            param.DossierId = mouvement.DossierId;
            param.ExerciceId = mvtInfosBase.ExerciceId;
            param.MouvementId = mouvement.Id;
            param.CompteId = mvtInfosBase.CompteId;
            param.MontantDebit = mvtInfosBase.MontantDebit;
            param.MontantCredit = mvtInfosBase.MontantCredit;
            // An existing assignment is a lettering group with at least two movements whose first
            // movement is the current line. Only the first such group found is kept.
            foreach (MvtInfosLettrage mvtInfosLettrage in listeMvtInfosLettrage)
            {
                if (mvtInfosLettrage.Lettrage.ListeMvt.Count > 1 &&
                    GuidHelper.IsEqual(mvtInfosLettrage.Lettrage.ListeMvt.First().Id, mouvement.Id))
                {
                    param.affectationExistante = mvtInfosLettrage;
                    break;
                }
            }

            // The filter covers every open exercise of the dossier for the line's account. If it
            // cannot be built, the movement list is not loaded and ListeMvtNonLettre stays unset.
            BusinessResult<FiltreConsultationMvt> filtreMvt = InitialiserFiltresChargementMvtNonLettre(
                mouvement.DossierId, mvtInfosBase.CompteId, fournisseur);
            result.Merge(filtreMvt);
            if (result.IsSuccess && filtreMvt.Value != null)
            {
                // The streaming service is taken from the shared provider. The finally block
                // releases it even when loading or conversion throws, after the using block has
                // disposed the result.
                IConsultationMvtStreamingService consultationMvtService =
                    Lanlavik.ServiceModel.ServiceProviderHelper<IConsultationMvtStreamingService>.Instance;
                try
                {
                    using (ConsultationMvtResultat consultationMvtResultat =
                        consultationMvtService.ChargerConsultationMvts(filtreMvt.Value))
                    {
                        // Errors reported by the streaming call are merged, and on failure the
                        // list is not filled.
                        result.Merge(consultationMvtResultat.Br);
                        if (result.IsSuccess)
                        {
                            param.ListeMvtNonLettre = new List<MouvementNonLettreUI>();
                            List<MouvementNonLettreUI> listeMvt =
                                MouvementUITransformation.ConsultationMvtVersMouvementNonLettreUI(
                                    consultationMvtResultat.Stream);

                            // Movements already lettered against the entry's other lines are
                            // removed from the unmatched list so they are not offered twice. The
                            // remaining list is then sorted by document date.
                            List<Guid> listeMvtIdAExclure = DonnerListeMvtIdAExclureLettrage(mouvement.Id, listeMvtInfosLettrage);
                            listeMvt.RemoveWhere(m => listeMvtIdAExclure.Contains(m.MouvementId));

                            param.ListeMvtNonLettre.AddRange(listeMvt.OrderBy(m => m.DatePiece));
                        }
                    }
                }
                finally
                {
                    Lanlavik.Compta.Common.ServiceStreamingHelper.LibererServiceStreaming(consultationMvtService);
                }
            }

            // The parameter object is returned even when a step failed, so callers must check the
            // result's errors before trusting ListeMvtNonLettre.
            result.Value = param;
            return result;
        }

        private static List<Guid> DonnerListeMvtIdAExclureLettrage(Guid mouvementId, List<MvtInfosLettrage> listeMvtInfosLettrage)
        {
            List<Guid> listeMvtIdAExclure = new List<Guid>();
            foreach (MvtInfosLettrage mvtInfosLettrage in listeMvtInfosLettrage)
            {
                // Tracks whether the current movement is the first of its group.
                bool premierpasse = true;
                // Only the lettering groups of the entry's other lines contribute: every movement
                // after the first in such a group is excluded. The current line's own group stops
                // the loop at once, so its movements stay offered and the dialog ticks them again.
                foreach (IMvtLettrage m in mvtInfosLettrage.Lettrage.ListeMvt)
                {
                    if (!premierpasse)
                    {
                        // Example: a group [A, B, C] whose first movement is not the current line
                        // excludes B and C. A group [X, D] whose first movement is the current
                        // line X adds nothing.
                        listeMvtIdAExclure.Add(m.Id);
                    }
                    else
                    {
                        premierpasse = false;
                        if (GuidHelper.IsEqual(m.Id, mouvementId))
                        {
                            break;
                        }
                    }
                }
            }
            return listeMvtIdAExclure;
        }

        private static BusinessResult<FiltreConsultationMvt> InitialiserFiltresChargementMvtNonLettre(
             Guid dossierId, Guid compteId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<FiltreConsultationMvt> result = new BusinessResult<FiltreConsultationMvt>();
            // Only standard entries and opening entries (AN) are searched, limited to movements
            // that are not fully lettered.
            FiltreConsultationMvt filtreMvt = new FiltreConsultationMvt();
            filtreMvt.DossierId = dossierId;
            filtreMvt.FiltresGrandLivre = new FiltresConsultationMvtGL();
            filtreMvt.FiltresGrandLivre.CompteId = compteId;

            filtreMvt.FiltresGrandLivre.TypeEcriture = new List<ClasseEcriture>() { ClasseEcriture.Ecritures, ClasseEcriture.AN };
            filtreMvt.FiltresComplementaire = new FiltreConsultationComplementaire();
            filtreMvt.FiltresComplementaire.MvtNonLettreComplet = true;
            filtreMvt.Fonctionnalite = ConsultationMvtFonctionnalite.MvtNonLettre;
            // The period starts at the first open exercise. If that exercise or the last open one
            // is missing, Value is left unset and the caller skips the load.
            BusinessResult<Exercice> exerciceOuvertMin = fournisseur.ChargerPremierExerciceOuvert(filtreMvt.DossierId);
            result.Merge(exerciceOuvertMin);


            if (result.IsSuccess && exerciceOuvertMin.Value != null)
            {
                BusinessResult<Exercice> exerciceOuvertMax = fournisseur.ChargerDernierExerciceOuvert(filtreMvt.DossierId);
                result.Merge(exerciceOuvertMax);

                if (result.IsSuccess && exerciceOuvertMax.Value != null)
                {
                    // Example: open exercises from 2 January of one year to 31 December of the
                    // next give one continuous range covering both. Any gap between them is
                    // included.
                    filtreMvt.DateDebut = exerciceOuvertMin.Value.DtDeb;
                    filtreMvt.DateFin = exerciceOuvertMax.Value.DtFin;
                    result.Value = filtreMvt;
                }
            }
            return result;
        }

        public virtual BusinessResult<Guid> MettreAJourAxeAnalytiqueId(Guid dossierId, Guid exercicePrecedentId, Guid exerciceCourantId, Guid axePrecedentId,
            IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();

            // The axis is found in the previous exercise by Id and then looked up in the current
            // exercise by its code, since the same axis can have a different Id in each exercise.
            BusinessResult<Axe> axe = fournisseur.DonnerAxeAnalytique(dossierId, exercicePrecedentId, axePrecedentId);
            result.Merge(axe);
            if (axe.IsSuccess && axe.Value != null)
            {
                BusinessResult<Axe> axeDeLExoCourant = fournisseur.DonnerAxeAnalytique(dossierId, exerciceCourantId, axe.Value.Code);
                result.Merge(axeDeLExoCourant);
                // If either lookup fails or finds nothing, Value is left unset and only the merged
                // errors tell the caller why.
                if (axeDeLExoCourant.IsSuccess && axeDeLExoCourant.Value != null)
                {
                    result.Value = axeDeLExoCourant.Value.Id;
                }
            }

            return result;
        }

        public virtual BusinessResult<List<AffectationAnalytiqueMvtUI>> InitialiserAffectationAnalytiqueMvt(Guid dossierId,
            Guid exerciceId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<List<AffectationAnalytiqueMvtUI>> result = new BusinessResult<List<AffectationAnalytiqueMvtUI>>();
            // An empty list is the fallback, so a failed axis load returns no rows rather than
            // null.
            result.Value = new List<AffectationAnalytiqueMvtUI>();

            BusinessResult<List<Axe>> listeAxe = fournisseur.DonnerListeAxeAnalytique(dossierId, exerciceId);
            result.Merge(listeAxe);
            if (result.IsSuccess && listeAxe.Value != null)
            {
                // One row is created per analytic axis of the exercise, each with an empty
                // assignment list ready to be filled in the grid.
                foreach (Axe axeAn in listeAxe.Value)
                {
                    AffectationAnalytiqueMvtUI aff = new AffectationAnalytiqueMvtUI();
                    aff.AxeId = axeAn.Id;
                    aff.ListeAffectations = new List<LigneAffectationAnalytique>();
                    result.Value.Add(aff);
                }
            }

            return result;
        }
    }
}
