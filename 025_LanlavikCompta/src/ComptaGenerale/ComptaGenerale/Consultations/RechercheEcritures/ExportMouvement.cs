namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
   
    /// <summary>
    /// A page of export lines; ExistePageSuivante tells the caller to request NumPage plus one.
    /// </summary>
    [DataContract]
    public class ExportMouvement
    {
        /// <summary>
        /// Indique qu'il reste des lignes de page suivante
        /// </summary>
        [DataMember]
        public bool ExistePageSuivante { get; set; }

        /// <summary>
        /// Obtient ou défini la liste des Mouvement exportées
        /// </summary>
        [DataMember]
        public List<ExportMouvementLigne> Lignes { get; set; }
    }
}
