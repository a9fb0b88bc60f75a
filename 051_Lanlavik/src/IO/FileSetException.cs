using System;
using System.Runtime.Serialization;

namespace Lanlavik.IO
{
    /// <summary>
    /// Levée quand un ensemble de fichiers (archive zip) ne peut pas être lu.
    /// </summary>
    [Serializable]
    public class FileSetException : Exception
    {
        public FileSetException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected FileSetException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
