/*
 * A plain data contract with no logic. DataContractSerializer includes only the seven DataMember
 * properties, and since no Order is set, it writes them alphabetically rather than in declaration
 * order.
 */
namespace Lanlavik.Compta.Common
{
    [System.Runtime.Serialization.DataContract]
    public class DescriptionSchema
    {
        [System.Runtime.Serialization.DataMember]
        public string Schema { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string NomTable { get; set; }
        [System.Runtime.Serialization.DataMember]
        public int Ordre { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Contexte { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ClePrimaire { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string Champs { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string ChampsCleUnique { get; set; }
    }
}
