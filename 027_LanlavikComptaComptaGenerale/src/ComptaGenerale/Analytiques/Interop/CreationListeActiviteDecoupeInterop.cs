namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Paramètres d'interop de la création d'une liste d'activités avec leur découpe sur un exercice.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CreationListeActiviteDecoupeInterop
    {
        /// <summary>
        /// Code de l'exercice.
        /// </summary>
        [DataMember(Order = 0)]
        public int Exo { get; set; }

        /// <summary>
        /// Codes d'activité à créer.
        /// </summary>
        [DataMember(Order = 1)]
        public List<CodeActiviteInterop> ListeCodeActiviteInterop { get; set; }
    }
}
