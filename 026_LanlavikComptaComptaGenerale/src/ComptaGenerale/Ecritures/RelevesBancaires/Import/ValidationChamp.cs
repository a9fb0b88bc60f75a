using System;
using System.Globalization;
using Lanlavik.Compta.Common;
using static Lanlavik.Compta.Common.BusinessErrorResCompta;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
    /// <summary>
    /// Outils de validation dun champ
    /// </summary>
    public static class ValidationChamp
    {
        /// <summary>
        /// Verification du nombre de caractere des chaînes de caractères alpha
        /// </summary>
        /// <param name="chaine">chaine a vérifier</param>
        /// <param name="nombreCaractere">taille maximale</param>
        /// <returns>Business Result</returns>
        public static BusinessResult ValidationAlphaCaractere(string chaine, int nombreCaractere)
        {
            // Starts with no error, so a string within the limit returns a successful result. The
            // chaine argument must not be null because its Length is read directly.
            BusinessResult br = new BusinessResult();

            //Si le nombre de caractère de la chaîne est supérieur au nombre de caractère du champ
            if (chaine.Length > nombreCaractere)
            {
                //Fichier incorrect
                br.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, ImportReleveBancaire.FichierFormatIncorrect);
            }
            return br;
        }

        /// <summary>
        /// Adaptation du nombre de caractere des chaînes de caractères alpha
        /// </summary>
        /// <param name="chaine">chaine a vérifier</param>
        /// <param name="nombreCaractere">taille maximale</param>
        public static void AdaptationAlphaCaractere(string chaine, int nombreCaractere)
        {
            //Si le nombre de caractère de la chaîne est supérieur au nombre de caractère du champ
            if (chaine.Length > nombreCaractere)
            {
                //on tronque la chaine
                chaine.TrimEtTronque(30);
            }
        }

        /// <summary>
        /// Verification du format decimal
        /// </summary>
        /// <param name="chaine">chaine a vérifier</param>
        /// <param name="longueurPartieEntiere">taille maximale partie entiere</param>
        /// <param name="longueurPartieDecimale">taille maximale partie decimale</param>
        /// <returns>Business Result</returns>
        public static BusinessResult ValidationFormatDecimal(string chaine, int longueurPartieEntiere, int longueurPartieDecimale)
        {
            // A null or empty string adds no error, so an absent amount counts as valid.
            BusinessResult br = new BusinessResult();
            //Si non vide
            if (!string.IsNullOrEmpty(chaine))
            {
                // Text that cannot be converted to a decimal is reported as an incorrect file
                // rather than thrown.
                var valeur = DecimalHelper.ConvertStringToDecimal(chaine);
                //Si la chaine n'est pas au format decimal
                if (valeur.HasValue == false)
                {
                    //Fichier incorrect
                    br.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, ImportReleveBancaire.FichierFormatIncorrect);
                }
                else
                {
                    string[] parties = valeur.Value.ToString(CultureInfo.InvariantCulture).Split('.');

                    // A value without decimals gives one part, whose integer length is checked all
                    // the same.
                    if (parties[0].Length > longueurPartieEntiere || (parties.Length == 2 && parties[1].Length > longueurPartieDecimale))
                    {
                        // Only the first breach is reported; one error is enough to reject the
                        // file.
                        br.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, ImportReleveBancaire.FichierFormatIncorrect);
                    }
                }
                
            }

            return br;
        }
    }
}
