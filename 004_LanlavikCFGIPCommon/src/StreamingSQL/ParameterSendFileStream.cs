using System;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Paramètres du stream en envoi.
    /// </summary>
    [Serializable]
    [MessageContract]
    public class ParameterSendFileStream : StreamParameters
	{
		/// <summary>
		/// Nom du fichier.
		/// </summary>
		[MessageHeader]
		public string FileName { get; set; }

		/// <summary>
		/// Identifiant unique de la rubrique du magasin de structure pour laquelle la sauvegarde doit être réalisée (table SAUVEGARDE).
		/// </summary>
		[MessageHeader]
		public Guid IdSauvegarde { get; set; }
	}
}
