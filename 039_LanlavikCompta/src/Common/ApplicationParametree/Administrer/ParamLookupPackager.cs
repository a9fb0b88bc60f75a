namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Settings passed to the lookup; read through Params.Entity when each entry's text is built.
	/// </summary>
	public class ParamLookupPackager
	{
		/// <summary>
		/// Tourne-fichier à afficher les informations liés au propriétaire
		/// </summary>
		public bool EstAfficherProprietaire { get; set; }
	}
}
