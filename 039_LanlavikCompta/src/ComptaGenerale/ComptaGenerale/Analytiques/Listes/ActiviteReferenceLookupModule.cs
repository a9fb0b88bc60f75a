/*
 * Resolves ActiviteReference lookup entries by their Code: an entity maps to its code, and a code
 * is loaded back as an entity for the current dossier.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes {

	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

	/// <summary>
	/// Module de l'aide à la saisie ActiviteReference, souvent utilisée dans les listes.	
	/// </summary>
	public class ActiviteReferenceLookupModule : ActiviteReferenceLookupModuleBase<ActiviteReferenceLookupModule, string>
	{
		#region Méthodes virtuelles implémentées
		protected override string EntityToKey(ActiviteReference entity)
		{
			return entity.Code;
		}

		protected override ActiviteReference KeyToEntity(string key)
		{
			// Params is built on demand here because the key lookup reads the dossier id from it.
			if(Params == null)
				CreateParams();
			var resultat = DataProvider.ChargerActiviteReference(Params.Entity.DossierId, key);
			CheckBusinessResult(resultat);
			return resultat.IsSuccess ? resultat.Value : null;
		}

        #endregion
	}
}
