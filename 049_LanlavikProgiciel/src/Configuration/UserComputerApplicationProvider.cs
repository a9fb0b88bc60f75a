using System;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Fournisseur des paramètres de l'application propres à l'utilisateur sur ce poste.
	/// </summary>
	public class UserComputerApplicationProvider : ParameterFileProviderBase
	{
		/// <summary>
		/// Fichier Parameter.User.config dans les données locales de l'utilisateur.
		/// </summary>
		protected override string FilePath
		{
			get { return GetApplicationFilePath(Environment.SpecialFolder.LocalApplicationData, "Parameter.User.config"); }
		}
	}
}
