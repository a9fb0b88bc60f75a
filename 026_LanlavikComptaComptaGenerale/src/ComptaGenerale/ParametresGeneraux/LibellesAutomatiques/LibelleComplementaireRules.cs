/*
 * Validates a complementary automatic label and copies one. The check runs every rule and collects
 * each failure in one BusinessResult, so a single field can carry more than one error. The copy
 * builds a new object field by field and keeps the source's identifiers.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Règles de gestion associées au libellé automatique complémentaire
    /// </summary>
    public static class LibelleComplementaireRules
    {
        #region Methodes

        /// <summary>
        /// Contrôle la cohérence d'un libellé automatique complémentaire
        /// </summary>
        /// <param name="libelleCompl">Libellé automatique complémentaire</param>
        /// <returns>Résultat du contrôle de validité</returns>
        public static BusinessResult ControlerLibelleComplementaire(LibelleComplementaire libelleCompl)
        {
            // No rule returns early, so the caller sees all invalid fields together.
            BusinessResult result = new BusinessResult();

            // ****************************
            // Libellé de reconnaissance
            // ****************************
            if (string.IsNullOrWhiteSpace(libelleCompl.LibelleReconnaissance))
            {
                result.AddError(() => libelleCompl.LibelleReconnaissance,
                                BusinessErrorKindsCompta.Ecriture.LibAutoDonneeRequise,
                                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.LibelleComplRequis");
            }

            // ****************************
            // Caractère de début
            // ****************************
            if (libelleCompl.CaractDebut.HasValue)
            {
                // Character positions start at 1, and a null position is not checked. E.g.
                // CaractDebut 0 gets CaractInvalide.
                if (libelleCompl.CaractDebut.Value < 1)
                {
                    result.AddError(() => libelleCompl.CaractDebut,
                                    BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide,
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.CaractInvalide");
                }
            }

            // ****************************
            // Caractère de fin
            // ****************************
            if (libelleCompl.CaractFin.HasValue)
            {
                // The end position has the same lower bound of 1.
                if (libelleCompl.CaractFin.Value < 1)
                {
                    result.AddError(() => libelleCompl.CaractFin,
                                    BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide,
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.CaractInvalide");
                }
            }

            // ****************************
            // Caractère de début et de fin
            // ****************************
            if (libelleCompl.CaractDebut.HasValue)
            {
                // Order is checked only when both positions are set, and equal positions pass.
                // E.g. CaractDebut 5 and CaractFin 3 put CaractInvalide on CaractFin. With
                // CaractDebut 0 and CaractFin -1, CaractDebut gets one error and CaractFin gets
                // two: one from its own bound and one from this order check.
                if (libelleCompl.CaractFin.HasValue)
                {
                    if (libelleCompl.CaractDebut.Value > libelleCompl.CaractFin.Value)
                    {
                        result.AddError(() => libelleCompl.CaractFin,
                                        BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide,
                                        "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.CaractInvalide");
                    }
                }
            }

            // ****************************
            // Compte et montant
            // ****************************
            if (libelleCompl.Zone == ZoneLibelleCompl.Montant)
            {
                // A label on the amount zone needs an account code. For other zones CodeCompte is
                // not checked.
                if (string.IsNullOrWhiteSpace(libelleCompl.CodeCompte))
                {
                    result.AddError(() => libelleCompl.CodeCompte,
                                    BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide,
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.CptEtMontantRequis");
                }
            }

            // ****************************
            // Contrepartie et sens différent
            // ****************************
            if (libelleCompl.SensMontant == SensMontantLibelleCompl.Differents)
            {
                // When the amount direction is Differents, a counterpart account code is required.
                // For other directions it is not checked.
                if (string.IsNullOrWhiteSpace(libelleCompl.CodeCptContrePartie))
                {
                    result.AddError(() => libelleCompl.CodeCptContrePartie,
                                    BusinessErrorKindsCompta.Ecriture.LibAutoDonneeInvalide,
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.LibelleAutomatiqueErrors.CptContrePartieRequis");
                }
            }

            return result;
        }

        /// <summary>
        /// Duplique un libellé automatique complémentaire
        /// </summary>
        /// <param name="libelleSource">Libellé source</param>
        /// <returns>Libellé dupliqué</returns>
        public static LibelleComplementaire DupliquerLibelleComplementaire(LibelleComplementaire libelleSource)
        {
            // The copy keeps Id, DossierId and LibelleAutomatiqueId unchanged, so a caller placing
            // it under another label or folder must set these itself. A property added to
            // LibelleComplementaire is copied only if it is also listed here.
            return new LibelleComplementaire
            {
                CaractDebut = libelleSource.CaractDebut,
                CaractFin = libelleSource.CaractFin,
                CodeCompte = libelleSource.CodeCompte,
                CodeCptContrePartie = libelleSource.CodeCptContrePartie,
                DossierId = libelleSource.DossierId,
                Id = libelleSource.Id,
                LibelleAutomatiqueId = libelleSource.LibelleAutomatiqueId,
                LibelleMouvement = libelleSource.LibelleMouvement,
                LibelleReconnaissance = libelleSource.LibelleReconnaissance,
                MontantFixe = libelleSource.MontantFixe,
                NoOrdre = libelleSource.NoOrdre,
                NumeroMouvement = libelleSource.NumeroMouvement,
                SensMontant = libelleSource.SensMontant,
                Zone = libelleSource.Zone
            };
        }

        #endregion
    }
}
