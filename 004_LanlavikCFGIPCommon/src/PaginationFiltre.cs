namespace Lanlavik.CFGIP.Common
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Paging uses the index of the first element plus a page size, not a page number: page 3 with
    /// 20 per page starts at element 40 if counting begins at 0.
    /// </summary>
    [DataContract]
    public class PaginationFiltre
    {
        /// <summary>
        /// Numero du premier élément de la page courante
        /// </summary>
        [DataMember]
        public int NumeroPremierElement { get; set; }

        /// <summary>
        /// Nb d'elements par page
        /// </summary>
        [DataMember]
        public int NbElementsParPage { get; set; }
    }
}
