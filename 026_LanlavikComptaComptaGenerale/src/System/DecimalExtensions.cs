/*
 * Extension methods on decimal and decimal? that round amounts, quantities, rates, percentages and
 * unit prices to a given number of decimals. Every overload ends in the private Arrondir, so all
 * categories share one rounding rule and differ only in where the decimal count comes from: an
 * explicit argument, a default field, or a Devise's PrecisionPu. The nullable overloads return
 * null for a null input and otherwise unwrap the value and call the non-nullable form. The only
 * shared state is the three readonly default counts.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using System;

namespace System
{
    public static class DecimalExtensions
    {
        /// <summary>
        /// Default decimal count for the quantity overloads that take no count, so
        /// ArrondirQuantite(x) is Arrondir(x, 3).
        /// </summary>
        public static readonly int NBDECIMALESDEFAUTQUANTITE = 3;
        /// <summary>
        /// Default decimal count for the percentage overloads that take no count, so
        /// ArrondirPourcentage(x) is Arrondir(x, 5).
        /// </summary>
        public static readonly int NBDECIMALESDEFAUTPOURCENTAGE = 5;
        /// <summary>
        /// Default precision for amounts when no decimal count is passed. For example, 12.345
        /// becomes 12.34.
        /// </summary>
        public static readonly int NBDECIMALESDEFAUTMONTANT = 2;

        /// <summary>
        /// Uses the fixed default of NBDECIMALESDEFAUTMONTANT. The overloads that take a Devise use
        /// that currency's precision instead.
        /// </summary>
        public static decimal ArrondirMontant(this decimal montant)
        {
            return ArrondirMontant(montant, NBDECIMALESDEFAUTMONTANT);
        }

        public static decimal ArrondirMontant(this decimal montant, int nombreDecimales)
        {
            return Arrondir(montant, nombreDecimales);
        }

        /// <summary>
        /// A null amount stays null rather than becoming zero, so callers can still tell that no
        /// value was given.
        /// </summary>
        public static decimal? ArrondirMontant(this decimal? montant, int nombreDecimales)
        {
            return montant.HasValue ? ArrondirMontant(montant.Value, nombreDecimales) : (decimal?)null;
        }

        /// <summary>
        /// Takes its precision from devise.PrecisionPu, the same property the unit price overloads
        /// read, so for a given currency an amount and a unit price round to the same number of
        /// decimals.
        /// </summary>
        public static decimal ArrondirMontant(this decimal montant, Devise devise)
        {
            return ArrondirMontant(montant, devise.PrecisionPu);
        }

        public static decimal? ArrondirMontant(this decimal? montant, Devise devise)
        {
            return montant.HasValue ? ArrondirMontant(montant.Value, devise.PrecisionPu) : (decimal?)null;
        }

        public static decimal ArrondirQuantite(this decimal quantite)
        {
            return ArrondirQuantite(quantite, NBDECIMALESDEFAUTQUANTITE);
        }

        /// <summary>
        /// Wraps the three-decimal default; a value of 1.23456 goes through Arrondir(1.23456, 3).
        /// </summary>
        public static decimal? ArrondirQuantite(this decimal? quantite)
        {
            return quantite.HasValue ? ArrondirQuantite(quantite.Value, NBDECIMALESDEFAUTQUANTITE) : (decimal?)null;
        }

        public static decimal ArrondirQuantite(this decimal quantite, int nombreDecimales)
        {
            return Arrondir(quantite, nombreDecimales);
        }

        public static decimal? ArrondirQuantite(this decimal? quantite, int nombreDecimales)
        {
            return quantite.HasValue ? ArrondirQuantite(quantite.Value, nombreDecimales) : (decimal?)null;
        }

        /// <summary>
        /// Rates have no default decimal count, so every caller must pass one.
        /// </summary>
        public static decimal ArrondirTaux(this decimal taux, int nombreDecimales)
        {
            return Arrondir(taux, nombreDecimales);
        }

        public static decimal? ArrondirTaux(this decimal? taux, int nombreDecimales)
        {
            return taux.HasValue ? ArrondirTaux(taux.Value, nombreDecimales) : (decimal?)null;
        }

        public static decimal ArrondirPourcentage(this decimal pourcentage)
        {
            return ArrondirPourcentage(pourcentage, NBDECIMALESDEFAUTPOURCENTAGE);
        }

        public static decimal? ArrondirPourcentage(this decimal? pourcentage)
        {
            return pourcentage.HasValue ? ArrondirPourcentage(pourcentage.Value, NBDECIMALESDEFAUTPOURCENTAGE) : (decimal?)null;
        }

        public static decimal ArrondirPourcentage(this decimal pourcentage, int nombreDecimales)
        {
            return Arrondir(pourcentage, nombreDecimales);
        }

        public static decimal? ArrondirPourcentage(this decimal? pourcentage, int nombreDecimales)
        {
            return pourcentage.HasValue ? ArrondirPourcentage(pourcentage.Value, nombreDecimales) : (decimal?)null;
        }

        /// <summary>
        /// Unit prices also have no default; the decimal count comes either from the caller or from
        /// a Devise.
        /// </summary>
        public static decimal ArrondirPrixUnitaire(this decimal prixUnitaire, int nombreDecimales)
        {
            return Arrondir(prixUnitaire, nombreDecimales);
        }

        public static decimal? ArrondirPrixUnitaire(this decimal? prixUnitaire, int nombreDecimales)
        {
            return prixUnitaire.HasValue ? ArrondirPrixUnitaire(prixUnitaire.Value, nombreDecimales) : (decimal?)null;
        }

        public static decimal ArrondirPrixUnitaire(this decimal prixUnitaire, Devise devise)
        {
            return ArrondirPrixUnitaire(prixUnitaire, devise.PrecisionPu);
        }

        public static decimal? ArrondirPrixUnitaire(this decimal? prixUnitaire, Devise devise)
        {
            return prixUnitaire.HasValue ? ArrondirPrixUnitaire(prixUnitaire.Value, devise.PrecisionPu) : (decimal?)null;
        }

        /// <summary>
        /// Arrondit la valeur au nombre de décimales donné, comme les autres arrondis de la classe.
        /// </summary>
        public static decimal Round(this decimal valeur, int nombreDecimales)
        {
            return Arrondir(valeur, nombreDecimales);
        }

        private static decimal Arrondir(decimal valeur, int nombreDecimales)
        {
            // The single place where the rounding mode is chosen: RoundKind.RoundOff. Changing it
            // here changes the result of every public method in the class.
            return Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, nombreDecimales);
        }
    }
}
