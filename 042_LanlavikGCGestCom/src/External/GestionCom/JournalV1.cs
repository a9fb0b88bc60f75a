using System;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Journal de la comptabilité transmis à la gestion commerciale.
    /// </summary>
    [DataContract]
    public class JournalV1
    {
        /// <summary>
        /// Identifiant du journal.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du journal.
        /// </summary>
        [DataMember]
        public string Code { get; set; }
    }
}
