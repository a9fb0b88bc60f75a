using System;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Fournisseur des paramètres de l'interface de l'application propres à l'utilisateur (ils le suivent d'un poste à l'autre).
	/// </summary>
	public class ApplicationIHMProvider : ParameterFileProviderBase
	{
		/// <summary>
		/// Fichier Parameter.IHM.config dans les données itinérantes de l'utilisateur.
		/// </summary>
		protected override string FilePath
		{
			get { return GetApplicationFilePath(Environment.SpecialFolder.ApplicationData, "Parameter.IHM.config"); }
		}
	}
}
