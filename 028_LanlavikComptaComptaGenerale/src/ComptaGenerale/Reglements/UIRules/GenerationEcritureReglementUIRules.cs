using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using System.Windows;
using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules
{
    /// <summary>
    /// Classe <see cref="GenerationEcritureReglementUIRules" />
    /// </summary>
    public static class GenerationEcritureReglementUIRules
    {
        /// <summary>
        /// Trouver le journal associé au compte
        /// </summary>
        /// <param name="compteTransitionId">compte de transition, ou Guid.Empty.</param>
        /// <param name="compteReglementId">compte de règlement choisit par l'utilisateur.</param>
        /// <param name="listeJournal">List de journaux disponible</param>
        public static Guid DonnerJournalPourEcritureReglement(Guid compteTransitionId, Guid compteReglementId, List<Journal> listeJournal)
        {
            Guid compteAssocieJournal;

            // Guid.Empty is returned when no journal's counterpart account matches.
            Guid journalId = Guid.Empty;

            // Si on a pas de compte de transition, on prends le compte de reglement.
            if (!Equals(compteTransitionId, Guid.Empty))
            {
                compteAssocieJournal = compteTransitionId;
            }
            else
            {
                compteAssocieJournal = compteReglementId;
            }

            foreach (Journal journal in listeJournal)
            {
                // The first matching journal in list order wins, so the order of the list decides
                // between several matches.
                if (Equals(journal.CptContrepartieId, compteAssocieJournal))
                {
                    journalId = journal.Id;
                    break;
                }
            }

            return journalId;
        }

        /// <summary>
        /// Vérifie le type de journal avec le type de réglement.
        /// </summary>
        /// <param name="journal">Journal de réglement.</param>
        /// <param name="typeReglement">type du réglement.</param>
        /// <returns>true si OK</returns>
        public static Boolean ControlerTypeJournal(Journal journal, TypeReglement typeReglement)
        {
            Boolean estJournalOK = false;

            // Pour les règlements on ne peut utiliser que les journaux de règlements et de virements
            if (journal.TypeJournal == TypeJournal.Tresorerie)
            {
                estJournalOK = true;
            }
            else if (typeReglement == TypeReglement.Prelevement && journal.TypeJournal == TypeJournal.Banque)
            {
                estJournalOK = true;
            }

            return estJournalOK;
        }

        #region regles UI rules

        #region Date & libellé des écritures de règlement

        /// <summary>
        /// Donner la prise en compte ou non des mentions date écriture  et libellé.
        /// Ces valeurs sont lus dans les préférences et surchargées par des autres préférences si besoin.
        /// </summary>
        /// <param name="prefRgltFrs">les préférences du GL</param>
        /// <param name="visibiliteDate">la visibilité date piece</param>
        /// <param name="visibiliteLibelle">la visibilité de libéllé</param>
        public static BusinessResult DonnerVisibiliteDateLibelle(CO_PrefRgltFrs prefRgltFrs, out Visibility visibiliteDate, out Visibility visibiliteLibelle)
        {
            BusinessResult result = new BusinessResult();
            visibiliteDate = Visibility.Visible;
            visibiliteLibelle = Visibility.Visible;
            // GenererUneEcriRglt must be set; a null value throws here.
            if (!prefRgltFrs.GenererUneEcriRglt.Value)
            {
                // Par défaut, le champ est caché...
                visibiliteLibelle = Visibility.Hidden;

                // A missing date mode is reported as an error, yet the date stays visible and the
                // label stays hidden.
                if (!prefRgltFrs.ModeGenererDtPiece.HasValue)
                {
                    result.AddError(Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefRgltFournIncomplet",
                        Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefDatePiece"));
                }
                else if (prefRgltFrs.ModeGenererDtPiece.Value != ModeGenererDtPiece.DateVisaDossier)
                {
                    visibiliteDate = Visibility.Hidden;
                }
            }
            return result;
        }

        #endregion

        #region Gestion des numéros

        /// <summary>
        /// Détermine la visibilité des numéros de pièce des règlements tiers.
        /// </summary>
        /// <remarks>Cette méthode se base sur les préférences saisies par l'utilisateur dans le dossier courant</remarks>
        /// <param name="prefRgltFrs">Les préférences en cours</param>
        /// <returns>Une valeur de <see cref="Visibility"/></returns>
        public static BusinessResult<Visibility> DonnerVisibiliteNumero(CO_PrefRgltFrs prefRgltFrs)
        {
            BusinessResult<Visibility> result = new BusinessResult<Visibility>();
            Visibility visibiliteNumero = Visibility.Hidden;

            // A missing number mode is reported as an error and the number stays hidden.
            if (!prefRgltFrs.ModeGenererNoPiece.HasValue)
            {
                result.AddError(Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefRgltFournIncomplet",
                    Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Reglements.ReglementTiersErrors.PrefNoPiece"));
            }
            else if (prefRgltFrs.GenererUneEcriRglt.Value || (prefRgltFrs.GlobaliserMvtFrs.Value
                || prefRgltFrs.ModeGenererNoPiece == ModeGenererNoPiece.NoIdentifiant))
            {
                visibiliteNumero = Visibility.Visible;
            }
            result.Value = visibiliteNumero;
            return result;
        }

        #endregion

        #endregion


    }
}
