namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.Interop;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
	using Lanlavik.Data;

	/// <summary>
	/// Traitement d'initialisation du contexte Delphi suite à l'authentification
	/// </summary>
	public class TraitementInitialisationContexteDelphi : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
	{
		/// <summary>
		/// Set once in the constructor and used only when interop is allowed.
		/// </summary>
		private EntreeAppliInteropService _serviceInterop;

		/// <summary>
		/// Le constructeur de la classe TraitementInitialisationContexteDelphi
		/// </summary>
		/// <param name="definition">definition du traitement</param>
		/// <param name="notifiable">notifiable pour le déclenchement des événements des traitements</param>
		/// <param name="comportementEnCasErreur">comportement à utiliser en cas d'erreur</param>
		/// <param name="serviceInterop">le service interop</param>
		public TraitementInitialisationContexteDelphi(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, EntreeAppliInteropService serviceInterop)
			: base(definition, notifiable, comportementEnCasErreur)
		{
			_serviceInterop = serviceInterop;
		}

		/// <inheritdoc />
		public override bool NeedExecute => ApplicationHelper.EstInteropAutorise;

		/// <inheritdoc />
		protected override string MessageTraitement => ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementInitialisationContexteDelphi");

		/// <inheritdoc />
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult businessResult = new BusinessResult();

			// Checked again even though NeedExecute already tests it, so calling ExecuteInterne
			// directly still never touches the interop service when interop is off.
			if (ApplicationHelper.EstInteropAutorise)
			{
				businessResult.Merge(_serviceInterop.InitialiserContexteDelphiSuiteAuthentification());
			}

			// With interop off, an empty result is returned, which counts as success.
			return businessResult;
		}
	}
}
