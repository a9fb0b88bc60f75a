namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "")]
    public class ParamBrancheInterop
    {

        /// <summary>
        ///  Get/Set  property DomaineId
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
        public int DomaineId { get; set; }

        /// <summary>
        ///  Get/Set  property CodeBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
        public string CodeBranche { get; set; }

        /// <summary>
        ///  Get/Set  property LibelleBranche
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 2)]
        public string LibelleBranche { get; set; }

        /// <summary>
        ///  Get/Set  property CodeProgTrv
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 3)]
        public string CodeProgTrv { get; set; }

        /// <summary>
        ///  Get/Set  property NumeroVersionProgTrv
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order = 4)]
        public string NumeroVersionProgTrv { get; set; }
        
        /// <summary>
        /// Identifiant unique
        /// </summary>
        [Lanlavik.Data.KeyAttribute]
        [System.Runtime.Serialization.DataMemberAttribute(Order = 5)]
        public string Id { get; set; }
    }
}
