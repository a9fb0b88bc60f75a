using System;
using System.Collections.Generic;
using System.IO;

namespace Lanlavik.Net.MultiSender.Recipients
{
    /// <summary>
    /// Class for the recipient collection
    /// </summary>
    public class RecipientCollection<TRecipient> : List<TRecipient> where TRecipient : Recipient, new ()
    {
        /// <summary>
        /// Loads the list of recipients from a CSV file
        /// </summary>
        public void LoadCsv(string filename, string[] fieldSequence, bool fieldNameInFirstLine, string fieldTerminator, string rowTerminator)
        {
            // The file reader is disposed even when loading throws.
            using (StreamReader reader = new StreamReader(filename))
                LoadCsv(reader, fieldSequence, fieldNameInFirstLine, fieldTerminator, rowTerminator);
        }
        /// <summary>
        /// Loads the list of recipients from a array of bytes (memory stream)
        /// </summary>
        public void LoadCsv(byte[] data, string[] fieldSequence, bool fieldNameInFirstLine, string fieldTerminator, string rowTerminator)
        {
            MemoryStream stream = new MemoryStream(data);
            LoadCsv(stream, fieldSequence, fieldNameInFirstLine, fieldTerminator, rowTerminator);
            stream.Close();
        }
        /// <summary>
        /// Loads the list of recipients from a stream
        /// </summary>
        public void LoadCsv(Stream stream, string[] fieldSequence, bool fieldNameInFirstLine, string fieldTerminator, string rowTerminator)
        {
            StreamReader reader = new StreamReader(stream);
            LoadCsv(reader, fieldSequence, fieldNameInFirstLine, fieldTerminator, rowTerminator);
            reader.Close();
        }
        /// <summary>
        /// Loads the list of recipients from the data of the given stream reader
        /// </summary>
        public void LoadCsv(StreamReader reader, string[] fieldSequence, bool fieldNameInFirstLine, string fieldTerminator, string rowTerminator)
        {
            try
            {
                // The first line is consumed as a header when no sequence is given or
                // fieldNameInFirstLine is set. When both are given, the header is skipped and the
                // given sequence is used.
                if (!reader.EndOfStream && (fieldSequence == null || fieldNameInFirstLine))
                {
                    string firstLine = reader.ReadLine();
                    if (fieldSequence == null)
                    {
                        firstLine = firstLine.Replace(rowTerminator, string.Empty);
                        // The header is split on the terminator as plain text, keeping empty
                        // names.
                        fieldSequence = firstLine.Split(new string[] { fieldTerminator }, StringSplitOptions.None);
                    }
                }
                // An empty input with no given sequence ends here.
                if (fieldSequence == null)
                    throw new RecipientException("Impossible to load recipients : the field sequence is unkown !");
                Dictionary<string, System.Reflection.PropertyInfo> allReceiverProperties = new Dictionary<string, System.Reflection.PropertyInfo>();
                // Columns are matched to public properties by exact, case-sensitive name.
                foreach (System.Reflection.PropertyInfo rpi in typeof(TRecipient).GetProperties())
                    allReceiverProperties.Add(rpi.Name, rpi);

                List<System.Reflection.PropertyInfo> usedProperties = new List<System.Reflection.PropertyInfo>();
                // One slot per column, in column order. Blank or unknown names get a null slot so
                // positions stay aligned with the values.
                foreach (string p in fieldSequence)
                    if (string.IsNullOrEmpty(p) || !allReceiverProperties.ContainsKey(p))
                        usedProperties.Add(null);
                    else
                        usedProperties.Add(allReceiverProperties[p]);

                // Each remaining line becomes one recipient. A blank line gives a single empty
                // value, so it throws unless the sequence has one field.
                while (!reader.EndOfStream)
                {
                    TRecipient receiver = new TRecipient();
                    receiver.LoadCsv(reader, usedProperties.ToArray(), fieldTerminator, rowTerminator);
                    Add(receiver);
                }
            }
            catch (IOException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the list of recipients in xml (formatted string)
        /// </summary>
        /// <param name="writer">The TextWriter to write xml</param>
        /// <param name="tagName">The name of the tag that surround each entry</param>
        public void RenderXml(TextWriter writer, string tagName)
        {
            RenderXml(writer, tagName, 0, this.Count);
        }

        /// <summary>
        /// Gets the list of recipients in xml (formatted string)
        /// </summary>
        /// <param name="writer">The TextWriter to write xml</param>
        /// <param name="tagName">The name of the tag that surround each entry</param>
        /// <param name="startIndex">The index of the first field to get</param>
        /// <param name="length">The number of the fields to get</param>
        public void RenderXml(TextWriter writer, string tagName, int startIndex, int length)
        {
            // The range is clipped to Count: start 10, length 5 over 12 recipients renders indexes
            // 10 and 11.
            for (int i = startIndex; i < this.Count && i < startIndex + length; i++)
                (this[i] as Recipient).RenderXml(writer, tagName);
        }
    }
}
