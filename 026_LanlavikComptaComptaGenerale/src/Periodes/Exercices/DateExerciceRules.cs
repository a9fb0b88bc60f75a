/*
 * Validation rules that check dates against accounting periods (exercices) and return a
 * BusinessResult instead of throwing. Two rules compare a start and an end date. The others ask
 * the supplied IFournisseurDonneesExercice for the exercice that contains a date. They add an
 * error only when that lookup succeeds but finds no exercice, then merge the lookup result. The
 * class keeps no state, so the rules can be called in any order.
 */
using System;

using Lanlavik.Data;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    public static class DateExerciceRules
    {
        /// <summary>
        /// Succeeds when dateDebut is on or before dateFin, using the DateOnly comparison, so equal
        /// dates pass. Otherwise Value is false and an error is added.
        /// </summary>
        public static BusinessResult<bool> ControlerDateDebutInfDateFin(DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            result.Value = DateHelper.IsLessThanOrEqualTo(dateDebut, dateFin, DateComparisonType.DateOnly);
            if (!result.Value)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin, "Common.CommonErrors.DateDebutSuperieureDateFin");
            }
            return result;
        }

        /// <summary>
        /// Runs the same comparison as ControlerDateDebutInfDateFin and fails on the same inputs.
        /// Only the error kind and message key differ, so the message can point at the end date.
        /// </summary>
        public static BusinessResult<bool> ControlerDateFinSupDateDebut(DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();

            result.Value = DateHelper.IsLessThanOrEqualTo(dateDebut, dateFin, DateComparisonType.DateOnly);
            if (!result.Value)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DateFinInferieureDateDebut, "Common.CommonErrors.DateFinInferieureDateDebut");
            }
            return result;
        }

        /// <summary>
        /// Valide que la date est comprise dans un exercice existant
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="dateExo"></param>
        /// <returns></returns>
        public static BusinessResult<bool> ControlerDateDansExercice(FiltreExercice filtre, DateTime dateExo, IFournisseurDonneesExercice fournisseurDonneesExercice)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Nothing in this method sets Value to true, even when an exercice is found. Callers
            // should read IsSuccess and the errors, not Value.
            result.Value = false;

            BusinessResult<Exercice> resultExo = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, dateExo);
            // A failed lookup is not reported as "no exercice found". Its own errors reach the
            // caller through the Merge that follows.
            if (resultExo.IsSuccess && resultExo.Value is null)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Common.ExerciceErrors.AucunExerciceTrouve");
            }
            result.Merge(resultExo);
            return result;
        }

        /// <summary>
        /// Same logic as ControlerDateDansExercice. The message key tells the user that the end
        /// date is the one outside every exercice.
        /// </summary>
        public static BusinessResult<bool> ControlerDateFinDansExercice(FiltreExercice filtre, DateTime dateExo, IFournisseurDonneesExercice fournisseurDonneesExercice)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;

            BusinessResult<Exercice> resultExo = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, dateExo);
            if (resultExo.IsSuccess && resultExo.Value is null)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Common.ExerciceErrors.DateFinAucunExerciceTrouve");
            }
            result.Merge(resultExo);
            return result;
        }

        /// <summary>
        /// Same logic as ControlerDateDansExercice, with a message key that names the start date.
        /// </summary>
        public static BusinessResult<bool> ControlerDateDebutDansExercice(FiltreExercice filtre, DateTime dateExo, IFournisseurDonneesExercice fournisseurDonneesExercice)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;

            BusinessResult<Exercice> resultExo = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, dateExo);
            if (resultExo.IsSuccess && resultExo.Value is null)
            {
                result.AddError(BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Common.ExerciceErrors.DateDebutAucunExerciceTrouve");
            }
            result.Merge(resultExo);
            return result;
        }

        /// <summary>
        /// Contrôle la date est dans un exercice actif
        /// </summary>
        /// <param name="filtre">Filtre exercice</param>
        /// <param name="date">Date à contrôler</param>
        /// <returns></returns>
        public static BusinessResult ControlerDateDansExerciceActif(FiltreExercice filtre, DateTime date, IFournisseurDonneesExercice fournisseurDonneesExercice)
        {
            // Non-generic result: success is read from IsSuccess alone.
            BusinessResult result = new BusinessResult();

            BusinessResult<Exercice> chargerExercice = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, date);
            if (chargerExercice.IsSuccess)
            {
                if (chargerExercice.Value is null)
                {
                    // This only checks that an exercice exists for the date. Any restriction to
                    // active exercices depends on how ChargerExerciceParDate applies the filter.
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, ExerciceCodes.DatesDansExerciceErronees);
                }
            }

            // Merging after the null check keeps lookup failures and the missing-exercice error in
            // one result.
            result.Merge(chargerExercice);
            return result;
        }
    }
}
