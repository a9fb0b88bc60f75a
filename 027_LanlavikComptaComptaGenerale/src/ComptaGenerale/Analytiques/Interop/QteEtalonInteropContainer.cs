namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Interop
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Conteneur d'interop des quantités de l'étalon d'une société.
    /// </summary>
    [DataContract(Namespace = "")]
    public class QteEtalonInteropContainer
    {
        /// <summary>
        /// Code de la société (dossier étalon).
        /// </summary>
        [DataMember(Order = 0)]
        public string Socie { get; set; }

        /// <summary>
        /// Lignes des quantités de l'étalon.
        /// </summary>
        [DataMember(Order = 1)]
        public List<QteEtalonInterop> ListeQteEtalonInterop { get; set; }
    }
}
