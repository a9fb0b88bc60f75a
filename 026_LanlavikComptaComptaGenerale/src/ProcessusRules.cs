using System;

namespace Lanlavik.Compta.ComptaGenerale
{
	/// <summary>
	/// Rules dédiée aux processus
	/// </summary>
	public static class ProcessusRules
	{
		/// <summary>
		/// Id de l'écran dédié au lancement d'un processus nouveau modèle.
		/// </summary>
		public const string EcranLanceurProcessusId = "1B19A042-3EBB-4CBF-8A80-21D461C93163";

		/// <summary>
		/// Id de l'écran dédié à la liste des processus
		/// </summary>
		public static readonly Guid ProcessusListeId = new Guid("8EC5B14B-4491-4B83-956D-97B942E26562");
	}
}
