using System;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Fournisseur des paramètres des services de l'application, communs au poste qui les héberge.
	/// </summary>
	public class ApplicationServiceProvider : ParameterFileProviderBase
	{
		/// <summary>
		/// Fichier Parameter.Service.config dans les données communes du poste.
		/// </summary>
		protected override string FilePath
		{
			get { return GetApplicationFilePath(Environment.SpecialFolder.CommonApplicationData, "Parameter.Service.config"); }
		}
	}
}
