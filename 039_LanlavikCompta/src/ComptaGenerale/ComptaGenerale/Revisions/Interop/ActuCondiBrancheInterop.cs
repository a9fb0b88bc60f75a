namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    

    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class ActuCondiBrancheInterop
    {

        /// <summary>
        ///  Get/Set  property DossierId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public System.Guid DossierId { get; set; }

        /// <summary>
        ///  Get/Set  property PeriodeId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public System.Guid PeriodeId { get; set; }

        /// <summary>
        ///  Get/Set  property CodesCycle
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string CodesCycle { get; set; }
    }
}
