using System;
using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom
{
    /// <summary>
    /// Code TVA de la comptabilité transmis à la gestion commerciale.
    /// </summary>
    [DataContract]
    public class TVAV1
    {
        /// <summary>
        /// Identifiant de la TVA.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de la TVA.
        /// </summary>
        [DataMember]
        public string Code { get; set; }
    }
}
