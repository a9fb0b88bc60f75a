/*
 * Checks an optional SIRET. Null or empty input gives a result with no errors. Otherwise the
 * trimmed text must parse as a long and be exactly SiretTailleMax (14) characters long, or one
 * DonneeIncorrecte error is added.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises
{
    public static class SiretRules
    {
        public static readonly int SiretTailleMax = 14;

        public static BusinessResult VerifierSiret(string siret)
        {
            var result = new BusinessResult();
            // Whitespace-only input passes this test, trims to an empty string, fails the parse
            // and so gets the error.
            if (!string.IsNullOrEmpty(siret))
            {
                var siretTrim = siret.Trim();
                long siretLong;
                if (!long.TryParse(siretTrim, out siretLong) || siretTrim.Length != SiretTailleMax)
                {
                    result.AddError(
                        COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.Siret.NumeroSiretChiffreTaille");
                }
            }
            return result;
        }
    }
}
