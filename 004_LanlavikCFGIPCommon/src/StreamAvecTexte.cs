using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Classe pour les paramètres d'utilisation des streams pour envoyer du texte avec le fichier
	/// </summary>
	[Serializable]
	[MessageContract]
	public class StreamAvecTexte : StreamParameters
	{
		/// <summary>
		/// Texte qui sera transmit avec le fichier
		/// </summary>
		[MessageHeader]
		public string Texte { get; set; }
	}
}
