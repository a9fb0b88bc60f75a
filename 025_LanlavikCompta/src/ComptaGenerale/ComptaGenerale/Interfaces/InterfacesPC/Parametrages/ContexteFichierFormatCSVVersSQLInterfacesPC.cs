using System.Runtime.Serialization;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Contexte qui permet de déclarer un transfert de données d'un fichier au format CSV
	/// vers un dossier FCP au niveau de BO.
	/// </summary>
	[DataContract]
	public class ContexteFichierFormatCSVVersSQLInterfacesPC : DataTransferContextBase<FournisseurSupportFichierDonneesInterfacesPC, FournisseurSupportSQLDonneesInterfacesPC, DefinitionInterfacesPC>
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		public ContexteFichierFormatCSVVersSQLInterfacesPC(FournisseurSupportFichierDonneesInterfacesPC source, FournisseurSupportSQLDonneesInterfacesPC destination)
			: base(source, destination)
		{
		}

		/// <inheritdoc />
		protected override bool CheckContext()
		{
			// No check is done on this file-to-SQL context: every source and destination pair is
			// accepted as it is.
			return true;
		}
	}
}
