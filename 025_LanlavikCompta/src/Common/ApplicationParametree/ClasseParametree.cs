using Lanlavik.Data;
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Une instance de classe métier (mais non complète). Les relations à d'autres classe métier ne sont pas renseignées
    /// </summary>
    [DataContract(Name = "CP"), Serializable, KnownType(typeof(ClasseMetierDetail))]
    public class ClasseParametree
    {
        /// <summary>
        /// Le code unique de la classe métier
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Le code de la classe métier
        /// </summary>
        [DataMember(Name = "CC")]
        public string CodeClasse { get; set; }

        /// <summary>
        /// Le périmètre de rattache (global ou dossier)
        /// </summary>
        [DataMember(Name = "SC")]
        public string Perimetre { get; set; }

        /// <summary>
        /// Le type de mappage
        /// </summary>
        [DataMember(Name = "TM")]
        public EnumTypeClasseMappage? TypeClasseMappage { get; set; }

        /// <summary>
        /// La périodicité
        /// </summary>
        [DataMember(Name = "P")]
        public EnumTypeDateApplication Periodicite { get; set; }

        /// <summary>
        /// Singleton ?
        /// </summary>
        [DataMember(Name = "ES")]
        public Boolean EstSingleton { get; set; }

        /// <summary>
        /// Etalon ?
        /// </summary>
        [DataMember(Name = "EE")]
        public Boolean EstEtalon { get; set; }
    }
}
