using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Lanlavik.Net.MultiSender.Recipients
{
    /// <summary>
    /// Class that represents a recipient to be used with a instance of MultiSenderClient
    /// </summary>
    public class Recipient
    {
        /// <summary>
        /// The internal state of the recipient.
        /// </summary>
        private readonly Dictionary<string, object> _viewState = new Dictionary<string, object>();

        /// <summary>
        /// Gets the internal state of the recipient.
        /// </summary>
        protected Dictionary<string, object> ViewState
        {
            get
            {
                return _viewState;
            }
        }

        /// <summary>
        /// When implemented in a derived class, sets field values with strings extracted from the given text reader.
        /// </summary>
        /// <param name="reader">The text reader to read the string.</param>
        /// <param name="fieldSequence">The sequence of fields in the data line</param>
        /// <param name="fieldTerminator">The char sequence that indicate the end of a field</param>
        /// <param name="rowTerminator">The char sequence that indicate the end of a line</param>
        protected internal virtual void LoadCsv(TextReader reader, PropertyInfo[] fieldSequence, string fieldTerminator, string rowTerminator)
        {
            // Consumes exactly one line per call. The collection only calls this while the reader
            // is not at end of stream.
            string dataLine = reader.ReadLine().Replace(rowTerminator, string.Empty);

            // fieldTerminator is escaped so it is matched as plain text, as the header line
            // in RecipientCollection is split on it.
            string[] valueSequence = Regex.Split(dataLine, Regex.Escape(fieldTerminator));

            // The value count must equal the field count. In the message an ignored column shows
            // as an empty name, as in "Name,,Phone".
            if (valueSequence.Length != fieldSequence.Length)
            {
                string fS = string.Empty;
                foreach (PropertyInfo f in fieldSequence)
                {
                    if (f != null)
                        fS += f.Name;
                    fS += ",";
                }
                if (!string.IsNullOrEmpty(fS))
                    fS = fS.Remove(fS.Length - 1);

                throw new RecipientException("The fields sequence and the values sequence havn't the same length !\r\nData line : {0}\r\nFileds sequence : {1}", new object[] { dataLine, fS });
            }

            for (int i = 0; i < valueSequence.Length; i++)
            {
                PropertyInfo field = fieldSequence[i];
                // A null slot marks a column with no matching property; its value is dropped.
                if (field == null)
                    continue;
                // The base StringToFieldValue returns the raw string, so without an override the
                // property must accept a string.
                field.SetValue(this, StringToFieldValue(field.Name, valueSequence[i]), null);
            }
        }
        /// <summary>
        /// Gets the contact info and the call to send in xml
        /// </summary>
        /// <param name="writer">The TextWriter to write xml</param>
        /// <param name="tagName">The name of the tag to use for each entry</param>
        protected internal virtual void RenderXml(TextWriter writer, string tagName)
        {
            writer.Write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<{0}>", tagName));
            // Each ViewState key becomes an element name as is. Only the value is encoded.
            foreach (string key in ViewState.Keys)
                writer.Write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "<{0}>{1}</{0}>", key, EncodeXml(FieldToString(key))));
            writer.Write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "</{0}>", tagName));
        }
        /// <summary>
        /// When reimplemented in a derived class, gets the value of the specified field property as a formatted string.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        protected virtual string FieldToString(string fieldName)
        {
            return Convert.ToString(ViewState[fieldName], System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Encodes the XML special chars (ampersand, less than, greater than).
        /// </summary>
        protected string EncodeXml(string value)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            // '&' is replaced first so the entities added afterwards are not encoded twice:
            // "A&B<C>" becomes "A&amp;B&lt;C&gt;". Quotes are left as they are.
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        /// <summary>
        /// When overridden in a derived class, gets the value of the specified field based on the format of the specified string.
        /// </summary>
        /// <param name="fieldName">The name of the field.</param>
        /// <param name="value">A string that contains the field values and format information.</param>
        /// <returns>The converted value</returns>
        protected virtual object StringToFieldValue(string fieldName, string value)
        {
            return value;
        }
    }
}
