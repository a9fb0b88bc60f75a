using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_20
{
	#region INTERFACE

	/// <summary>
	/// Interface des services permettant de différer les enregistrements.
	/// </summary>
	public interface IRemotingDeferSave
	{
		/// <summary>
		/// Désactive les enregistrements.
		/// </summary>
		void DisableSave();

		/// <summary>
		/// Réactive les enregistrements et exécute ceux qui ont été différés.
		/// </summary>
		/// <param name="remotingBR">Business result renvoyé.</param>
		/// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
		bool EnableSave(out RemotingBusinessResult remotingBR);
	}

	#endregion INTERFACE
}
