namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Sent between client and server as a data contract, so renaming a member changes the wire
    /// contract.
    /// </summary>
    [DataContract]
    public class FiltreTableauBord
    {
        /// <summary>
        /// Obtient ou définit l'Id du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du domaine du périmètre où sont créés les tableaux de bord
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Nullable so that a missing value can mean no filter on the active state, not inactive.
        /// </summary>
        [DataMember]
        public bool? EstActif { get; set; }

    }
}
