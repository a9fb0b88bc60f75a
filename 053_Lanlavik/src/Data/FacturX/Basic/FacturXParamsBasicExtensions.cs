using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Tools.IP.GC;

namespace Lanlavik.Data.FacturX.Basic
{
    /// <summary>
    /// Extensions de type transformations des paramètres du Basic en types Lanlavik.Tools.IP.GC.
    /// </summary>
    public static class FacturXParamsBasicExtensions
    {
        #region Transformation de champs

        /// <summary>
        /// Transforme un identifiant en IDType.
        /// </summary>
        /// <param name="str">Identifiant à transformer.</param>
        /// <param name="schemeId">Identifiant du schéma à utiliser.</param>
        /// <returns></returns>
        public static IDType ToIDType(this string str, string schemeId = null)
        {
            // A null identifier gives null so the element is left out; an empty string still
            // yields an IDType with an empty value.
            if (str == null)
            {
                return null;
            }

            // schemeID stays null unless given, and a null attribute is not written.
            return new IDType { Value = str, schemeID = schemeId };
        }

        /// <summary>
        /// Transforme une date en DateTimeType.
        /// </summary>
        /// <param name="dateTime">Date à transformer.</param>
        /// <returns></returns>
        public static DateTimeType ToDateTimeType(this DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                // Format 102 is the CCYYMMDD date layout, written with the invariant culture so
                // that the digits do not depend on the machine's calendar or culture.
                return new DateTimeType
                {
                    Item = new DateTimeTypeDateTimeString
                    {
                        Value = dateTime.Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                        format = "102"
                    }
                };
            }

            return null;
        }

        /// <summary>
        /// Transforme une date en FormattedDateTimeType.
        /// </summary>
        /// <param name="dateTime">Date à transformer.</param>
        /// <returns></returns>
        public static FormattedDateTimeType ToFormattedDateTimeType(this DateTime dateTime)
        {
            // DateTime.MinValue stands for an unset date here, so a default DateTime yields no
            // element rather than the date 00010101.
            if (dateTime != DateTime.MinValue)
            {
                return new FormattedDateTimeType
                {
                    DateTimeString = new FormattedDateTimeTypeDateTimeString
                    {
                        Value = dateTime.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture),
                        format = "102"
                    }
                };
            }

