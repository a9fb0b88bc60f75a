using Lanlavik.Data;
namespace Lanlavik.CFGIP.General.Tiers.GED
{
	/// <summary>
	/// Object regroupant les opérations sur <see cref="OperationContextGedBase"/>.
	/// </summary>
	public static class OperationContextGEDHelper
	{
		/// <summary>
		/// Indique si l'opération de connexion GED est nulle ou vide.
		/// </summary>
		/// <param name="operationContext">Opération de connexion GED.</param>
		/// <returns><see langword="true"/> si l'opération de connexion GED est nulle ou vide ou <see langword="false"/> sinon.</returns>
		public static bool IsNullOrEmpty(OperationContextGedBase operationContext)
		{
			// A null context counts as empty.
			bool returnValue = operationContext is null;

			if (!returnValue)
			{
				// The context is empty only when all three fields are empty. A single filled field
				// is enough to make it count as set, and the password and token are not checked.
				returnValue = operationContext.CheminExecutable.IsNullOrEmpty() && operationContext.NomBase.IsNullOrEmpty() && operationContext.IdentifiantUtilisateur.IsNullOrEmpty();
			}

			return returnValue;
		}
	}
}
