using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    #region Declaration
	/// <summary>
    /// Classe destiné à contenir la réponse
	/// </summary>
	[DataContract]
    [MessageContract]
    public class ReponseEdition : Lanlavik.ServiceModel.Streaming.StreamResponse
    {
        /// <summary>
        /// Propriété ParametresRetour
        /// </summary>
        [DataMember]
        [MessageHeader]
        public string ParametresRetour { get; set; }

        /// <summary>
        /// Propriété Contexte
        /// </summary>
        [DataMember]
        [MessageHeader]
        public ContexteEditionBase Contexte { get; set; }
    }
    #endregion
}