            return null;
        }

        /// <summary>
        /// Transforme un montant en AmountType.
        /// </summary>
        /// <param name="valeur">Montant à transformer.</param>
        /// <param name="currencyId">Identifiant de la devise</param>
        /// <returns></returns>
        public static AmountType ToAmountType(this decimal valeur, string currencyId = null)
        {
            // Amounts are rounded to 2 decimals with Arrondi360; adding 0.00m makes a whole result
            // such as 12 carry the scale and print as 12.00 in the XML.
            return new AmountType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, 2) + 0.00m,
                currencyID = currencyId
            };
        }

        /// <summary>
        /// Transforme un montant en AmountType avec une précision de 4 après la virgule.
        /// </summary>
        /// <param name="valeur">Montant à transformer.</param>
        /// <param name="currencyId">Identifiant de la devise</param>
        /// <returns></returns>
        public static AmountType ToPriceType(this decimal valeur, string currencyId = null)
        {
            // Prices keep 4 decimals, for example 1.23456 gives 1.2346 under half-up rounding;
            // adding 0.00m only ensures a scale of at least 2, so 5 gives 5.00 and not 5.0000.
            return new AmountType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, 4) + 0.00m,
                currencyID = currencyId
            };
        }

        /// <summary>
        /// Transforme un texte en TextType.
        /// </summary>
        /// <param name="str">Texte à transformer.</param>
        /// <returns></returns>
        public static TextType ToTextType(this string str)
        {
            // Only null is left out; an empty or blank string still produces a TextType.
            if (str != null)
            {
                return new TextType
                {
                    Value = str
                };
            }

            return null;
        }

        /// <summary>
        /// Transforme un identifiant de contrôle de conformité en DocumentContextParameterType.
        /// </summary>
        /// <param name="str">Texte à transformer.</param>
        /// <returns></returns>
        public static DocumentContextParameterType ToDocumentContextParameterType(this string str)
        {
            // The context parameter ID carries no scheme identifier.
            if (str != null)
            {
                return new DocumentContextParameterType
                {
                    ID = str.ToIDType()
                };
            }

            return null;
        }

        /// <summary>
        /// Transforme les informations d'un document de référence en ReferencedDocumentType.
        /// </summary>
        /// <param name="issuerId">Identifiant du document de référence attribué par l'émetteur.</param>
        /// <param name="issueDateTime">Date de création du document de référence.</param>
        /// <returns></returns>
        public static ReferencedDocumentType ToReferencedDocumentType(this string issuerId, DateTime? issueDateTime = null)
        {
            if (issuerId != null)
            {
                // A document reference with no issuer ID is dropped even when a date is given, and
                // a null date or DateTime.MinValue leaves FormattedIssueDateTime null.
                return new ReferencedDocumentType()
                {
                    IssuerAssignedID = issuerId.ToIDType(),
                    FormattedIssueDateTime = issueDateTime.HasValue ? issueDateTime.Value.ToFormattedDateTimeType() : default(FormattedDateTimeType)
                };
            }

            return null;
        }

        /// <summary>
        /// Transforme un code en CodeType.
        /// </summary>
        /// <param name="str">Code à transformer.</param>
        /// <returns></returns>
        public static CodeType ToCodeType(this string str)
        {
            // An empty string still yields a CodeType; only null is dropped.
            if (str != null)
            {
                return new CodeType
                {
                    Value = str
                };
            }

            return null;
        }


        /// <summary>
        /// Transforme un pourcentage en PercentType.
        /// </summary>
        /// <param name="valeur">Valeur à transformer.</param>
        /// <returns></returns>
        public static PercentType ToPercentType(this decimal valeur)
        {
            // Percentages are rounded to 2 decimals with no forced scale, so 20 stays 20 and 5.555
            // becomes 5.56 under half-up rounding.
            return new PercentType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, 2)
            };
        }

        /// <summary>
        /// Transforme un code en AllowanceChargeReasonCodeType.
        /// </summary>
        /// <param name="str">Code à transformer.</param>
        /// <returns></returns>
        public static AllowanceChargeReasonCodeType ToAllowanceChargeReasonCodeType(this string str)
        {
            AllowanceChargeReasonCodeContentType content;
            // Enum.TryParse is case-sensitive here and also accepts numeric strings, so "42"
            // parses even when no member has that value; a null, empty or unknown name gives null
            // instead of throwing.
            if (!Enum.TryParse(str, out content))
            {
                return null;
            }

            return new AllowanceChargeReasonCodeType
            {
                Value = content
            };
        }

        /// <summary>
        /// Transforme un code en AllowanceChargeReasonCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static AllowanceChargeReasonCodeType ToAllowanceChargeReasonCodeType(this AllowanceChargeReasonCodeContentType? content)
        {
            // Every nullable code helper below follows the same rule: no value gives null so that
            // the element is omitted.
            if (!content.HasValue)
            {
                return null;
            }

            return new AllowanceChargeReasonCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme la quantité en QuantiteType.
        /// </summary>
        /// <param name="value">La quantité à transformer.</param>
        /// <param name="unitCode">Le code de l’unité.</param>
        /// <returns></returns>
        public static QuantityType ToQuantityType(this decimal? value, string unitCode = null)
        {
            if (!value.HasValue)
            {
                return null;
            }

            // Quantities are rounded to 2 decimals, so a quantity such as 0.125 loses its third
            // decimal in the output.
            return new QuantityType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, value.Value, 2),
                unitCode = unitCode
            };
        }

        /// <summary>
        /// Transforme un code en TaxTypeCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static TaxTypeCodeType ToTaxTypeCodeType(this TaxTypeCodeContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new TaxTypeCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme un code en TaxCategoryCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static TaxCategoryCodeType ToTaxCategoryCodeType(this TaxCategoryCodeContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new TaxCategoryCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme un code en CountryIDType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static CountryIDType ToCountryIDType(this CountryIDContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new CountryIDType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme un code en CurrencyCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static CurrencyCodeType ToCurrencyCodeType(this CurrencyCodeContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new CurrencyCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme un code en DocumentCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static DocumentCodeType ToDocumentCodeType(this DocumentCodeContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new DocumentCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme un code en PaymentMeansCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static PaymentMeansCodeType ToPaymentMeansCodeType(this PaymentMeansCodeContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new PaymentMeansCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Transforme un code en TimeReferenceCodeType.
        /// </summary>
        /// <param name="content">Code à transformer.</param>
        /// <returns></returns>
        public static TimeReferenceCodeType ToTimeReferenceCodeType(this TimeReferenceCodeContentType? content)
        {
            if (!content.HasValue)
            {
                return null;
            }

            return new TimeReferenceCodeType
            {
                Value = content.Value
            };
        }
        #endregion

        #region Transformation de listes

        /// <summary>
        /// Retourne la liste en tableau ou la valeur null si la liste est nulle ou si la liste est vide.
        /// </summary>
        /// <typeparam name="T">Type des objets de la liste.</typeparam>
        /// <param name="seq">Liste à convertir en tableau.</param>
        /// <returns></returns>
        public static T[] ToArrayOrNull<T>(this IEnumerable<T> seq)
        {
            if (seq == null)
            {
                return null;
            }

            // The sequence is enumerated once here; an empty one maps to null so that no empty
            // array is serialised as an empty repeated element.
            var tableau = seq.ToArray();
            if (tableau.Length == 0)
            {
                return null;
            }

            return tableau;
        }
        #endregion

        #region Nettoyage d'objets

        /// <summary>
        /// Retourne null si l'objet est vide. Sinon retourne l'objet.
        /// </summary>
        /// <typeparam name="T">Type de l'objet.</typeparam>
        /// <param name="obj">Objet à tester.</param>
        /// <returns></returns>
        public static T ToNullIfEmpty<T>(this T obj)
            where T : class
        {
            // An object counts as empty when every public instance property reads null, so a
            // value-type property such as a non-nullable decimal or an enum is never null and
            // keeps the object. Only the properties of the static type T are read, not those of a
            // derived runtime type, and a null obj makes GetValue throw instead of returning null.
            var isEmpty = !typeof(T)
                .GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Select(x => x.GetValue(obj, null))
                .Any(x => x != null);

            if (isEmpty)
            {
                return null;
            }

            return obj;
        }
        #endregion
    }
}
