using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Lanlavik.Tools.IP.GC;

namespace Lanlavik.Data.FacturX.Extended
{
    public static class FacturXParamsExtendedExtensions
	{
		#region Public methods

		/// <summary>
		/// A null string gives null rather than an IDType with a null Value; schemeId is copied as
		/// given, so leaving it out leaves schemeID null.
		/// </summary>
		public static IDType ToIDType(this string str, string schemeId = null)
        {
            return str == null ? null : new IDType
            {
                Value = str,
                schemeID = schemeId
            };
        }

        /// <summary>
        /// Null gives null; otherwise the date becomes eight digits (year, month, day) with the
        /// time dropped, and "102" is set as the format attribute beside it. The invariant culture
        /// keeps the digits the same whatever the thread culture is.
        /// </summary>
        public static DateTimeType ToDateTimeType(this DateTime? dateTime)
        {
            return dateTime == null
                ? null
                : new DateTimeType
                {
                    Item = new DateTimeTypeDateTimeString
                    {
                        Value = ((DateTime)dateTime).ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                        format = "102"
                    }
                };
        }

        /// <summary>
        /// Takes a non-nullable DateTime, so default(DateTime) stands for "no date" and gives null;
        /// any other value is written as eight digits with format "102", as in ToDateTimeType.
        /// </summary>
        public static FormattedDateTimeType ToFormattedDateTimeType(this DateTime dateTime)
        {
            return dateTime == default(DateTime)
                ? null
                : new FormattedDateTimeType
                {
                    DateTimeString = new FormattedDateTimeTypeDateTimeString()
                    {
                        Value = dateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                        format = "102"
                    }
                };
        }

        /// <summary>
        /// Rounds to two places with the RoundOff kind of Lanlavik.Math.Round. Adding 0.00M gives
        /// the decimal a scale of at least two, so a rounded 5 is stored as 5.00 and a rounded 5.1
        /// as 5.10. Never returns null.
        /// </summary>
        public static AmountType ToAmountType(this decimal valeur, string currencyId = null)
        {
            return new AmountType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, 2) + 0.00M,
                currencyID = currencyId
            };
        }

        /// <summary>
        /// Same as ToAmountType but rounds to four places; the 0.00M addition still ensures at
        /// least two decimals, so 12.5 becomes 12.50 while 12.3456 keeps its four places.
        /// </summary>
        public static AmountType ToPriceType(this decimal valeur, string currencyId = null)
        {
            return new AmountType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, 4) + 0.00M,
                currencyID = currencyId
            };
        }

        public static TextType ToTextType(this string str)
        {
            return str == null ? null : new TextType
            {
                Value = str
            };
        }

        public static DocumentContextParameterType ToDocumentContextParameterType(this string str)
        {
            return str == null ? null : new DocumentContextParameterType
            {
                ID = ToIDType(str)
            };
        }

        /// <summary>
        /// Null issuerId gives null. The date goes through ToFormattedDateTimeType, so both a null
        /// date and default(DateTime) leave FormattedIssueDateTime null.
        /// </summary>
        public static ReferencedDocumentType ToReferencedDocumentType(this string issuerId, DateTime? issueDateTime = null)
        {
            return issuerId == null ? null : new ReferencedDocumentType
            {
                IssuerAssignedID = ToIDType(issuerId),
                FormattedIssueDateTime = issueDateTime != null ? ((DateTime)issueDateTime).ToFormattedDateTimeType() : null
            };
        }

        public static CodeType ToCodeType(this string str)
        {
            return str == null ? null : new CodeType
            {
                Value = str
            };
        }

        /// <summary>
        /// Rounds to two places but, unlike ToAmountType, adds no 0.00M, so the scale stays
        /// whatever the rounding returns.
        /// </summary>
        public static PercentType ToPercentType(this decimal valeur)
        {
            return new PercentType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, valeur, 2)
            };
        }

        /// <summary>
        /// Parses by enum member name, case-sensitively with this overload; null, empty or unknown
        /// names make TryParse fail and give null. A numeric string also parses, even to a value
        /// that is not a defined member.
        /// </summary>
        public static AllowanceChargeReasonCodeType ToAllowanceChargeReasonCodeType(this string str)
        {
            AllowanceChargeReasonCodeContentType content;
            return !Enum.TryParse(str, out content) ? null : new AllowanceChargeReasonCodeType
            {
                Value = content
            };
        }

        public static AllowanceChargeReasonCodeType ToAllowanceChargeReasonCodeType(this AllowanceChargeReasonCodeContentType? content)
        {
            return content == null ? null : new AllowanceChargeReasonCodeType
            {
                Value = content.Value
            };
        }

        /// <summary>
        /// Null value gives null; otherwise rounds to two places with no forced scale, and unitCode
        /// is passed through unchanged.
        /// </summary>
        public static QuantityType ToQuantityType(this decimal? value, string unitCode = null)
        {
            return value == null ? null : new QuantityType
            {
                Value = Lanlavik.Math.Round(Lanlavik.Math.RoundKind.RoundOff, value.Value, 2),
                unitCode = unitCode
            };
        }

        public static TaxTypeCodeType ToTaxTypeCodeType(this TaxTypeCodeContentType? content)
        {
            return content == null ? null : new TaxTypeCodeType
            {
                Value = content.Value
            };
        }

        public static TaxCategoryCodeType ToTaxCategoryCodeType(this TaxCategoryCodeContentType? content)
        {
            return content == null ? null : new TaxCategoryCodeType
            {
                Value = content.Value
            };
        }

        public static CountryIDType ToCountryIDType(this CountryIDContentType? content)
        {
            return content == null ? null : new CountryIDType
            {
                Value = content.Value
            };
        }

        public static CurrencyCodeType ToCurrencyCodeType(this CurrencyCodeContentType? content)
        {
            return content == null ? null : new CurrencyCodeType
            {
                Value = content.Value
            };
        }

        public static DocumentCodeType ToDocumentCodeType(this DocumentCodeContentType? content)
        {
            return content == null ? null : new DocumentCodeType
            {
                Value = content.Value
            };
        }

        public static PaymentMeansCodeType ToPaymentMeansCodeType(this PaymentMeansCodeContentType? content)
        {
            return content == null ? null : new PaymentMeansCodeType
            {
                Value = content.Value
            };
        }

        public static TimeReferenceCodeType ToTimeReferenceCodeType(this TimeReferenceCodeContentType? content)
        {
            return content == null ? null : new TimeReferenceCodeType
            {
                Value = content.Value
            };
        }

        #endregion

        #region General

        /// <summary>
        /// Enumerates the sequence once; both a null sequence and an empty one give null, so an
        /// empty list and a missing list come out the same.
        /// </summary>
        public static T[] ToArrayOrNull<T>(this IEnumerable<T> seq)
        {
            if (seq == null) return null;
            var array = seq.ToArray();
            return array.Length > 0 ? array : null;
        }

        /// <summary>
        /// Reads every public instance property declared on the static type T (not the runtime
        /// type) and keeps obj only if at least one property is non-null; otherwise returns null. A
        /// non-nullable value-type property is never null, so it alone keeps obj. If T has no
        /// public properties, the result is always null.
        /// </summary>
        public static T ToNullIfEmpty<T>(this T obj) where T : class
        {
            // obj must not be null when T has public properties, because reading an instance
            // property needs a target.
            return typeof(T).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Select(x => x.GetValue(obj, null)).Any(x => x != null) ? obj : null;
        }

        #endregion
    }
}
