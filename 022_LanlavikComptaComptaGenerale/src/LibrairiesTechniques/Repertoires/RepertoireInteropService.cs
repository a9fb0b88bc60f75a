using Lanlavik.Compta.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Repertoires
{
	/// <summary>
	/// Fournit le chemin d'accès, coté serveur, au répertoire interlocal ISACOWT.
	/// </summary>
	public class RepertoireInteropService : CONativeObjectBase
	{
		/// <summary>
		/// Command name sent to the native receiver; it must match the name that receiver expects,
		/// character for character.
		/// </summary>
		private const string commandDonnerRepertoireIsacowt = "DonnerRepertoireIsacowt";
		
		/// <summary>
		/// The base constructor receives the name of the native receiver class that handles this
		/// object's commands.
		/// </summary>
		public RepertoireInteropService():base("TRepertoireInteropService")
		{
			
		}

		/// <summary>
		/// Donne le chemin, coté serveur, du répertoire interlocal.
		/// </summary>
		/// <returns>le chemin du répertoire.</returns>
		public string DonnerRepertoireBellatroCowt()
		{
			// No argument is needed, so an empty payload is sent; the returned string is the
			// native side's answer.
			return this.ExecuteToNativeWorld(commandDonnerRepertoireIsacowt, "");
		}
	}
}
