/*
 * Sets up how a value property descriptor takes input, from a data type and a format string: the
 * format text, the maximum length and the fixed integer and decimal flags. The format text comes
 * from FormattageDonneeRules. A null descriptor is left alone, and any data type without a case in
 * the switch leaves the descriptor unchanged.
 */
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class UIFormatRules
    {
        /// <summary>
        /// Applique le format d'une donnée.
        /// </summary>
        /// <typeparam name="TEntity">L'objet métier.</typeparam>
        /// <typeparam name="TEntityView">L'objet métier type vue.</typeparam>
        /// <typeparam name="TPropertyValue">La valeur à mettre en propriété.</typeparam>
        /// <param name="propDescriptorValue">L'objet propDescriptorValue.</param>
        /// <param name="typeDonnee">L'élément enum TypeDonnee.</param>
        /// <param name="format">Le format.</param>
        /// <param name="formatMonetaireParDefaut">Le format monétaire à appliquer pour un type monétaire, sinon valeur vide.</param>
        public static void AppliquerFormat<TEntity, TEntityView, TPropertyValue>(ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue> propDescriptorValue, EnumTypeDonnee typeDonnee, string format, string formatMonetaireParDefaut)
         where TEntity : class
         where TEntityView : ViewBase<TEntity>
        {
            if (propDescriptorValue != null)
            {
                switch (typeDonnee)
                {
                    case EnumTypeDonnee.Monetaire:
                        propDescriptorValue.FixedDecimal = true;
                        propDescriptorValue.FixedInteger = true;
                        // The monetary case reads only formatMonetaireParDefaut and ignores the
                        // format argument. It does not change MaxLength.
                        propDescriptorValue.FormatText = FormattageDonneeRules.ConvertirFormatMonetaire(formatMonetaireParDefaut);
                        break;
                    case EnumTypeDonnee.Entier:
                        // For integers, format holds a digit count written as an invariant-culture
                        // integer, so "5" gives MaxLength 5. A non-numeric string makes
                        // Convert.ToInt32 throw a FormatException, and null gives 0.
                        propDescriptorValue.MaxLength = Convert.ToInt32(format, CultureInfo.InvariantCulture);
                        // The format text is built from the MaxLength set just above, so that
                        // assignment has to come first.
                        propDescriptorValue.FormatText = FormattageDonneeRules.ConvertirFormatTextEntier((propDescriptorValue.MaxLength));
                        propDescriptorValue.FixedDecimal = true;
                        propDescriptorValue.FixedInteger = true;
                        break;
                    case EnumTypeDonnee.Decimal:
                        // Both counts start at zero and are only filled through ref when format is
                        // non-empty.
                        int partieEntiere = 0;
                        int partieDecimale = 0;
                        if (!string.IsNullOrEmpty(format))
                        {
                            propDescriptorValue.FormatText = FormattageDonneeRules.ConvertirFormatTextDecimal(format, ref partieEntiere, ref partieDecimale);
                        }
                        else
                        {
                            propDescriptorValue.FormatText = string.Empty;
                        }

                        // If the conversion reports 8 integer digits and 2 decimal digits,
                        // MaxLength is 8 + 2 + 1 = 11. An empty format leaves both counts at 0, so
                        // MaxLength is 1.
                        propDescriptorValue.MaxLength = partieEntiere + partieDecimale + 1; // 1 pour le séparateur décimal
                        propDescriptorValue.FixedDecimal = true;
                        propDescriptorValue.FixedInteger = true;
                        break;
                    case EnumTypeDonnee.String:
                        // For strings, format is the maximum number of characters. No format text
                        // or fixed flags are set.
                        propDescriptorValue.MaxLength = Convert.ToInt32(format, CultureInfo.InvariantCulture);
                        break;
                }
            }
        }
    }
}
