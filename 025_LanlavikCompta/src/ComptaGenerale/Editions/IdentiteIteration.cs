using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using System.ComponentModel;
using System.Runtime.Serialization;
using Lanlavik.Reporting.Data;
using Lanlavik.Reporting.Data.ReportDescription;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    #region Declaration
    /// <summary>
    /// IdentiteIteration
    /// </summary>
    [DataContract]
    public class IdentiteIteration
    {
        /// <summary>
        /// Propriété Id de l'itération.
        /// </summary>
        [DataMember, Lanlavik.Data.Key]
        public string Id { get; set; }

        /// <summary>
        /// Propriété Nom de l'itération.
        /// </summary>
        [DataMember]
        public string Nom { get; set; }

        /// <summary>
        /// Propriété TypeRequetage de l'itération.
        /// </summary>
        [DataMember]
        public TypeContenuIteration TypeRequetage { get; set; }

        /// <summary>
        /// Propriété Fields de l'itération.
        /// </summary>
        [DataMember]
        public Fields Fields { get; set; }

        /// <summary>
        /// Collection de tri.
        /// </summary>
        public SortDescriptionCollection CollectionChampTri { get; set; }
    }
    #endregion
}
