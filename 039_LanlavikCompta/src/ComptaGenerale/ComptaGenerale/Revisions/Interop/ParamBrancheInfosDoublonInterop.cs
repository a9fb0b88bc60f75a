namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class ParamBrancheInfosDoublonInterop
    {

        /// <summary>
        /// L'identifiant fonctionnel de l'identifiant Parent du répertoire
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public string IdFonctionnelParent { get; set; }

        /// <summary>
        /// L'identifiant fonctionnel de l'identifiant Parent précédent du répertoire avant le changement
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string IdFonctionnelPrecedent { get; set; }

        /// <summary>
        /// La liste des branches 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.ParamBrancheInterop> Items { get; set; }
    }
}
