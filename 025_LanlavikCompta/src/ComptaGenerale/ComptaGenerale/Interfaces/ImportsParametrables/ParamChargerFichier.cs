using System;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe définissant les paramètres du service ChargerFichier.
	/// </summary>
	[MessageContract]
	public class ParamChargerFichier : ParametersBase
	{
		/// <summary>
		/// Accesseur de l'identifiant du domaine.
		/// </summary>
		[MessageHeader]
		public int DomaineId { get; set; }

		/// <summary>
		/// Accesseur de l'identifiant de l'interface.
		/// </summary>
		[MessageHeader]
		public Guid InterfaceId { get; set; }
	}
}
