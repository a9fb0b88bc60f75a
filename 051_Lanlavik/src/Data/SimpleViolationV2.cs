using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
    /// <summary>
    /// Violation d'un <see cref="SimpleBusinessResultV2"/> : son code, son niveau et son message déjà rédigé.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SimpleViolationV2
    {
        [DataMember]
        public int ErrorKind { get; set; }

        [DataMember]
        public SimpleViolationLevelV2 Level { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
