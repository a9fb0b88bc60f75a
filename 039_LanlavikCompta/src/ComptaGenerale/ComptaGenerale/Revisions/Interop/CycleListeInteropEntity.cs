namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    
    
    [System.Runtime.Serialization.DataContract(Namespace = "")]
    public class CycleListeInteropEntity
    {

        /// <summary>
        ///  Get/Set  property DossierId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 0)]
        public System.Guid DossierId { get; set; }

        /// <summary>
        ///  Get/Set  property PeriodeId
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 1)]
        public System.Guid PeriodeId { get; set; }

        /// <summary>
        ///  Get/Set  property EstMultiSelection
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 2)]
        public bool EstMultiSelection { get; set; }

        /// <summary>
        ///  Get/Set  property IdentifiantCycle
        /// </summary>
        [System.Runtime.Serialization.DataMember(Order = 3)]
        public string IdentifiantCycle { get; set; }
    }
}
