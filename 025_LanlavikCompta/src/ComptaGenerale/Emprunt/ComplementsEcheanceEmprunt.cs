using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Compléments d'une échéance d'emprunt : date d'échéance et statut.
    /// </summary>
    [DataContract]
    public class ComplementsEcheanceEmprunt
    {
        /// <summary> Date d'échéance. </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }

        /// <summary> Statut de l'échéance. </summary>
        [DataMember]
        public EnumStatutEcheanceEmprunt Statut { get; set; }
    }
}
