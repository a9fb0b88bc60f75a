using Lanlavik.Data;
using static Lanlavik.Math;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Fonctions mathématiques pour la CFGIP (eg: calcul arrondi suivant les règles de la cfgip, etc.)
    /// </summary>
    public static class CFGIPMath
    {
        /// <summary>
        /// Calcule dynamiquement l'arrondi en fonction du type passé en paramètre
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="typeArrondi"></param>
        /// <returns></returns>
        public static double CalculeArrondi(double valeur, TypeArrondi typeArrondi)
        {
            switch (typeArrondi)
            {
                case TypeArrondi.DeuxDecimales:
                    return Lanlavik.Math.Round(RoundKind.RoundDown, valeur, 2);

                case TypeArrondi.UneDecimale:
                    return Lanlavik.Math.Round(RoundKind.RoundDown, valeur, 1);

                case TypeArrondi.Unite:
                    return Lanlavik.Math.Round(RoundKind.RoundDown, valeur, 0);

                case TypeArrondi.ALaDiziemeInferieureOuSuperieure:
                    return CalculeArrondiAValeur(valeur, 10);

                case TypeArrondi.ALaCentaineInferieureOuSuperieure:
                    return CalculeArrondiAValeur(valeur, 100);

                default:
                    return valeur;
            }
        }

        /// <summary>
        /// Méthode qui permet d'arrondir au plus proche vers le haut ou le bas, la valeur spécifiée
        /// </summary>
        /// <param name="valeurAArrondir">Valeur à arrondir en arrondie</param>
        /// <param name="valeurCible">Multiple par lequel on doit arrondir la valeur</param>
        /// <returns>Valeur arrondie</returns>
        public static double CalculeArrondiAValeur(double valeurAArrondir, int valeurCible)
        {
            var valeurInferieure = (int)(valeurAArrondir - valeurAArrondir % valeurCible);
            var valeurSuperieure = valeurInferieure + valeurCible;

            var resteDifferenceAvecInferieure = valeurAArrondir - valeurInferieure;
            var resteDifferenceAvecSuperieure = valeurSuperieure - valeurAArrondir;

            return resteDifferenceAvecInferieure < resteDifferenceAvecSuperieure
                       ? valeurInferieure
                       : valeurSuperieure;
        }

        /// <summary>
        /// Calcule dynamiquement l'arrondi en fonction du type passé en paramètre
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="typeArrondi"></param>
        /// <returns></returns>
        public static decimal CalculeArrondi(decimal valeur, TypeArrondi typeArrondi)
        {
            switch (typeArrondi)
            {
                case TypeArrondi.DeuxDecimales:
                    return Lanlavik.Math.Round(RoundKind.RoundDown, valeur, 2);

                case TypeArrondi.UneDecimale:
                    return Lanlavik.Math.Round(RoundKind.RoundDown, valeur, 1);

                case TypeArrondi.Unite:
                    return Lanlavik.Math.Round(RoundKind.RoundDown, valeur, 0);

                case TypeArrondi.ALaDiziemeInferieureOuSuperieure:
                    return CalculeArrondiAValeur(valeur, 10);

                case TypeArrondi.ALaCentaineInferieureOuSuperieure:
                    return CalculeArrondiAValeur(valeur, 100);

                default:
                    return valeur;
            }
        }
        /// <summary>
        /// Méthode qui permet d'arrondir au plus proche vers le haut ou le bas, la valeur spécifiée
        /// </summary>
        /// <param name="valeurAArrondir">Valeur à arrondir en arrondie</param>
        /// <param name="valeurCible">Multiple par lequel on doit arrondir la valeur</param>
        /// <returns>Valeur arrondie</returns>
        public static decimal CalculeArrondiAValeur(decimal valeurAArrondir, int valeurCible)
        {
            var valeurInferieure = (int)(valeurAArrondir - valeurAArrondir % valeurCible);
            var valeurSuperieure = valeurInferieure + valeurCible;

            var resteDifferenceAvecInferieure = valeurAArrondir - valeurInferieure;
            var resteDifferenceAvecSuperieure = valeurSuperieure - valeurAArrondir;

            return resteDifferenceAvecInferieure < resteDifferenceAvecSuperieure
                       ? valeurInferieure
                       : valeurSuperieure;
        }

        /// <summary>
        /// Calcule dynamiquement l'arrondi en fonction du type passé en paramètre
        /// </summary>
        /// <param name="valeur"></param>
        /// <param name="typeArrondi"></param>
        /// <returns></returns>
        public static decimal CalculeArrondiAuSuperieur(decimal valeur, TypeArrondi typeArrondi)
        {
            switch (typeArrondi)
            {
                case TypeArrondi.DeuxDecimales:
                    return Lanlavik.Math.Round(RoundKind.RoundUp, valeur, 2);

                case TypeArrondi.UneDecimale:
                    return Lanlavik.Math.Round(RoundKind.RoundUp, valeur, 1);

                case TypeArrondi.Unite:
                    return Lanlavik.Math.Round(RoundKind.RoundUp, valeur, 0);

                default:
                    return valeur;
            }
        }
    }
}
