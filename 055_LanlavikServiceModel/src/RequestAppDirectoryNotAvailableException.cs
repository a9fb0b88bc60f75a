using System;

namespace Lanlavik.ServiceModel
{
    /// <summary>
    /// Exception déclenchée dans le cas où le répertoire d'une application
    /// n'est pas disponible alors que l'application semble être dans une
    /// configuration nécessitant une telle URL
    /// </summary>
    [Serializable]
    public class RequestAppDirectoryNotAvailableException : Exception
    {
        /// <summary>
        /// Exception déclenchée dans le cas où le répertoire d'une application
        /// n'est pas disponible alors que l'application semble être dans une
        /// configuration nécessitant une telle URL
        /// </summary>
        public RequestAppDirectoryNotAvailableException() : base() { }

        /// <summary>
        /// Exception déclenchée dans le cas où le répertoire d'une application
        /// n'est pas disponible alors que l'application semble être dans une
        /// configuration nécessitant une telle URL
        /// </summary>
        /// <param name="message">Message vous indiquant l'application
        /// dont le répertoire n'a pas pu être trouvé</param>
        public RequestAppDirectoryNotAvailableException(string message) : base(message) { }

        /// <summary>
        /// Exception déclenchée dans le cas où le répertoire d'une application
        /// n'est pas disponible alors que l'application semble être dans une
        /// configuration nécessitant une telle URL
        /// </summary>
        /// <param name="message">Message vous indiquant l'application
        /// dont le répertoire n'a pas pu être trouvé</param>
        /// <param name="innerException">Exception particulière pouvant être déclenchée</param>
        public RequestAppDirectoryNotAvailableException(string message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Exception déclenchée dans le cas où le répertoire d'une application
        /// n'est pas disponible alors que l'application semble être dans une
        /// configuration nécessitant une telle URL
        /// </summary>
        /// <param name="info">Information de sérialisation</param>
        /// <param name="context">Contexte de l'exception</param>
        protected RequestAppDirectoryNotAvailableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
