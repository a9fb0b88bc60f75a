using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public static class NumeroReglementRules
    {

        /// <summary>
        /// Longueur maximale du numero de règlement utilisé (en pratique "8" pour les numéros de règlements autogénérés)
        /// 
        /// Le système est impacté lorsque l'on change sur le dossier la taille du champ code réglement, 
        /// ainsi que le format de numérotation lorsqu'il subit des modifications ainsi que l'ajout de nouveau type.
        /// 
        /// ETAT ACTUEL :
        /// Lorsque le premier numéro généré, est généré avec la longueur maximal 
        /// il peut provoquer un DoublonException si on relance une deuxième fois la génération automatique
        /// </summary>
        public static readonly int LongueurMaxNumero = 8;

        /// <summary>
        /// Orders payment numbers by alphabetic prefix (case-insensitive ordinal), then by numeric
        /// suffix as a number, so "A9" sorts before "A10". Null or empty sorts first.
        /// </summary>
        public static int Comparer(string numero1, string numero2)
        {
            if (string.IsNullOrEmpty(numero1) && string.IsNullOrEmpty(numero2))
                return 0;
            if (string.IsNullOrEmpty(numero1))
                return -1;
            if (string.IsNullOrEmpty(numero2))
                return 1;

            string prefix1;
            string suffix1;
            string prefix2;
            string suffix2;

            DecouperNoReglement(numero1, out prefix1, out suffix1);
            DecouperNoReglement(numero2, out prefix2, out suffix2);


            int compare = String.Compare(prefix1, prefix2, StringComparison.OrdinalIgnoreCase);
            if (compare == 0)
            {
                long nB1, nB2;
                // If either suffix is empty or too long for a long, the result stays 0 and the
                // numbers count as equal.
                if (long.TryParse(suffix1, out nB1) && long.TryParse(suffix2, out nB2))
                {
                    if (nB1 < nB2)
                        compare = -1;
                    else if (nB1 > nB2)
                        compare = 1;
                    // si compare == 0, laisser le tri initiale               
                }
            }
            else if (compare < 0)
            {
                compare = -1;
            }
            else if (compare > 0)
            {
                compare = 1;
            }
            return compare;
        }

        /// <summary>
        /// Splits off the trailing digits, e.g. "ASD0042" gives "ASD" and "0042". The loop runs
        /// down to index 0, so an all-digit number like "123" gives an empty prefix:
        /// "" and "123".
        /// </summary>
        private static void DecouperNoReglement(string numero, out string prefixAlpha, out string suffixeNumerique)
        {
            int partieNumerique = -1;
            //  On parcours en partie numérique au plus tard
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                // la position en cours est elle numérique
                if (('0' > numero[i]) || (numero[i] > '9'))
                {
                    // Si on sort, on arrête 
                    break;
                }
                partieNumerique = i;
            }
            if (partieNumerique != -1)
            {
                // Prefix alpha numeric  
                prefixAlpha = numero.Substring(0, partieNumerique);

                // Si existence d'une parti numérique 
                suffixeNumerique = numero.Substring(partieNumerique);

            }
            else
            {
                prefixAlpha = numero;
                suffixeNumerique = string.Empty;
            }
        }

        /// <summary>
        /// Incrémente le suffixe numérique en cas de débordement 
        /// par exemple (ASD9999 + 1 = ASD10000)
        /// </summary>
        /// <param name="numero"></param>
        /// <returns></returns>
        public static string IncrementerNumero(string numero)
        {
            int partieNumerique = -1;
            long noNum;
            //  On parcours en partie numérique au plus tard
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                char c = numero[i];
                // la position en cours est elle numérique
                if (('9' < c) || (c < '0'))
                {
                    // Si on sort, on arrête 
                    break;
                }

                // La partie numérique commence en i
                partieNumerique = i;
                // Stopping at the first non-9 digit limits the rewritten part to the span that
                // actually changes, which preserves leading zeros.
                if (c != '9')
                {
                    // Si le chiffre est différent de 9, alors on sort
                    break;
                }
            }

            if ((partieNumerique != -1) && (long.TryParse(numero.Substring(partieNumerique), out noNum)))
            {
                string nouvNum = (noNum + 1).ToString(CultureInfo.InvariantCulture);

                // Le numéro suivant est par exemple 19999999 => 20000000 
                // Or la longueur maximum autorisé est de LongueurMaxNumero (8 dans le cas du numérotage automatique des règlements)
                // donc il faut tronquer ce numéro pour conserver la longueur 8
                // 19999999 => 9999999 car le numéro de compte serait 10000000
                return numero.Substring(0, partieNumerique) + (partieNumerique + nouvNum.Length <= LongueurMaxNumero ? nouvNum : nouvNum.Substring(1));

            }
            else
            {
                return numero;
            }
        }

        /// <summary>
        /// Subtracts one from the trailing number, rewriting only from the last non-zero digit
        /// onward, so "A0020" becomes "A0019". If all trailing digits are 0 or there are none, the
        /// number is returned unchanged.
        /// </summary>
        public static string DecrementerNumero(string numero)
        {
            int partieNumerique = -1;
            long noNum;
            //  On parcours en partie numérique au plus tard
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                char c = numero[i];
                // la position en cours est elle numérique
                if (('9' < c) || (c < '0'))
                {
                    // Si on sort, on arrête 
                    break;
                }
                else if (c != '0')
                {
                    // Le chiffre différent de 0, on sort
                    partieNumerique = i;
                    break;
                }
            }

            if ((partieNumerique != -1) && (long.TryParse(numero.Substring(partieNumerique), out noNum)))
            {
                string nouvNum = (noNum - 1).ToString(CultureInfo.InvariantCulture);

                // Le numéro précédent est par exemple 10000000 => 09999999 au lieu de 9999999 
                // pour le comparaisons de numéro sous forme de string
                return numero.Substring(0, partieNumerique) + (partieNumerique + nouvNum.Length < numero.Length ? "0" : string.Empty) + nouvNum;

            }
            else
            {
                return numero;
            }
        }
    }
}
