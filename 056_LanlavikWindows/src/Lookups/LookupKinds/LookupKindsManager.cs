#region Using directives

using System;

using Lanlavik.Windows.Lookups.Internal.LookupKinds;

#endregion

namespace Lanlavik.Windows.Lookups.LookupKinds
{
	#region Global

	/// <summary>
	/// Classe permettant de récupérer les types de lookups : UILookupKind.
	/// </summary>
	public static class LookupKindsManager
	{
		/// <summary>
		/// Récupère le type de lookup associé au code identifiant.
		/// <para>
		/// Lance une <see cref="InvalidProgramException"/> si aucun lookup n'est associé à l'identifiant.
		/// </para>
		/// </summary>
		/// <param name="id">Un identifiant.</param>
		public static LookupKindBase GetKind(string id)
		{
			// Per the summary above, an unknown id throws InvalidProgramException and never
			// returns null, so callers can use the result directly.
			return LookupKindsManagerInternal.GetKind(id);
		}
	}
	#endregion
}
