namespace Lanlavik.CFGIP.General.Tiers.GED
{
	/// <summary>
	/// Context de connexion GED.
	/// </summary>
	public abstract class OperationContextGedBase
	{
		/// <summary>
		/// Chemin de l'exécutable GED.
		/// </summary>
		public string CheminExecutable { get; set; }

		/// <summary>
		/// Nom de la base GED.
		/// </summary>
		public string NomBase { get; set; }

		/// <summary>
		/// Identifiant de l'utilisateur GED.
		/// </summary>
		public string IdentifiantUtilisateur { get; set; }

		/// <summary>
		/// Mot de passe de l'utilisateur.
		/// </summary>
		public string MotDePasse { get; set; }

		/// <summary>
		/// Token d'accès à l'API GED.
		/// </summary>
		public string AccessToken { get; set; }

		/// <summary>
		/// code du Domaine GED.
		/// </summary>
		public int Domaine { get; set; }

		/// <summary>
		/// Code de l'application dans la GED.
		/// </summary>
		public string RadicalApplication { get; set; }

		/// <summary>
		/// Indique si l'intégration GED autorise la mise-à-jour.
		/// </summary>
		public bool AutoriseMajGED { get; set; }
	}
}
