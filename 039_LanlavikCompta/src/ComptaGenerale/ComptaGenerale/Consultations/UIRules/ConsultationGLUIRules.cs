using System;
using System.Windows;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Regles d'IHM de la consultation GL
    /// </summary>
    public static class ConsultationGLUIRules
    {
        private const string CONSULTATIONGL_RESX = "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm";

        /// <summary>
        /// retourne la resource passee en parametre
        /// </summary>
        /// <param name="nomRessourceCourt">nom de la ressource</param>
        /// <returns>resource</returns>
        public static string ObtenirResource(string nomRessourceCourt)
        {
            // The short name is appended to the screen resource prefix with a dot. For example,
            // "LettrageImpossibleSurSituation" becomes the key for
            // ConsultationGLForm.LettrageImpossibleSurSituation.
            return ApplicationResources.Instance.GetString(CONSULTATIONGL_RESX + "." + nomRessourceCourt);
        }

        /// <summary>
        /// Vérifie l'accessibilité de la zone de commentaire
        /// </summary>
        /// <param name="estAfficheCommentaireCompte">Indique si les commentaires compte sont affiches</param>
        /// <param name="estAfficheCommentaireEcriture">Indique si les commentaires écriture sont affiches</param>
        /// <returns>Visibility</returns>
        public static Visibility VerifierVisibiliteZoneCommentaire(bool estAfficheCommentaireCompte, bool estAfficheCommentaireEcriture)
        {
            // The area is collapsed only when neither comment kind is shown. Because the two
            // updaters above keep at most one kind on, at most one kind fills the area.
            if (!(estAfficheCommentaireCompte || estAfficheCommentaireEcriture))
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        /// <summary>
        /// Obtenir la nouvelle valeur de l'indicateur affichant les commentaire au see sur la mise a jour des commentaires compte
        /// </summary>
        /// <param name="estAfficheCommentaireEcriture">Est-ce que le commentaire au see écriture est affiché</param>
        /// <param name="nouvelleValeurCommCompte">La nouvelle valeur indicateur affichage commentaire au see compte</param>
        /// <returns>La nouvelle valeur de l'indicateur affichant les commentaire au see en accord avec le commentaire au see ecriture</returns>
        public static bool ObtenirAffCommEcriSurMajAffCommCpt(bool estAfficheCommentaireEcriture, bool nouvelleValeurCommCompte)
        {
            // Account comments and entry comments are mutually exclusive. Turning account comments
            // on forces entry comments off. Otherwise the current entry value is kept, so turning
            // account comments off never turns entry comments on.
            if (estAfficheCommentaireEcriture && nouvelleValeurCommCompte)
            {
                return false;
            }

            return estAfficheCommentaireEcriture;
        }

        /// <summary>
        /// Obtenir la nouvelle valeur de l'indicateur affichant les commentaire au see sur la mise a jour des commentaires compte
        /// </summary>
        /// <param name="estAfficheCommentaireCompte">Est-ce que le commentaire au see compte est affiché</param>
        /// <param name="nouvelleValeurCommEcriture">La nouvelle valeur indicateur affichage commentaire au see écriture</param>
        /// <returns>La nouvelle valeur de l'indicateur affichant les commentaire au see en accord avec le commentaire au see compte</returns>
        public static bool ObtenirAffCommCptSurMajAffCommEcri(bool estAfficheCommentaireCompte, bool nouvelleValeurCommEcriture)
        {
            // This mirrors the account rule above. Turning entry comments on forces account
            // comments off, and any other change keeps the current account value.
            if (estAfficheCommentaireCompte && nouvelleValeurCommEcriture)
            {
                return false;
            }

            return estAfficheCommentaireCompte;
        }

        /// <summary>
        /// Vérifie l'accessibilité de la zone de gestion
        /// </summary>
        /// <returns>Visibility</returns>
        public static Visibility VerifierAffichageGestion<TEntity>(ViewBase<TEntity> moduleGL) where TEntity : class
        {
            // The management area needs the current folder to be in management mode. It also needs
            // at least one journal with the AOuvrir entry class. The service is not called at all
            // for folders outside management mode.
            if (((IObjectProvider)moduleGL).InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEnGestion)
            {
                BusinessResult<bool> result = ServiceProviderHelper<IJournalService>.Instance.ExisteClasseEcriJnl(UIContextBase<EntreeComptaUIContext>.GetContext((IObjectProvider)moduleGL).DossierId, ClasseEcriture.Gestion);
                // A failed service call is handled by CheckBusinessResult and then treated like
                // "no such journal", so the area stays collapsed. The value is read only after the
                // result check passes.
                if (moduleGL.CheckBusinessResult(result) && result.Value)
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }

        /// <summary>
        /// Vérifier la classe d'écriture d'un mouvement pour le lettrage
        /// </summary>
        /// <param name="ligneMvt">Ligne de consultation d'un mouvement</param>
        /// <returns>Le résultat de la vérification</returns>
        public static BusinessResult VerifierClasseEcritureMvtLettrage(LigneConsultationMvtUIView ligneMvt)
        {
            // The result is typed BusinessResult<bool>, unlike the other checks. Only its error
            // list is used here.
            BusinessResult verification = new BusinessResult<bool>();

            if (!Rapprochements.Lettrages.LettrageManuelRules.VerifierClasseEcritureMvtLettrage(ligneMvt.ClasseEcriture))
            {
                // The message includes the entry class name through ToString, so the user sees
                // which class blocked the matching.
                verification.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.ConsultationGL.LettrageImpossibleClasseMvtIncorrecte, CultureInfo.CurrentCulture, ligneMvt.ClasseEcriture.ToString()));
            }

            return verification;
        }

        /// <summary>
        /// Vérifier la provenance de l'écriture d'un mouvement pour le lettrage
        /// </summary>
        /// <param name="ligneMvt">Ligne de consultation d'un mouvement</param>
        /// <param name="preferenceLettrageAutoriseGCGI">Indique si la préférence permettant de lettrer un mouvement GCGI est activée</param>
        /// <returns>Le résultat de la vérification</returns>
        public static BusinessResult VérifierProvenanceMvtEcritureGCGI(LigneConsultationMvtUIView ligneMvt, bool preferenceLettrageAutoriseGCGI)
        {
            BusinessResult verification = new BusinessResult();

            // ProvenanceEcriture is read with .Value, so the entry must carry a provenance before
            // this check runs. The rule combines the account's GC flag, that provenance and the
            // user preference.
            if (!Rapprochements.Lettrages.LettrageManuelRules.VérifierProvenanceMvtEcritureGCGI(ligneMvt.CompteMouvement.CompteInfosBase.EstCompteGC, ligneMvt.Ecriture.ProvenanceEcriture.Value, preferenceLettrageAutoriseGCGI))
            {
                verification.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.ConsultationGL.LettrageImpossibleProvenanceEcritureGCGI, CultureInfo.CurrentCulture));
            }

            return verification;
        }

        /// <summary>
        /// Vérifier l'état de l'exercice d'un mouvement pour le lettrage
        /// </summary>
        /// <param name="exerciceMvt">Exercice du mouvement</param>
        /// <returns>Le résultat de la vérification</returns>
        public static BusinessResult VerifierEtatExerciceClosMvt(Exercice exerciceMvt)
        {
            BusinessResult verification = new BusinessResult();

            // Both closed and archived financial years block manual matching.
            if (ExerciceRules.EstExerciceClosOuArchive(exerciceMvt))
            {
                verification.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.ConsultationGL.LettrageImpossibleExerciceClosMvt, CultureInfo.CurrentCulture));
            }

            return verification;
        }

        /// <summary>
        /// Vérifier la période où se trouve un mouvement pour le lettrage
        /// </summary>
        /// <param name="periode">Période où se trouve un mouvement</param>
        /// <returns>Le résultat de la vérification</returns>
        public static BusinessResult VerifierPeriodeHorsSituation(Periode periode)
        {
            BusinessResult verification = new BusinessResult();

            // Entries in a "situation" period cannot be matched. This message comes from the
            // screen resource file, not from the shared business error resources.
            if (periode.EstSituation)
            {
                verification.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, ObtenirResource("LettrageImpossibleSurSituation"));
            }

            return verification;
        }

        /// <summary>
        /// Vérifier la sélection d'un mouvement de ce lettrage
        /// </summary>
        /// <param name="autreLettrageDejaSelectionne">Indique si un autre lettrage a déterminé lettrage manuel possible</param>
        /// <returns>Le résultat de la vérification</returns>
        public static BusinessResult VérifierSelectionMvtDejaLettre(bool autreLettrageDejaSelectionne)
        {
            BusinessResult verification = new BusinessResult();

            if (autreLettrageDejaSelectionne)
            {
                // This message is passed as the resource key itself, without the
                // GetStringByLanguage lookup that the other checks use.
                verification.AddError(BusinessErrorKindsCompta.ConsultationMvt.LettrageImpossible, BusinessErrorResCompta.ConsultationGL.LettrageImpossibleMvtsDejaSelectionneAvecCodeLettrageDifferent);
            }

            return verification;
        }

        /// <summary>
        /// Détermine si le mouvement est à afficher selon la combinaison entre le filtre Etat Lettrage et les informations de lettrage du mouvement
        /// </summary>
        /// <param name="filtreEtatLettrage">valeur EtatLettrage du filtre</param>
        /// <param name="dateFinPeriodeP">Date de Fin de Période P</param>
        /// <param name="dateMvtLettrage">Date de Lettrage du mouvement</param>
        /// <param name="estMvtLettragePartiel">Indique si le lettrage est partiel</param>
        /// <returns>True, le mouvement est à afficher. False sinon.</returns>
        public static bool EstMvtCandidatFiltreLettre(EtatLettrage filtreEtatLettrage, DateTime dateFinPeriodeP, DateTime? dateMvtLettrage, bool estMvtLettragePartiel)
        {
            switch (filtreEtatLettrage)
            {
                case EtatLettrage.Tous:
                    // Aucun filtrage necessaire
                    return true;

                case EtatLettrage.Lettre:
                    // Lettered only if a matching date exists, that date is on or before the end
                    // of period P, and the matching is not partial. A matching dated after the
                    // period end counts as not yet done when viewed at P. For example, a period
                    // ending 31/03 with a matching dated 15/04 is not lettered.
                    return dateMvtLettrage != null && dateMvtLettrage.Value.CompareTo(dateFinPeriodeP) <= 0 && !estMvtLettragePartiel;

                case EtatLettrage.NonLettre:
                    // This is the exact complement of the Lettre case. Every entry falls in
                    // exactly one of the two filters, and a partial matching always counts as not
                    // lettered. If either condition changes, change the other to match.
                    return (dateMvtLettrage == null || dateMvtLettrage.Value.CompareTo(dateFinPeriodeP) > 0) || estMvtLettragePartiel;

                // Unknown filter values show the entry, the same as Tous, so a new enum member
                // never hides rows.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Créer un objet CommentairesCompteUI
        /// </summary>
        /// <param name="estAssocieIsarevise">Est associé BellatroReviser</param>
        /// <param name="estPrest">Est-il PREST</param>
        /// <returns>Retourne l'objet CommentairesCompteUI créé</returns>
        public static CommentairesCompteUI CreeCommentairesCompteUI(bool estAssocieIsarevise, bool estPrest)
        {
            // The comment list starts empty rather than null, so callers can add to it without a
            // null check.
            return new CommentairesCompteUI()
            {
                ListeCommentaire = new List<CompteCommentairePeriode>(),
                EstPrest = estPrest,
                EstAssocieIsarevise = estAssocieIsarevise
            };
        }

        /// <summary>
        /// Permet de savoir si les fonctionnalités d'association de documents par compte par exercice est limitée ou non sur la période fonction des droits obtenus
        /// </summary>
        /// <param name="estSituation">est consultation situation (vrai si à situation, faux sinon)</param>
        /// <param name="estExerciceComplet">indique si l'exercice courant est complet</param>
        /// <returns>résultat avec le message d'erreur</returns>
        public static BusinessResult PeutAssocierDocumentCptExo(bool estSituation, bool estExerciceComplet)
        {
            BusinessResult resultat = new BusinessResult();
            // Association is refused in situation mode or when the financial year is incomplete.
            // The error text is given as a full resource key, which matches CONSULTATIONGL_RESX
            // plus "AssociationDocumentImpossible".
            if (estSituation || !estExerciceComplet)
            {
                resultat.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DroitFonctionnalite, "ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.AssociationDocumentImpossible");
            }
            return resultat;
        }


        /// <summary>
        /// Colonne présentant un binding sur la ligne de consultation
        /// </summary>
        /// <param name="nomColonne">Nom de la colonne</param>
        /// <returns>Oui si la colonne a un binding sur la ligne de consultation</returns>
        public static bool EstColonneABinding(string nomColonne)
        {
            // These names must match the grid column names exactly, because string.Equals is
            // ordinal and case-sensitive. Renaming a column in the view without updating this list
            // silently drops it from the set.
            return (string.Equals(nomColonne, "xColonneCodeLettrage") ||
                    string.Equals(nomColonne, "xColonneIndicateurLettrage") ||
                    string.Equals(nomColonne, "xColonneDatePointage") ||
                    string.Equals(nomColonne, "xColonnePointage") ||
                    EstColonneDevise(nomColonne));
        }

        /// <summary>
        /// These are the four currency columns. EstColonneABinding includes them, so adding a
        /// currency column here also makes it a bound column.
        /// </summary>
        public static bool EstColonneDevise(string nomColonne)
        {
            return (string.Equals(nomColonne, "xColonneMontantDebitDevise") ||
                    string.Equals(nomColonne, "xColonneMontantCreditDevise") ||
                    string.Equals(nomColonne, "xColonneCodeDevise") ||
                    string.Equals(nomColonne, "xColonneTauxChange"));
        }


        /// <summary>
        /// Renvoie les droits sur la colonne Lettrage
        /// </summary>
        /// <param name="estPresentIndicateurLettrage">Indique si le compte ou l'écriture sont candidats au lettrage</param>
        /// <param name="estDossierEtalon">Indique si le dossier est étalon</param>
        public static RightType DroitColonneLettrage(bool estPresentIndicateurLettrage, bool estDossierEtalon)
        {
            // Si la zone lettrage existe ou si le dossier est étalon
            if (estDossierEtalon || estPresentIndicateurLettrage)
            {
                // A reference folder always shows the column, even when the account or entry has
                // no matching area.
                return RightType.ReadOnly;
            }
            else
            {
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Renvoie les droits sur l'indicateur de lettrage
        /// </summary>
        /// <param name="droitColonneLettrage">droit colonne lettrage</param>
        /// <param name="estAppelDepuisAppliExterne">Appel externe, pas d'actions possibles</param>
        /// <param name="estConsultationSeule">Consultation seule, pas d'actions possibles</param>
        public static RightType DroitColonneIndicLettrage(RightType droitColonneLettrage, bool estAppelDepuisAppliExterne, bool estConsultationSeule)
        {
            // Si la colonne lettrage est visible, que ce n'est pas un appel externe et que ce n'est pas en consultation seule
            if (droitColonneLettrage == RightType.ReadOnly && !estAppelDepuisAppliExterne && !estConsultationSeule)
            {
                // The indicator is editable only when the matching column is visible and the
                // screen allows actions. Since the input is checked against Consultation only, any
                // other column right hides the indicator.
                return RightType.Update;
            }
            else
            {
                return RightType.Hidden;
            }
        }


        /// <summary>
        /// Renvoie les droits sur la colonne pointage
        /// </summary>
        /// <param name="estComptePointable">Indique si le compte est pointable</param>
        /// <param name="estDossierEtalon">Indique si le dossier est étalon</param>
        public static RightType DroitColonnePointage(bool estComptePointable, bool estDossierEtalon)
        {
            // Si la zone pointage existe ou si le dossier est étalon
            if (estDossierEtalon || estComptePointable)
            {
                // This follows the same rule as matching: a reference folder always shows the
                // reconciliation column.
                return RightType.ReadOnly;
            }
            else
            {
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Renvoie les droits sur l'indicateur de pointage
        /// </summary>
        /// <param name="droitColonnePointage">droit colonne pointage</param>
        /// <param name="estAppelDepuisAppliExt">Appel externe, pas d'actions possibles</param>
        /// <param name="estConsultationSeule">Consultation seule, pas d'actions possibles</param>
        public static RightType DroitColonneIndicPointage(RightType droitColonnePointage, bool estAppelDepuisAppliExt, bool estConsultationSeule)
        {
            // Si la colonne pointage est visible, que ce n'est pas un appel externe et que ce n'est pas en consultation seule
            if (droitColonnePointage == RightType.ReadOnly && !estAppelDepuisAppliExt && !estConsultationSeule)
            {
                // The reconciliation indicator follows the same rule as the matching indicator. It
                // is editable only from a visible column, outside external calls and outside
                // read-only consultation.
                return RightType.Update;
            }
            else
            {
                return RightType.Hidden;
            }
        }
    }
}
