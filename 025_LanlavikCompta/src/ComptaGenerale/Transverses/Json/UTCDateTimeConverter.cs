/*
 * Json.NET converter that shifts DateTime values to UTC when reading and writing.
 */
using Newtonsoft.Json.Converters;
using System;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Json
{
    public class UTCDateTimeConverter : IsoDateTimeConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime);
        }

        public UTCDateTimeConverter()
        {
            DateTimeStyles = DateTimeStyles.AdjustToUniversal;
            // Writes six fractional-second digits and no zone designator, so the text itself does
            // not mark the value as UTC.
            DateTimeFormat = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'ffffff";
        }
    }
}
