using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules
{
    /// <summary>
    /// Classe <see cref="ReglementTiersUIRules" />.
    /// </summary>
    public static class ReglementTiersUIRules
    {
        #region Définition de constantes
        private const string RESX_Filtre = "ComptaGenerale.ComptaGenerale.Reglements.UIControl.FiltreReglementTiersUIControl.";

        private const string RESX_FiltreSecondaire = "ComptaGenerale.ComptaGenerale.Reglements.UIControl.FiltreSecondaireReglementTiersUIControl.";
        #endregion
        #region libellés de formating

        /// <summary>
        /// Donner le libellé de concaténation pour la phrase de filtrage détaillée
        /// </summary>
        /// <param name="filtreReglementTiers">Se base sur le krit gl en cours d'utilisation.</param>
        /// <param name="compteReglement">compte reglement associé</param>
        /// <returns>le libellé de l'entête</returns>
        public static string ObtenirLibelleEnteteFiltresFermes(FiltreReglementTiers filtreReglementTiers, Compte compteReglement)
        {
            // The header always shows the due-date range and payment type; the settlement account
            // part is appended only when an account is given.
            string leLibelle = ApplicationResources.Instance.GetString(
                    RESX_Filtre + "LibelleEnteteFiltresFermesDatesEcheancesTypeReglement",
                    filtreReglementTiers.DateDebutEcheance.ToShortDateString(),
                    filtreReglementTiers.DateFinEcheance.ToShortDateString(),
                    filtreReglementTiers.TypeReglement.GetResourceString<TypeReglement>());

            // A null account is allowed and simply leaves the account clause out of the label.
            if (compteReglement != null)
            {
                leLibelle += ApplicationResources.Instance.GetString(
                        RESX_Filtre + "LibelleEnteteFiltresFermesCompteReglement",
                        compteReglement.CompteInfosBase.Compte);
            }

            return leLibelle;
        }

        #endregion

        #region Libellés des champs à remplir du filtre secondaire
        
        /// <summary>
        /// Promissory notes and bills of exchange share one label; any type not listed, including
        /// new enum members, falls to the generic label.
        /// </summary>
        public static string ObtenirLibelleNumeroTypeReglement(TypeReglement typeReglement)
        {
            string typeCheque = null;
            switch (typeReglement)
            {
                case TypeReglement.BilletAOrdre:
                case TypeReglement.Traite:
                    typeCheque = ApplicationResources.Instance.GetString(RESX_FiltreSecondaire + "LibelleNumeroTypeReglementBilletOrdreOuTraite");
                    break;
                case TypeReglement.Cheque:
                    typeCheque = ApplicationResources.Instance.GetString(RESX_FiltreSecondaire + "LibelleNumeroTypeReglementCheque");
                    break;
                case TypeReglement.Virement:
                    typeCheque = ApplicationResources.Instance.GetString(RESX_FiltreSecondaire + "LibelleNumeroTypeReglementVirement");
                    break;
                default:
                    typeCheque = ApplicationResources.Instance.GetString(RESX_FiltreSecondaire + "LibelleNumeroTypeReglementAutre");
                    break;
            }
            return typeCheque;

        }
        #endregion

        #region Libellés des reglements non comptabilisés dans les lots

        /// <summary>
        /// Returns null rather than an empty string when there are no unposted batches, so callers
        /// can test for null to hide the message.
        /// </summary>
        public static string ObtenirLibelleReglementsNonComptabilises(int nbLotsNonComptatilisés)
        {
            string libelle;
            if (nbLotsNonComptatilisés > 0)
            {
                libelle = ApplicationResources.Instance.GetString(RESX_FiltreSecondaire + "LotsReglementNonComptabilises", nbLotsNonComptatilisés);
            }
            else
            {
                libelle = null;
            }
            return libelle;
        }

        #endregion

        /// <summary>
        /// Calculer les sommes totaux débits, crédits et soldes dans une liste d'<see cref="IInfosEcheanceUI"/>
        /// </summary>
        /// <remarks>
        /// Cette méthode est générique et s'applique à des infos d'échéances créditrices ou débitrices.
        /// </remarks>
        /// <param name="listeEcheanceReglement">Liste d'échéances à cumuler</param>
        /// <param name="listeEcheanceReglementSelectionnee">Liste d'échéances sélectionnées (qui écrase l'autre)</param>
        public static CumulEcheanceUI CalculerCumulsEtSoldesEcheancesNonBloquees(IEnumerable<IInfosEcheanceUI> listeEcheanceReglement, IEnumerable<IInfosEcheanceUI> listeEcheanceReglementSelectionnee)
        {
            // The totals are built from scratch on each call; nothing from a previous calculation
            // is kept.
            CumulEcheanceUI cumuls = new CumulEcheanceUI();

            IEnumerable<IInfosEcheanceUI> sourceListeEcheance = null;
            Decimal? cumulCredit = null;
            Decimal? cumulDebit = null;

            Int32 nombreEcheanceNonBloquees = 0;

            // A non-empty selection replaces the full list entirely; an empty or null selection
            // falls back to the full list.
            if (!listeEcheanceReglementSelectionnee.IsNullOrEmpty())
            {
                // Si on a une selection explicite, seuls les elements selectionnes sont pris en compte
                sourceListeEcheance = listeEcheanceReglementSelectionnee;
            }
            else
            {
                sourceListeEcheance = listeEcheanceReglement;
            }

            // A null blocked flag counts as unblocked, so such due dates are included in the
            // totals.
            foreach (IInfosEcheanceUI echeance in sourceListeEcheance.Where(e => !e.EstBloquee.GetValueOrDefault()))
            {
                // Nullable additions keep the totals null when no due date contributes an amount,
                // so an empty list yields null totals and a count of zero.
                cumulCredit = cumulCredit.Add(echeance.MontantCredit);
                cumulDebit = cumulDebit.Add(echeance.MontantDebit);
                nombreEcheanceNonBloquees++;
            }

            cumuls.NbEcheancesNonBloquee = nombreEcheanceNonBloquees;
            cumuls.CumulCredit = cumulCredit;
            cumuls.CumulDebit = cumulDebit;
            // The credit balance is credit minus debit; for example credit 500 and debit 120 give
            // 380.
            cumuls.SoldeCrediteur = cumulCredit.Subtract(cumulDebit);

            return cumuls;
        }

        /// <summary>
        /// Calculer le solde crediteur du compte des echances
        /// </summary>
        /// <param name="dicoSoldeComptes">le dico des soldes des comptes réglements (comptes généraux)</param>
        /// <param name="compteReglementId">id du compte de contrepartie associé</param>
        /// <param name="listeEcheanceReglement">Liste avec lesquelles seront calculés les soldes</param>
        public static Decimal? CalculerSoldeCrediteurCompteReglement(Dictionary<Guid, Decimal?> dicoSoldeComptes,
            Guid? compteReglementId, IEnumerable<IInfosEcheanceUI> listeEcheanceReglement)
        {
            // Without an account id the result is always null; neither the dictionary nor the list
            // is read.
            Decimal? solde = null;
            if (compteReglementId.HasValue)
            {
                if (dicoSoldeComptes != null)
                {
                    // A missing dictionary entry leaves the starting balance null, and the
                    // movements below are then added onto null.
                    dicoSoldeComptes.TryGetValue(compteReglementId.Value, out solde);
                }

                Decimal? cumulCredit = null;
                Decimal? cumulDebit = null;

                // On ne considère que les échéances pour lesquels le compte de règlement a été modifié
                foreach (IInfosEcheanceUI echeance in listeEcheanceReglement.Where(
                    e => e.CompteReglementId.HasValue && e.CompteReglementId.Value.IsEqual(compteReglementId.Value)))
                {
                    cumulCredit = cumulCredit.Add(echeance.MontantCredit);
                    cumulDebit = cumulDebit.Add(echeance.MontantDebit);
                }
                // The net movement of the matching due dates is added to the stored account
                // balance; for example a stored 1000 with credit 200 and debit 50 gives 1150.
                solde = solde.Add(cumulCredit.Subtract(cumulDebit));
            }

            return solde;
        }

        /// <summary>
        /// Méthode de vérification de la présence d'un état dans la liste de formes d'un dossier sur le GL Reglements Tiers
        /// </summary>
        /// <param name="identEtat">l'identifiant de l'état en cours</param>
        /// <param name="etats">la liste des états trouvés dans les formes du dossiers</param>
        /// <returns>true si l'etat cherché est présent , false sinon</returns>
        public static Boolean EstEtatPresent(IdentifiantEtat identEtat, IEnumerable<Etat> etats)
        {
            // A null identifier returns false before the list is searched; a null list would only
            // be reached with a non-null identifier.
            return identEtat != null && etats.FirstOrDefault(et => EditionsRules.EstEtatCorrespondAIdentifiantEtat(et, identEtat)) != null;
        }

        /// <summary>
        /// Méthode retournant le <see cref="TypeReglement"/> correspondant au type d'impression sélectionné.
        /// </summary>
        /// <remarks>La méthode retourne null si le type d'impression ne correspond à aucun type de règlement</remarks>
        /// <param name="typeImpression">Le type d'impression.</param>
        /// <returns>La correspondance en <see cref="TypeReglement"/>, ou null</returns>
        /// <exception cref="ArgumentOutOfRangeException">Une <see cref="ArgumentOutOfRangeException"/> est levée si le type d'impression n'est pas géré.</exception>
        public static TypeReglement? DeterminerCorrespondanceTypeImpressionTypeReglement(TypeImpressionReglementTiers typeImpression)
        {
            TypeReglement? typeReglement;
            // Transfer and unknown print types both map to null, which callers must treat as no
            // payment type; any other value throws.
            switch (typeImpression)
            {
                case TypeImpressionReglementTiers.Cheque:
                    typeReglement = TypeReglement.Cheque;
                    break;
                case TypeImpressionReglementTiers.Traite:
                    typeReglement = TypeReglement.Traite;
                    break;
                case TypeImpressionReglementTiers.BordereauRemisesBilletOrdre:
                    typeReglement = TypeReglement.BilletAOrdre;
                    break;
                case TypeImpressionReglementTiers.Virement:
                    typeReglement = null;
                    break;
                case TypeImpressionReglementTiers.Inconnu:
                    typeReglement = null;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("typeImpression");
            }
            return typeReglement;
        }

        /// <summary>
        /// Inverser l'état bloqué d'une échéance.
        /// </summary>
        /// <param name="echeanceReglementUI">l'échéance à modifier</param>
        /// <returns>l'échéance modifiée</returns>
        public static EcheanceReglementUI BloquerDebloquerUneEcheance(EcheanceReglementUI echeanceReglementUI)
        {
            // Reads EstBloquee.Value, so the flag must already be set; a null flag throws here
            // instead of defaulting.
            BloquerDebloquerUneEcheance(echeanceReglementUI, !echeanceReglementUI.EstBloquee.Value);
            return echeanceReglementUI;
        }

        /// <summary>
        /// Bloquer ou débloquer une échéance.
        /// </summary>
        /// <param name="echeanceReglementUI">l'échéance à modifier</param>
        /// <param name="bloquee">true pour bloquer l'échéance</param>
        /// <returns>l'échéance modifiée</returns>
        public static EcheanceReglementUI BloquerDebloquerUneEcheance(EcheanceReglementUI echeanceReglementUI, Boolean bloquee)
        {
            echeanceReglementUI.EstBloquee = bloquee;
            return echeanceReglementUI;
        }

        /// <summary>
        /// Modifier le mode de règlement d'une échéance, et éventuellement son compte de règlement.
        /// </summary>
        /// <param name="echeanceReglementUI">l'échéance à modifier</param>
        /// <param name="modeReglement">le nouveau mode de règlement</param>
        /// <param name="changeCompteReglement">true pour reprendre le compte du mode de règlement</param>
        /// <returns>l'échéance modifiée</returns>
        public static EcheanceReglementUI ModifierModeEtCompteReglementEcheance(EcheanceReglementUI echeanceReglementUI, ModeReglementCO modeReglement, Boolean changeCompteReglement)
        {
            // The mode is always replaced; the account is taken from the mode only on request, so
            // a user-chosen account can be kept.
            echeanceReglementUI.ModeReglementId = modeReglement.Id;
            if (changeCompteReglement)
            {
                // The mode's account id is copied as it stands, including a null value.
                echeanceReglementUI.CompteReglementId = modeReglement.CompteId;
            }
            return echeanceReglementUI;
        }

        /// <summary>
        /// Passer une échéance au statut réglé.
        /// </summary>
        /// <param name="echeanceReglementUI">l'échéance à régler</param>
        /// <returns>l'échéance modifiée</returns>
        public static EcheanceReglementUI ReglerEcheance(EcheanceReglementUI echeanceReglementUI)
        {
            echeanceReglementUI.StatutEcheance = StatutReglementEcheance.Regle;
            return echeanceReglementUI;
        }

        /// <summary>
        /// Modifier le compte de règlement d'une échéance.
        /// </summary>
        /// <param name="echeanceReglementUI">l'échéance à modifier</param>
        /// <param name="selection">id du compte de règlement choisi</param>
        /// <returns>l'échéance modifiée</returns>
        public static EcheanceReglementUI ModifierCompteReglementEcheance(EcheanceReglementUI echeanceReglementUI, Guid selection)
        {
            echeanceReglementUI.CompteReglementId = selection;
            return echeanceReglementUI;
        }

        /// <summary>
        /// Contrôler que les formes fournies sont toutes du type des règlements tiers.
        /// </summary>
        /// <param name="formes">les formes à contrôler</param>
        /// <returns>une erreur si une forme est d'un autre type</returns>
        public static BusinessResult ControlerTypeDeForme(IEnumerable<EtatForme> formes)
        {
            BusinessResult result = new BusinessResult();
            if (!formes.IsNullOrEmpty())
            {
                // Any form whose type is missing or not third-party settlement produces a single
                // error; an empty or null list always succeeds.
                if (!formes.Where(fo => fo.TypeFormeId.GetValueOrDefault() != TypeForme.ReglementTiers).IsNullOrEmpty())
                {
                    result.AddError(Compta.Common.COBusinessErrorKinds.DonneeObligatoire,
                        ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.FormesTypeAutreGL"));
                }
            }
            return result;
        }
    }
}
