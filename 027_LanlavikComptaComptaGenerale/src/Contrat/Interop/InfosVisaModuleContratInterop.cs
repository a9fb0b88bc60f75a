using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Interop
{
    /// <summary>
    /// Informations liées au module visés
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosVisaModuleContratInterop
    {
        /// <summary>
        ///  Code de l'exercice
        /// </summary>
        [DataMember(Order = 0)]
        public int CodeExercice { set; get; }

        /// <summary>
        /// commentaire
        /// </summary>
        [DataMember(Order = 1)]
        public string Commentaire { set; get; }

        /// <summary>
        /// Le module est visé
        /// </summary>
        [DataMember(Order = 2)]
        public bool ModuleVise { set; get; }
    }
}
