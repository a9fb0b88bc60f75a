using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
	/// <summary>
	/// Classe de base du UIRules de Saisie Ecritures.
	/// </summary>
    public abstract partial class SaisieEcrituresUIRulesBase : EcritureUIRules
    {
        #region Methodes internes

        /// <summary>
        /// Obtient le titre des ecrans (Duplication, Consultation, Periodique ou Saisie de (Bordereau/Achats/Ventes/Operation Diverse)).
        /// </summary>
        /// <param name="prefixe">Le prefixe du titre.</param>
        /// <param name="nom">Le titre apres le prefixe.</param>
        /// <param name="codeAlpha">Le code alpha du dossier en cours.</param>
        /// <returns>Le titre de l'ecran.</returns>
        private static string ObtenirTitreForm(string prefixe, string nom, string codeAlpha)
        {
            if (!String.IsNullOrEmpty(nom))
            {
                // nom is a composite format string: {0} takes the prefix and {1} the file code. An
                // unbalanced brace in the resource text throws FormatException.
                return String.Format(CultureInfo.CurrentCulture, nom, prefixe, codeAlpha);
            }
            else
            {
                // A missing title resource yields an empty title instead of a format call on an
                // empty pattern.
                return String.Empty;
            }
        }

        /// <summary>
        /// Obtient le nom du titre de la saisie selon le masque utilise ou la complementarite.
        /// </summary>
        /// <param name="modeAffichage">Le mode d affichage de l ecran en cours.</param>
        /// <param name="masqueSaisie">Le masque de saisie.</param>
        /// <returns>Le nom du titre de l'ecran.</returns>
        private static string ObtenirNomTitreForm(ModeAffichageSaisieEcriture modeAffichage,
                                                  Enumerations.MasqueSaisieEcriture masqueSaisie)
        {
            string nom;

            // SaisiePiece always uses the generic document title, whatever the template. The
            // template only matters in the other modes.
            if (modeAffichage == ModeAffichageSaisieEcriture.SaisiePiece)
            {
                nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisieDocument";
            }
            else
            {
                switch (masqueSaisie)
                {
                    case Enumerations.MasqueSaisieEcriture.OD:
                        nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisieOD";
                        break;
                    case Enumerations.MasqueSaisieEcriture.Achat:
                        nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisieAchats";
                        break;
                    case Enumerations.MasqueSaisieEcriture.Bordereau:
                        nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisieBordereau";
                        break;
                    case Enumerations.MasqueSaisieEcriture.Generale:
                        nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisiePiece";
                        break;
                    case Enumerations.MasqueSaisieEcriture.Tresorerie:
                        nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisieTresorerie";
                        break;
                    case Enumerations.MasqueSaisieEcriture.Vente:
                        nom = "ComptaGenerale.Ecritures.SaisieSurPieceForm.SaisieVentes";
                        break;
                    default:
                        // An unlisted template yields null, which then produces an empty name
                        // instead of a resource lookup.
                        nom = null;
                        break;
                }
            }

            if (nom == null)
            {
                return String.Empty;
            }

            return ApplicationResources.Instance.GetString(nom);

        }

        /// <summary>
        /// Obtient le prefixe affiche sur l'ecran.
        /// </summary>
        /// <param name="modeAffichage">Le mode d affichage de l'ecran en cours.</param>
        /// <returns>Le prefixe du titre.</returns>
        private static string ObtenirPrefixeTitreForm(ModeAffichageSaisieEcriture modeAffichage)
        {
            string prefixe;

            switch (modeAffichage)
            {
                case ModeAffichageSaisieEcriture.Duplication:
                    prefixe = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieSurPieceForm.Duplication");
                    break;
                case ModeAffichageSaisieEcriture.Consultation:
                    prefixe = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieSurPieceForm.Consultation");
                    break;
                case ModeAffichageSaisieEcriture.PiecePeriodique:
                    prefixe = ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieSurPieceForm.Periodique");
                    break;
                // Plain entry and Modification have no prefix, so the title reads from the name
                // alone.
                default:
                    prefixe = string.Empty;
                    break;
            }

            return prefixe;
        }

        #endregion

        #region Méthodes partagées

        /// <summary>
        /// Indique s'il faut rafraichir et passer en creation à la fin de la saisie de l'écriture.
        /// </summary>
        /// <param name="contexte">Le context de saisie de l'écriture.</param>
        /// <returns>Vrai le cas échéant et dans les autres cas false.</returns>
        public virtual bool DoitRafraichirEtPasserEnCreationApresSauvegarde(ContexteSaisieEcriture contexte)
        {
            // Writing "B || (!B && X)" reduces to "B || X", so the last clause is only true for
            // SaisiePiece when EcritureChargee is set. Modification, Duplication and
            // PiecePeriodique never refresh; SaisiePiece refreshes only when an entry was loaded;
            // every other mode refreshes.
            return (contexte.ModeAffichage != ModeAffichageSaisieEcriture.Modification
                    && (contexte.ModeAffichage != ModeAffichageSaisieEcriture.Duplication
                        && contexte.ModeAffichage != ModeAffichageSaisieEcriture.PiecePeriodique
                        && (contexte.ModeAffichage != ModeAffichageSaisieEcriture.SaisiePiece
                            || (contexte.ModeAffichage == ModeAffichageSaisieEcriture.SaisiePiece
                                && contexte.EcritureChargee != null))));
        }

        /// <summary>
        /// Détermine le droit d'affichage du document d'origine/type document de l'écriture.
        /// </summary>
        /// <param name="fournisseurDonneesEcriture">La représentation du fournisseur de données.</param>
        /// <returns>BusinessResult <see cref="RightType"/>.</returns>
        public virtual BusinessResult<RightType> DonnerDroitsAffichageTypeDocument(
          IFournisseurDonneesSaisieEcriture fournisseurDonneesEcriture)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType> { Value = RightType.Hidden };

            // Chargement du paramétrage de saisie des écritures.
            BusinessResult<ParamSaisieEcritures> resultParamEcriture = fournisseurDonneesEcriture.DonnerParamEcriture();
            result.Merge(resultParamEcriture);
            // A load failure or a missing setting keeps Unauthorized, so the field is hidden
            // rather than shown by default.
            if (resultParamEcriture.IsSuccess && resultParamEcriture.Value != null && resultParamEcriture.Value.AffichageTypeDocument)
            {
                result.Value = RightType.Update;
            }

            return result;
        }

        /// <summary>
        /// Initialisation des données de l'écriture dupliquée.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI dont les informations seront modifiées.</param>
        /// <param name="ecritureReference">L'écriture de référence.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <param name="modeAffichage"> Mode d'affichage de l'écriture.</param>
        /// <returns>Le résultat avec la valeur éventuelle.</returns>
        public virtual BusinessResult InitialiserEcritureDupliquee(EcritureUI ecritureUI, Ecriture ecritureReference,
                                                                   IFournisseurDonneesSaisieEcriture fournisseur, ModeAffichageSaisieEcriture modeAffichage)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<EcritureUI> resultEcritureUI = EcritureUITransformation.EcritureVersEcritureUI(ecritureReference, fournisseur, EcritureRules, this, modeAffichage);
            result.Merge(resultEcritureUI);

            if (resultEcritureUI.IsSuccess && resultEcritureUI.Value != null)
            {
                // The converted entry is deep-copied into the caller's instance so that existing
                // references to ecritureUI stay valid. On failure ecritureUI is left untouched,
                // while the errors are still merged into the result.
                CloneableManager.DeepCopy(resultEcritureUI.Value, ecritureUI);
            }

            return result;
        }


        /// <summary>
        /// Détermine le droit d'affichage du bouton d'echeance sur la ligne du mvt.
        /// </summary>
        /// <param name="etat">L'état de l'écriture.</param>
        /// <param name="representation">La représentation de l'écriture.</param>
        /// <returns>BusinessResult <see cref="RightType"/>.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageEcheanceMvt(EtatEcriture etat,
            IRepresentationEcriture representation)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType> { Value = RightType.Hidden };

            // The instalment button is only readable, and only in modification, once at least one
            // movement already has instalments. A new entry never shows it.
            if (etat == EtatEcriture.EnModification)
            {
                IEnumerable<IRepresentationMouvement> lstMvt = representation.DonnerListeMouvement();
                if (lstMvt != null && lstMvt.HasElement())
                {
                    foreach (IRepresentationMouvement mvt in lstMvt)
                    {
                        IEnumerable<IEcheanceMouvement> mvtecr = mvt.DonnerListeEcheance();
                        if (mvtecr != null && mvtecr.HasElement())
                        {
                            result.Value = RightType.ReadOnly;
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Détermine le droit d'affichage de la gestion analytique sur la ligne de mouvement.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier courant.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice courant.</param>
        /// <param name="compteId">L'identifiant du compte.</param>
        /// <param name="axeId">L'identifiant de l'axe.</param>
        /// <param name="ecriture">Représentation de l'écriture.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>BusinessResult <see cref="RightType"/>.</returns>

        public virtual BusinessResult<RightType> DonnerDroitAffichageActiviteAnalytique(
            Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId,
            IRepresentationEcriture ecriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType> { Value = RightType.Hidden };

            // Vérification que le dossier utilise la gestion analytique.
            BusinessResult<bool> isGestionAnalytique = fournisseur.EstGestionAnalytique(dossierId);
            result.Merge(isGestionAnalytique);

            // A failed check and a file without analytic management both keep the default
            // Unauthorized. On success the internal result replaces this one entirely, so the
            // messages merged from EstGestionAnalytique are not carried over.
            if (result.IsSuccess && isGestionAnalytique.Value)
            {
                result = DonnerDroitAffichageActiviteAnalytiqueInterne(dossierId, exerciceId, compteId, axeId, ecriture, fournisseur);
            }

            return result;
        }

        /// <summary>
        /// Détermine le droit d'affichage de la gestion analytique sur la ligne de mouvement.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier courant.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice courant.</param>  
        /// <param name="compteId">L'identifiant du compte.</param>
        /// <param name="axeId">L'identifiant de l'axe analytique.</param>
        /// <param name="ecriture">La saisie courante de l'écriture.</param>
        /// <param name="fournisseur">Le lien de communication aux données.</param>
        /// <returns>BusinessResult <see cref="RightType"/>.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageActiviteAnalytiqueInterne(
            Guid dossierId, Guid exerciceId, Guid compteId, Guid axeId,
            IRepresentationEcriture ecriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType> { Value = RightType.Hidden };

            // Chargement du paramétrage de saisie des écritures.
            BusinessResult<ParamSaisieEcritures> resultParamEcriture = fournisseur.DonnerParamEcriture();
            result.Merge(resultParamEcriture);
            if (result.IsSuccess && resultParamEcriture.Value != null)
            {

                // In the Ecriture mode only the axis setting decides, and the account is never
                // loaded. All other modes first require the account to fall in interval 11, then
                // apply the rule for PlanComptable or the mandatory/existing-assignment rule.
                if (resultParamEcriture.Value.AffichageActiviteAnalytique == ModePermanenceEcri.Ecriture)
                {
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Axe> resultAxe = fournisseur.DonnerAxeAnalytique(dossierId, exerciceId, axeId);
                    result.Merge(resultAxe);
                    // The setting and the axis must both load successfully, and the axis must be
                    // assignable at movement level.
                    if (result.IsSuccess && resultAxe.Value != null && resultAxe.Value.EstAffectableMvt)
                    {
                        result.Value = RightType.Update;
                    }
                }
                else
                {
                    BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.ParamSaisie);
                    result.Merge(resultCompte);
                    if (result.IsSuccess && resultCompte.Value != null)
                    {
                        // The account load above is needed for the visibility rules, but the
                        // interval test is keyed only on compteId. If the account is not found,
                        // the field stays Unauthorized.
                        BusinessResult<bool> estAcceptantAnalytique = EcritureRules.EstCompteDansIntervalle(dossierId, exerciceId, compteId, IntervalleRules.CodeInterv_11_CptesAcceptantAnalytique, fournisseur);
                        result.Merge(estAcceptantAnalytique);
                        if (estAcceptantAnalytique.IsSuccess && estAcceptantAnalytique.Value)
                        {
                            if (resultParamEcriture.Value.AffichageActiviteAnalytique == ModePermanenceEcri.PlanComptable)
                            {
                                // In PlanComptable mode the axis visibility configured on the
                                // account alone decides. Existing assignments on the movements are
                                // not considered.
                                if (ParamSaisieAffectationRules.EstAxeVisibleSurCompte(axeId, resultCompte.Value))
                                {
                                    result.Value = RightType.Update;
                                }
                            }
                            else
                            {
                                if (ParamSaisieAffectationRules.EstAffectObligEnSaisie(axeId, resultCompte.Value))
                                {
                                    result.Value = RightType.Update;
                                }
                                else
                                {
                                    // This loop is reached only when the axis is not mandatory on
                                    // the account. The field is then shown as soon as any movement
                                    // of the entry already carries an assignment on this axis, so
                                    // existing assignments stay visible. DonnerListeMouvement must
                                    // not return null here, since its result is enumerated without
                                    // a check.
                                    foreach (IRepresentationMouvement mvt in ecriture.DonnerListeMouvement())
                                    {
                                        if (!EnumerableHelper.IsNullOrEmpty(mvt.DonnerListeAffectationAnalytique(axeId)))
                                        {
                                            result.Value = RightType.Update;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Détermine le droit d'affichage de la date d'écheance sur la ligne du mouvement.
        /// </summary>
        /// <param name="fournisseur">le fournisseur de donnees.</param>
        /// <returns>BusinessResult <see cref="RightType"/>.</returns>
        public virtual BusinessResult<RightType> DonnerDroitAffichageDateEcheance(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<RightType> result = new BusinessResult<RightType> { Value = RightType.Hidden };

            // Chargement du paramétrage de saisie des écritures.
            BusinessResult<ParamSaisieEcritures> resultParamEcriture = fournisseur.DonnerParamEcriture();
            result.Merge(resultParamEcriture);
            if (resultParamEcriture.IsSuccess && resultParamEcriture.Value != null && resultParamEcriture.Value.SaisieEcheancesEntete)
            {
                result.Value = RightType.Update;
            }

            return result;
        }

        /// <summary>
        /// Initialisation de la date d echeance pour la ligne mouvement.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI courante.</param>
        /// <param name="mvtId">Le mvt courant.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>BusinessResult avec la valeur ou pas.</returns>
        public virtual BusinessResult<Nullable<DateTime>> InitialiserDateEcheanceMvt(EcritureUI ecritureUI, Guid mvtId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Nullable<DateTime>> result = new BusinessResult<Nullable<DateTime>>();

            if (ecritureUI != null &&
                (ecritureUI.ListeMouvement != null))
            {

                // An unknown mvtId, or a movement with no account, leaves the result a success
                // with a null value.
                MouvementUI mvt = ecritureUI.ListeMouvement.FirstOrDefault(m => m.Id.IsEqual(mvtId));

                if (mvt != null && !mvt.CompteId.IsNullOrEmpty())
                {
                    BusinessResult<Nullable<DateTime>> resultDateEcheance = InitialiserDateEcheance(ecritureUI.DossierId, ecritureUI.ExerciceId, mvt.CompteId, ecritureUI.DatePiece, fournisseur);
                    result.Merge(resultDateEcheance);
                    if (resultDateEcheance.IsSuccess)
                    {
                        if (resultDateEcheance.Value.HasValue)
                        {
                            result.Value = resultDateEcheance.Value;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Initialisation de la date d echeance d un mouvement.
        /// </summary>
        /// <param name="dossierId">Le dossier de travail.</param>
        /// <param name="exerciceId">L exercice de travail.</param>
        /// <param name="compteId">Le compte a affecter.</param>
        /// <param name="datePiece">La date de piece de l ecriture.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>BusinessResult avec la valeur ou pas.</returns>
        private static BusinessResult<Nullable<DateTime>> InitialiserDateEcheance(Guid dossierId, Guid exerciceId, Guid compteId, Nullable<DateTime> datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<Nullable<DateTime>> result = new BusinessResult<Nullable<DateTime>>();

            //on charge le compte pour les parametres de saisie
            BusinessResult<Compte> resultCompte = fournisseur.DonnerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.GererEcheances);
            // The account is loaded at the level GererEcheances, which the due-date computation
            // reads. A missing account gives a successful result with no date.
            result.Merge(resultCompte);
            if (resultCompte.IsSuccess && resultCompte.Value != null)
            {
                result.Value = EcheanceRules.CalculerDateEcheance(datePiece, resultCompte.Value);
            }

            return result;
        }


        /// <summary>
        /// Initialisation de la date d echeance generale sur entete.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI dont les informations seront modifiées.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>BusinessResult avec la valeur ou pas.</returns>
        public virtual BusinessResult InitialiserDateEcheanceEcriture(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult result = new BusinessResult();
            Nullable<Guid> compteId = ecritureUI.CompteContrepartieId;

            // Vérification si on peut modifier la date d'échéance.
            BusinessResult<RightType> resultDroitAffichageDateEcheance = DonnerDroitAffichageDateEcheance(fournisseur);
            result.Merge(resultDroitAffichageDateEcheance);

            if (resultDroitAffichageDateEcheance.IsSuccess &&
                resultDroitAffichageDateEcheance.Value == RightType.Update &&
                !ecritureUI.JournalId.IsNullOrEmpty())
            {
                // Vérification que le journal est en arret d'échéance.
                BusinessResult<Journal> resultJournal = fournisseur.DonnerJournal(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId);
                result.Merge(resultJournal);

                // The due date is computed only when all of these hold: the setting allows editing
                // due dates, a journal is set, that journal is marked EstArretDateEcheance, and
                // there is a counterpart account. Otherwise DateEcheance keeps its current value.
                if (resultJournal.IsSuccess && resultJournal.Value != null && resultJournal.Value.EstArretDateEcheance && !compteId.IsNullOrEmpty())
                {
                    // Calcul de la date d'échéance à partir de la date d'écriture et du compte de contrepartie.
                    BusinessResult<Nullable<DateTime>> resultDateEcheance = InitialiserDateEcheance(ecritureUI.DossierId, ecritureUI.ExerciceId, compteId.Value, ecritureUI.DatePiece, fournisseur);
                    result.Merge(resultDateEcheance);
                    if (resultDateEcheance.IsSuccess)
                    {
                        if (resultDateEcheance.Value.HasValue)
                        {
                            // A computed null never clears an existing header due date.
                            ecritureUI.DateEcheance = resultDateEcheance.Value;
                        }
                    }
                }
            }

            return result;
        }

        public static DateTime InitialiserDateEcheanceSuivante(DateTime? dateDepart, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compteMvt)
        {
            // When there is no start date and the account has no payment mode, the result is
            // DateTime.MinValue rather than null.
            DateTime date = new DateTime();
            if (dateDepart.HasValue)
            {
                date = dateDepart.Value;
            }

            // CompteParamSaisie is dereferenced directly, so compteMvt must have been loaded with
            // its entry settings. A null compteMvt throws here.
            if (!compteMvt.CompteParamSaisie.ModeReglementId.IsNullOrEmpty())
            {
                // Calcul de la date de la première échéance.
                DateTime? dateCalculee = EcheanceRules.CalculerDateEcheance(dateDepart, compteMvt);
                if (dateCalculee.HasValue)
                {
                    date = dateCalculee.Value;
                }
            }

            return date;
        }


        /// <summary>
        /// Initialisation les donnees de la premiere echeance d un mouvement.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI courante.</param>
        /// <param name="mouvementUI">Le mouvement UI dont les informations seront modifiées.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>BusinessResult avec la valeur ou pas.</returns>
        public virtual BusinessResult<EcheanceMouvementUI> InitialiserPremiereEcheanceMvt(EcritureUI ecritureUI, MouvementUI mouvementUI, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<EcheanceMouvementUI> result = new BusinessResult<EcheanceMouvementUI>();
            result.Value = new EcheanceMouvementUI();

            decimal montantMvt = 0;
            Nullable<Guid> modeRgtId = null;
            // Debit takes priority. If neither amount is set, the instalment amount stays 0.
            if (mouvementUI.MontantDebit.HasValue)
            {
                montantMvt = mouvementUI.MontantDebit.Value;
            }
            else if (mouvementUI.MontantCredit.HasValue)
            {
                montantMvt = mouvementUI.MontantCredit.Value;
            }

            if (!ecritureUI.ModeReglementId.IsNullOrEmpty())
            {
                modeRgtId = ecritureUI.ModeReglementId;
            }
            else
            {
                BusinessResult<Guid> resultMd = fournisseur.ChargerModeReglementIdCompte(ecritureUI.DossierId, ecritureUI.ExerciceId, mouvementUI.CompteId);
                result.Merge(resultMd);
                if (resultMd.IsSuccess && !resultMd.Value.IsNullOrEmpty())
                {
                    modeRgtId = resultMd.Value;
                }

                // The counterpart account is tried only when the movement's own account gives no
                // payment mode. A mode set on the entry header always wins over both accounts.
                if (!modeRgtId.HasValue && !ecritureUI.CompteContrepartieId.IsNullOrEmpty())
                {
                    BusinessResult<Guid> resultMdCont = fournisseur.ChargerModeReglementIdCompte(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.CompteContrepartieId.Value);
                    result.Merge(resultMdCont);
                    if (resultMdCont.IsSuccess && !resultMdCont.Value.IsNullOrEmpty())
                    {
                        modeRgtId = resultMdCont.Value;
                    }
                }
            }

            BusinessResult<EcheanceMouvementUI> resultEch = InitialiserPremiereEcheance(ecritureUI, montantMvt, modeRgtId, mouvementUI.Id, fournisseur);
            result.Merge(resultEch);
            if (resultEch.IsSuccess && resultEch.Value != null)
            {
                result.Value = resultEch.Value;
            }

            return result;
        }

        /// <summary>
        /// Initialisation les donnees de la premiere echeance.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI courante.</param>
        /// <param name="montantMvt">Le montant du mvt.</param>
        /// <param name="mvtId">Le mvt id.</param>
        /// <param name="modeRgtId">Le mode de reglement.</param>
        /// <param name="fournisseur">Le fournisseur de données.</param>
        /// <returns>BusinessResult avec la valeur ou pas.</returns>
        public virtual BusinessResult<EcheanceMouvementUI> InitialiserPremiereEcheance(EcritureUI ecritureUI, decimal montantMvt, Nullable<Guid> modeRgtId, Guid mvtId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<EcheanceMouvementUI> result = new BusinessResult<EcheanceMouvementUI>();
            result.Value = new EcheanceMouvementUI();

            //On initialise la date avec la date d'echeance de niveau entete
            if (ecritureUI.DateEcheance.HasValue)
            {
                result.Value.DateEcheance = new Nullable<DateTime>(ecritureUI.DateEcheance.Value);
            }
            else
            {
                BusinessResult<Nullable<DateTime>> resultDateEcheance = InitialiserDateEcheanceMvt(ecritureUI, mvtId, fournisseur);
                result.Merge(resultDateEcheance);
                if (resultDateEcheance.IsSuccess)
                {
                    if (resultDateEcheance.Value.HasValue)
                    {
                        result.Value.DateEcheance = resultDateEcheance.Value;
                    }
                }
            }

            //Valeur par defaut :100% => prend le montant total du mouvement
            result.Value.Taux = 100;
            result.Value.Montant = montantMvt;
            result.Value.ModeReglementId = modeRgtId;

            // modeRgtId may be null here, and the provider receives it as is. The settlement
            // account is set only when a non-empty identifier comes back.
            BusinessResult<Guid?> resultCptRegId = fournisseur.DonnerCompteReglementId(modeRgtId, ecritureUI.DossierId, ecritureUI.ExerciceId);
            result.Merge(resultCptRegId);
            if (resultCptRegId.IsSuccess && !resultCptRegId.Value.IsNullOrEmpty())
            {
                result.Value.CompteReglementId = resultCptRegId.Value;
            }
            result.Value.EstBloquee = false;
            result.Value.StatutReglement = StatutReglementEcheance.NonReglee;
            result.Value.DossierId = ecritureUI.DossierId;
            result.Value.ExerciceId = ecritureUI.ExerciceId;
            result.Value.MouvementId = mvtId;

            // A fresh identifier is created on every call, so two calls for the same movement
            // produce two distinct instalments.
            result.Value.Id = Guid.NewGuid();

            return result;
        }


        /// <summary>
        /// Indique si la ligne du mouvement ne contient qu'1 seule echeance.
        /// </summary>
        /// <param name="ecritureUI">L'écriture UI dont les informations seront modifiées.</param>
        /// <returns>bool.</returns>
        private static bool EstEcritureAvecUniqueEcheance(EcritureUI ecritureUI)
        {
            bool estUnique = true;

            // Returns false as soon as any movement has more than one instalment. Movements whose
            // instalment list is null count as having a single instalment, and an entry with no
            // movements counts as unique. ListeMouvement must not be null, because FirstOrDefault
            // is called on it directly.
            if (ecritureUI.ListeMouvement.FirstOrDefault(m => m.ListeEcheanceMouvement != null && m.ListeEcheanceMouvement.HasMoreOneElement()) != null)
            {
                estUnique = false;
            }

            return estUnique;
        }

        #endregion
    }
}
