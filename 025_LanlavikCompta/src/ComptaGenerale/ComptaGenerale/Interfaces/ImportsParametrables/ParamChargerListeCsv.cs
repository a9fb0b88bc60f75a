using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Classe définissant les paramètres de Charger ListeCsv
	/// </summary>
	[MessageContract]
	public class ParamChargerListeCsv : ParamChargerFichier
	{
		/// <summary>
		/// DossierId du collaboratif p.ex. le lien FKDM entre le dossier contenant les ParametresImport et les DossiersImports
		/// </summary>
		[MessageHeader]
		public Guid DossierId { get; set; }

		/// <summary>
		/// Identifiant de la ligne DossiersImports (clé technique dans le collaboratif)
		/// </summary>
		[MessageHeader]
		public Guid ImportDossierId { get; set; }

		/// <summary>
		/// Accesseur du type d'interface.
		/// </summary>
		[MessageHeader]
		public TypeInterface TypeInterface { get; set; }
	}
}
