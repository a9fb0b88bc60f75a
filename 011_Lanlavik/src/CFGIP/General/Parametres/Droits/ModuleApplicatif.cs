using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Classe d'accès metier aux données du module
    /// </summary>
    [DataContract]
    public class ModuleApplicatif
    {
        /// <summary>
        /// Code du module.
        /// </summary>
        [DataMember]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libelle du module.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
