using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Interop
{
    /// <summary>
    /// Défini les informations de filtrage sur exercice.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ExerciceEmpruntContratInteropFiltrageInfos
    {
        /// <summary>
        /// Code du dossier.
        /// </summary>
        [DataMember(Order = 0)]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Exercice.
        /// </summary>
        [DataMember(Order = 1)]
        public int CodeExercice { get; set; }

        /// <summary>
        /// Le module comptable.
        /// </summary>
        [DataMember(Order = 2)]
        public EnumModuleCompta ModuleCompta { get; set; }
    }
}
