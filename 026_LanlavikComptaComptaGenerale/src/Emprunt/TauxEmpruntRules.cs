using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Stateless checks for loan interest rates; each method returns a fresh BusinessResult through
    /// its out parameter, so results from one call never accumulate into another.
    /// </summary>
    public static class TauxEmpruntRules
    {
        /// <summary>
        /// Vérifie que <paramref name="taux"/> soit compris entre 0 et 100. S'il ne l'est pas, une violation est ajoutée.
        /// </summary>
        /// <param name="taux">Taux à controler.</param>
        /// <param name="br">Retourne le business resut qui contient un param d'erreur si le taux est incorrect.</param>
        public static void VerifierTaux(decimal taux, out BusinessResult br)
        {
            br = new BusinessResult();

            // Both bounds are inclusive: 0 and 100 pass, while -0.01 or 100.01 add a violation.
            if (taux < 0 || taux > 100)
            {
                _ = br.Violations.Add(BusinessErrorKindsCompta.Emprunts.TauxIncorrect, BusinessViolationLevel.Error, EmpruntsErrorsCodes.TauxIncorrect);
            }

        }

        /// <summary>
        /// Vérifie la <paramref name="dateTauxCourant"/> pour la première valeur utile vis à vis de date de réalisation et 
        /// son positionnement par rapport aux autres dates dans la liste en fonction de l'index
        /// </summary>
        /// <param name="dateTauxCourant">La date à vérifier.</param>
        /// <param name="indexTauxCourant">Index dans la liste du taux à vérifier.</param>
        /// <param name="listeDateTaux">Liste de date contenant toutes les dates de la liste pour les comparer.</param>
        /// <param name="dateRealisation">La date de réalisation.</param>
        /// <param name="br">Retourne le business result qui contient un param d'erreur si la date est incorrecte.</param>
        public static void VerifierDate(Nullable<DateTime> dateTauxCourant, Nullable<DateTime> dateRealisation, List<Nullable<DateTime>> listeDateTaux, int indexTauxCourant, out BusinessResult br)
        {
            br = new BusinessResult();

            // A missing date adds nothing here; VerifierCompletudeTauxSimple is what reports an
            // absent date.
            if (dateTauxCourant.HasValue)
            {
                // Index 0 (or a negative index) is treated as the first rate, which must start
                // exactly on the realisation date rather than after it.
                if (indexTauxCourant <= 0)
                {
                    // Without a realisation date the first rate's date cannot be checked and
                    // passes.
                    if (dateRealisation.HasValue)
                    {
                        if (!dateTauxCourant.Value.IsEqualTo(dateRealisation.Value))
                        {
                            _ = br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DatePremierTauxIncorrecte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DatePremierTauxIncorrecte);

                            // Returning here keeps a single violation for the first rate; the
                            // duplicate scan below only runs for later rates.
                            return;
                        }
                    }
                }
                else
                {
                    // Later rates must fall strictly after the realisation date: with realisation
                    // on the 1st, a rate dated the 1st is rejected and one dated the 2nd passes.
                    if (dateRealisation.HasValue && dateTauxCourant.Value.IsLessThanOrEqualTo(dateRealisation.Value))
                    {
                        _ = br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateTauxIncorrecte, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateTauxIncorrecte);
                        return;
                    }
                    else
                    {
                        // The slot at indexTauxCourant is skipped so the date is not matched
                        // against itself; null entries are ignored.
                        for (int i = 0; i < listeDateTaux.Count; i++)
                        {
                            if (i != indexTauxCourant && listeDateTaux[i].HasValue && listeDateTaux[i].Value.IsEqualTo(dateTauxCourant.Value))
                            {
                                // One violation is added per other matching entry, so a date
                                // present three times yields two violations for each of those
                                // rates.
                                _ = br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateTauxExisteDeja, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateTauxExisteDeja);
                            }
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Vérifie que les valeurs <paramref name="date"/> et <paramref name="taux"/> soient renseignés.
        /// </summary>
        /// <param name="date">La date à vérifier.</param>
        /// <param name="taux">Le taux à vérifier.</param>
        /// <param name="br">Retourne le business resut qui contient un param d'erreur si la date ou le taux est null.</param>
        public static void VerifierCompletudeTauxSimple(Nullable<DateTime> date, Nullable<decimal> taux, out BusinessResult br)
        {
            br = new BusinessResult();

            // Only one violation is ever added: when both values are missing, only the missing
            // date is reported.
            if (!date.HasValue || !taux.HasValue)
            {
                if (!date.HasValue)
                {
                    _ = br.Violations.Add(BusinessErrorKindsCompta.Emprunts.DateObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.DateObligatoire);
                }
                else
                {
                    _ = br.Violations.Add(BusinessErrorKindsCompta.Emprunts.TauxObligatoire, BusinessViolationLevel.Error, EmpruntsErrorsCodes.TauxObligatoire);
                }
                
            }

        }

    }
}
