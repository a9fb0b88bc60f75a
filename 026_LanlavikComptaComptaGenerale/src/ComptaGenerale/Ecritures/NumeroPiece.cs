using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Numero de piece
    /// </summary>
    public class NumeroPiece
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="noPiece"></param>
        public NumeroPiece(string noPiece)
        {
            DecouperNoPiece(noPiece);
        }

        /// <summary>
        /// Prefixe 
        /// </summary>
        public string PrefixeAlpha { get; set; }

        /// <summary>
        /// Suffixe
        /// </summary>
        public string SuffixeNumerique { get; set; }

        private void DecouperNoPiece(string noPiece)
        {
            System.Text.StringBuilder suffixNumerique = new System.Text.StringBuilder();
            // Digits are taken from the end until a non-digit appears, so "AB12C009" gives the
            // prefix "AB12C" and the suffix "009". An all-digit number leaves an empty prefix;
            // null or empty input leaves the prefix as given and an empty suffix.
            while (!string.IsNullOrEmpty(noPiece) && char.IsDigit(noPiece.Last()))
            {
                suffixNumerique.Insert(0, noPiece.Last());
                noPiece = noPiece.Remove(noPiece.Length - 1);
            }
            PrefixeAlpha = noPiece;
            SuffixeNumerique = suffixNumerique.ToString();
        }

        /// <summary>
        /// Méthode permettant de savoir si un numéro de pièce est supérieur à un autre
        /// </summary>
        /// <param name="noPieceCompare">Numéro de pièce à comparer</param>
        /// <param name="noPieceReference">Numéro de pièce servant de référence</param>
        /// <returns>True si le numéro de pièce comparé est bien supérieur</returns>
        public static bool EstNoPieceSuperieur(string noPieceCompare, string noPieceReference)
        {
            bool noPieceSup = false;

            if (!StringHelper.IsNullOrEmpty(noPieceCompare))
            {
                // Any non-empty number counts as later than an empty reference.
                if (StringHelper.IsNullOrEmpty(noPieceReference))
                {
                    noPieceSup = true;
                }
                else
                {
                    NumeroPiece noPieceCompareObject = new NumeroPiece(noPieceCompare);
                    NumeroPiece noPieceReferenceObject = new NumeroPiece(noPieceReference);

                    // The prefix decides first. A greater prefix wins whatever the digits, and the
                    // comparison follows the current culture and ignores case, so "ab1" and "AB1"
                    // have equal prefixes.
                    int comparaisonAlpha = String.Compare(noPieceCompareObject.PrefixeAlpha, noPieceReferenceObject.PrefixeAlpha, StringComparison.CurrentCultureIgnoreCase);
                    if (comparaisonAlpha > 0)
                    {
                        noPieceSup = true;
                    }
                    else
                    {
                        // sinon il y a un problème dans la valeur alpha du numéro comparé, on ne connait pas l'ordre des suffixes dans ce cas
                        int noPieceCompareNumeAsInteger, noPieceReferenceNumeAsInteger;
                        // Prefixes are equal here, so the suffixes are compared as integers: "A10"
                        // comes after "A9" although a text comparison would put it first. If
                        // either suffix is empty or outside the int range, TryParse fails and the
                        // result stays false.
                        if (comparaisonAlpha == 0 && int.TryParse(noPieceCompareObject.SuffixeNumerique, out noPieceCompareNumeAsInteger)
                            && int.TryParse(noPieceReferenceObject.SuffixeNumerique, out noPieceReferenceNumeAsInteger))
                        {
                            noPieceSup = noPieceCompareNumeAsInteger > noPieceReferenceNumeAsInteger;
                        }
                    }
                }
            }

            return noPieceSup;
        }

        /// <summary>
        /// Vérifie que le numéro de pièce avec les données courantes sera bien incrémentable
        /// </summary>
        /// <returns>Booléen</returns>
        public bool VerifierIncrementationAuto()
        {
            return !string.IsNullOrEmpty(SuffixeNumerique);
        }

        /// <summary>
        /// Incrémentation du num de piece
        /// </summary>
        /// <returns>Num de pièce</returns>
        public string IncrementerAutoNoPiece()
        {
            // Suffix Numérique
            int noPieceNumeCourantAsInt;
            int noPieceNumeSuivantAsInt = 0;
            string noPieceNumeSuivant = string.Empty;
            string noPieceNumeDecoupage = string.Empty;

            // Without a numeric suffix an empty string is returned; VerifierIncrementationAuto
            // checks this beforehand.
            if (!string.IsNullOrEmpty(this.SuffixeNumerique))
            {
                // If the suffix exceeds the int range, parsing fails and the next value is
                // computed from 0, giving 1 padded to the suffix width.
                if (int.TryParse(this.SuffixeNumerique, out noPieceNumeCourantAsInt))
                {
                    noPieceNumeSuivantAsInt = noPieceNumeCourantAsInt + 1;
                }

                noPieceNumeSuivant = noPieceNumeSuivantAsInt.ToString(CultureInfo.InvariantCulture);
                // Leading zeros keep the suffix width: "0099" becomes "100", which is padded to
                // "0100". A result longer than the suffix is kept whole.
                noPieceNumeSuivant = AjouterNombreZeroNumeroPiece(this.SuffixeNumerique,noPieceNumeSuivant);
                // Si le numro de piece alpha+num+num suivant dépasszle nb de caractere max, on repart de 0
                if (noPieceNumeSuivant.Length + this.PrefixeAlpha.Length > Ecritures.EcritureRules.TailleSaisieNumeroPiece)
                {
                    noPieceNumeSuivant = "0";
                    noPieceNumeSuivant = AjouterNombreZeroNumeroPiece(this.SuffixeNumerique, noPieceNumeSuivant);
                }
                noPieceNumeDecoupage = this.PrefixeAlpha + noPieceNumeSuivant;
            }

            return noPieceNumeDecoupage;
        }

        private static string AjouterNombreZeroNumeroPiece(string numeroSuffixe, string numeroSuffixeSuivant)
        {
            // Pads on the left with zeros up to the length of numeroSuffixe and never truncates.
            if(numeroSuffixeSuivant.Length < numeroSuffixe.Length)
            {
                System.Text.StringBuilder zeroCompletion = new System.Text.StringBuilder();
                for (int i = 0; i < numeroSuffixe.Length - numeroSuffixeSuivant.Length; i++)
                {
                    zeroCompletion.Insert(0, "0");
                }
                zeroCompletion.Append(numeroSuffixeSuivant);
                numeroSuffixeSuivant = zeroCompletion.ToString();
            }
            return numeroSuffixeSuivant;
        }

        /// <summary>
        /// Décrémentation du num de piece
        /// </summary>
        /// <returns>Num de pièce</returns>
        public string DecrementerAutoNoPiece()
        {
            // Suffix Numérique
            int noPieceNumeCourantAsInt;
            int noPieceNumeSuivantAsInt = 0;
            string noPieceNumeSuivant = string.Empty;

            // An empty suffix fails to parse, so the result is the prefix followed by "0".
            if (int.TryParse(this.SuffixeNumerique, out noPieceNumeCourantAsInt))
            {
                noPieceNumeSuivantAsInt = noPieceNumeCourantAsInt - 1;
            }
            noPieceNumeSuivant = noPieceNumeSuivantAsInt.ToString(CultureInfo.InvariantCulture);
            noPieceNumeSuivant = AjouterNombreZeroNumeroPiece(this.SuffixeNumerique, noPieceNumeSuivant);


            return this.PrefixeAlpha + noPieceNumeSuivant;
        }

    }
}
