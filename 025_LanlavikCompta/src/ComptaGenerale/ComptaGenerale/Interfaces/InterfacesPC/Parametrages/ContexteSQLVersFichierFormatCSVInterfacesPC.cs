using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Contexte qui permet de déclarer un transfert de données d'un dossier FCP vers
	/// un fichier CSV au niveau de BO.
	/// </summary>
	[DataContract]
	public class ContexteSQLVersFichierFormatCSVInterfacesPC : DataTransferContextBase<FournisseurSupportSQLDonneesInterfacesPC, FournisseurSupportFichierDonneesInterfacesPC, DefinitionInterfacesPC>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public ContexteSQLVersFichierFormatCSVInterfacesPC(FournisseurSupportSQLDonneesInterfacesPC source, FournisseurSupportFichierDonneesInterfacesPC destination)
			: base(source, destination)
		{
		}

		/// <inheritdoc />
		protected override bool CheckContext()
		{
			// No check is done on this SQL-to-file context either: every source and destination
			// pair is accepted without checking.
			return true;
		}
	}
}
