/*
 * Runs the interop service's TraitementDossierCopieFichiersEDE operation as one step of the
 * ordered processing that follows the choice of a dossier. The constructor supplies the service.
 * NeedExecute decides whether the step runs at all. ExecuteInterne then calls the service once and
 * returns its result merged into a new BusinessResult.
 */
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement ordonné "Copie fichiers EDE du dossier"
	/// </summary>
	public class TraitementDossierCopieFichiersEDE : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
	{
		/// <summary>
		/// Set by the constructor without a null check and read only by ExecuteInterne.
		/// </summary>
		private EntreeAppliInteropService _serviceInterop;

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public TraitementDossierCopieFichiersEDE(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, EntreeAppliInteropService serviceInterop)
			: base(definition, notifiable, comportementEnCasErreur)
		{
			_serviceInterop = serviceInterop;
		}

		#endregion Constructeurs

		#region Propriétés

		/// <summary>
		/// Indique si le traitement doit s'exécuter
		/// </summary>
		public override bool NeedExecute
		{
			get
			{
				// The && chain stops at the first false value, so when interop is disallowed
				// neither the definition helper nor the base rule is evaluated.
				return ApplicationHelper.EstInteropAutorise && TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(Definition) && base.NeedExecute;
			}
		}

		/// <summary>
		/// Libellé du traitement
		/// </summary>
		protected override string MessageTraitement
		{
			get
			{
				return ApplicationResources.Instance
					.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementDossierCopieFichiersEDE");
			}
		}

		#endregion Propriétés

		#region Méthodes

		/// <summary>
		/// Corps du traitement
		/// </summary>
		protected override BusinessResult ExecuteInterne()
		{
			var result = new BusinessResult();

			// The interop flag is read again at run time; if it is false here, nothing is merged
			// and the new, empty result is returned.
			if (ApplicationHelper.EstInteropAutorise)
				result.Merge(_serviceInterop.TraitementDossierCopieFichiersEDE());

			return result;
		}

		#endregion Méthodes
	}
}
