using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Classe des périmètres diffusés
    /// </summary>
    [DataContract]
    public class DiffusionPerimetre
    {
        /// <summary>
        /// Identifiant du périmètre
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Identifiant de domaine du périmètre
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Identifiant du dossier du périmètre
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }
        /// <summary>
        /// Libellé du périmètre
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
        /// <summary>
        /// Suffixe du périmètre
        /// </summary>
        [DataMember]
        public string Suffixe { get; set; }
        /// <summary>
        /// Type de périmètre
        /// </summary>
        [DataMember]
        public TypePerimetre TypePerimetre { get; set; }
    }
}
