using Lanlavik.Windows;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
	/// <summary>
	/// Proxy du formulaire de saisie de la migration des bases (<see cref="SaisieMigrationDeBasesForm"/>).
	/// </summary>
	public class SaisieMigrationDeBasesFormProxy : UIFormProxy<SaisieMigrationDeBasesFormProxy>
	{
		/// <summary>
		/// Constructeur du proxy.
		/// </summary>
		public SaisieMigrationDeBasesFormProxy()
			: base("CFGIP.Common.UI", "Lanlavik.CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm")
		{
		}

		/// <summary>
		/// Ouvre le formulaire en modal avec les bases à migrer et retourne la réponse de l'utilisateur.
		/// </summary>
		public ReponseBaseMigration OuvrirModale(ParamBaseMigration param)
		{
			return (ReponseBaseMigration)InvokeFunction("OuvrirModale", param);
		}
	}
}
