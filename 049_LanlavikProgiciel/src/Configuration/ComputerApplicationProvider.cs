using System;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Fournisseur des paramètres de l'application communs aux utilisateurs de ce poste.
	/// </summary>
	public class ComputerApplicationProvider : ParameterFileProviderBase
	{
		/// <summary>
		/// Fichier Parameter.Computer.config dans les données communes du poste.
		/// </summary>
		protected override string FilePath
		{
			get { return GetApplicationFilePath(Environment.SpecialFolder.CommonApplicationData, "Parameter.Computer.config"); }
		}
	}
}
