using System;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Paramètres du stream en réception.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class ParameterReceiveFileStream : ParametersBase
	{
		/// <summary>
		/// Nom du fichier.
		/// </summary>
		/// <remarks>
		/// Ce champ indique le nom original pour l'ouverture locale, il ne doit pas comporter de chemin.
		/// </remarks>
		[MessageHeader]
		public string FileName { get; set; }
		
        /// <summary>
		/// Identifiant unique de la rubrique du magasin de structure pour laquelle la sauvegarde peut être réalisée (table SAUVEGARDE).
		/// </summary>
		[MessageHeader]
		public Guid IdSauvegarde { get; set; }
	}
}
