namespace Lanlavik.Compta.Common.Menus.Interop
{
    using System;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Informations d'interop pour le filtre des écritures
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosRechEcriInterop
    {
        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DateFin { get; set; }
    }
}
