/*
 * Answers yes/no and visibility questions about closing a VAT declaration, from the user's VAT
 * declaration right, the calculation mode, the declaration and send states and optional ids. Each
 * method is static and independent, so callers may use them in any order. Several combine a local
 * check with ClotureDeclarationTVARules or TeletransmissionRules, and only the local check is
 * short-circuited first.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    using System.Collections.Generic;

    using Enumerations;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Data;
    using Lanlavik.Rights;

    public static class ClotureDeclarationTVAUIRules
    {
        public static bool EstAfficheeGenerationRegulTVA(ModeCalculDeclarationTVA modeCalcul)
        {
            // Without the declaration right the mode is never examined and the result stays false.
            bool retour = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.TVA.TVADeclaration);

            if (retour)
            {
                switch (modeCalcul)
                {
                    case ModeCalculDeclarationTVA.RegroupementComptes:
                    case ModeCalculDeclarationTVA.CategorieTVA:
                    case ModeCalculDeclarationTVA.DecompositionMouvementTVA:
                    case ModeCalculDeclarationTVA.PlanComptableAncienneVersion:
                        retour = true;
                        break;
                    // DetailJournalTVA and any mode not listed, including values added later to
                    // the enumeration, give false.
                    case ModeCalculDeclarationTVA.DetailJournalTVA:
                        retour = false;
                        break;
                    default:
                        retour = false;
                        break;
                }
            }

            return retour;
        }

        public static bool EstPossibleGenererEcriRegul(
            System.Guid? journalId,
            EtatDeclarationTVA etatDeclaration,
            ModeCalculDeclarationTVA modeCalcul)
        {
            bool retour = true;
            // A missing journal id refuses generation whatever the state and mode allow.
            if (!journalId.HasValue || !ClotureDeclarationTVARules.EstPossibleGenererEcriRegul(etatDeclaration, modeCalcul))
            {
                retour = false;
            }

            return retour;
        }

        public static bool EstAfficheeNouvDateRefTVA(
            ModeCalculDeclarationTVA modeCalcul,
            List<DeclarationTVA> listeDeclarationTVAExistantes)
        {
            bool retour = false;

            // Other modes always give false. For RegroupementComptes, one existing declaration
            // gives false and two or more give true.
            if (modeCalcul == ModeCalculDeclarationTVA.RegroupementComptes)
            {
                retour = listeDeclarationTVAExistantes.Count > 1;
            }

            return retour;
        }

        public static bool EstAfficheeConfirmationClotureSansEcriRegul(
            ModeCalculDeclarationTVA modeCalcul,
            System.Guid? ecriRegulId)
        {
            bool retour = false;
            switch (modeCalcul)
            {
                case ModeCalculDeclarationTVA.RegroupementComptes:
                case ModeCalculDeclarationTVA.CategorieTVA:
                    // In these two modes the confirmation is shown only while no regularisation
                    // entry id exists; once one is set it is skipped.
                    if (!ecriRegulId.HasValue)
                    {
                        retour = true;
                    }

                    break;
                case ModeCalculDeclarationTVA.DetailJournalTVA:
                case ModeCalculDeclarationTVA.DecompositionMouvementTVA:
                    break;
                default:
                    break;
            }

            return retour;
        }

        public static bool EstPossibleCloturerDeclTVA(
            System.DateTime? nouvDateRefTVA,
            EtatDeclarationTVA etatDeclaration)
        {
            // The state rule is consulted only once a new VAT reference date has been entered.
            return nouvDateRefTVA.HasValue && ClotureDeclarationTVARules.EstPossibleCloturerDeclTVA(etatDeclaration);
        }

        internal static bool EstAfficheeConfirmationClotureSansGeneration(
            DeclarationTVA declarationTVA,
            IList<string> listeDestinataires)
        {
            // Besides the not-sent state, the recipient list must be non-null; an empty list still
            // passes.
            return declarationTVA.EtatEnvoi == EtatEnvoiDeclarationTVA.NonEnvoyee
                   && (listeDestinataires != null && listeDestinataires.Count >= 0);
        }

        internal static RightType EstVisibleGenerationEdi(DeclarationTVA declarationTVA, bool estTeleExcluDmdeTrav)
        {
            ////Vérification des droits fonctionnels
            if (!ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.TVA.TVADeclaration))
            {
                return RightType.Hidden;
            }

            ////Si la télétransmission de l'exlu des déclaration de travaux est activée, ne jamais permettre la transmission EDI
            if (estTeleExcluDmdeTrav)
            {
                return RightType.Hidden;
            }

            // Reached only with the right and with the exclusion flag off; a state that allows
            // declaration teletransmission goes straight to Update.
            if (!TeletransmissionRules.EstPossibleTeletransDeclSelonEtat(declarationTVA.EtatDecl))
            {
                // Otherwise acomptes can still keep the action editable, provided some exist and
                // the state allows sending acomptes.
                if (declarationTVA.ListeAcompte.IsNullOrEmpty()
                    || !TeletransmissionRules.EstPossibleTeletransAcompteSelonEtat(declarationTVA.EtatDecl))
                {
                    // Among the refused cases, only a declaration closed with a captured
                    // declaration stays visible, read-only; the rest are hidden.
                    if (declarationTVA.EtatDecl == EtatDeclarationTVA.ClotureeAvecDeclarationSaisie)
                    {
                        return RightType.ReadOnly;
                    }

                    return RightType.Hidden;
                }
            }

            return RightType.Update;
        }
    }
}
