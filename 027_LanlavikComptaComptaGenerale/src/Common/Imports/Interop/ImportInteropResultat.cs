using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Interop
{
    /// <summary>
    /// Résultats d'une importation
    /// </summary>
    [DataContract(Namespace = "")]
    public class ImportInteropResultat
    {
        /// <summary>
        /// rapport mappé par le texte
        /// </summary>
        [DataMember(Order = 0)]
        public string Rapport { set; get; }

        /// <summary>
        /// Zero errors does not imply elements were integrated; check NombreElementsIntegration.
        /// </summary>
        [DataMember(Order = 1)]
        public int NombreErreurs { set; get; }

        [DataMember(Order = 2)]
        public int NombreElementsIntegration { set; get; }
    }
}
