namespace Lanlavik.CFGIP.Common
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// NbTotalElements counts every match, while ListeElements holds only the requested page; the
    /// caller computes the page count from the total and the page size.
    /// </summary>
    [DataContract]
    public class PaginationFiltreReponse<T>
    {
        /// <summary>
        /// Nombre total d'élements répondans au critères de recherche
        /// </summary>
        [DataMember]
        public int NbTotalElements { get; set; }

        /// <summary>
        /// Liste d'élements répondans au critères de recherche
        /// </summary>
        [DataMember]
        public IEnumerable<T> ListeElements { get; set; }

        /// <summary>
        /// Filtre de pagination
        /// </summary>
        [DataMember]
        public PaginationFiltre PaginationDemandee { get; set; }
    }
}
