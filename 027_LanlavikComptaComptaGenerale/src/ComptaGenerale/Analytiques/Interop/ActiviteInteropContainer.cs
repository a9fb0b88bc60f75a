namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Conteneur d'interop d'une liste de codes d'activité.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ActiviteInteropContainer
    {
        /// <summary>
        /// Codes d'activité.
        /// </summary>
        [DataMember(Order = 0)]
        public List<CodeActiviteInterop> ListeCodeActiviteInterop { get; set; }
    }
}
