/*
 * Runs the interop service's TraitementMoulinetteRevision operation as one step of the ordered
 * processing, using the service given to the constructor. Unlike the steps tied to a chosen
 * dossier, its NeedExecute looks only at the interop flag and the application's operating mode.
 * ExecuteInterne calls the service once and merges its result.
 */
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.IO;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement ordonné "MAJ dossier révision"
	/// </summary>
	public class TraitementMoulinetteRevision : TraitementOrdonneBase<DefinitionTraitementOrdonneBase>
	{
		/// <summary>
		/// Stored by the constructor and used only by ExecuteInterne.
		/// </summary>
		private EntreeAppliInteropService _serviceInterop;

		#region Constructeurs

		/// <summary>
		/// Constructeur
		/// </summary>
		public TraitementMoulinetteRevision(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, EntreeAppliInteropService serviceInterop)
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
				// The step runs when interop is allowed and the application is not in Revision
				// mode. Neither the definition nor base.NeedExecute is consulted, so the base rule
				// never blocks this step.
				return ApplicationHelper.EstInteropAutorise && !(ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Revision);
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
					.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementMoulinetteRevision");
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

			// If interop is not allowed here, the service is skipped and the new result is
			// returned with nothing merged.
			if (ApplicationHelper.EstInteropAutorise)
				result.Merge(_serviceInterop.TraitementMoulinetteRevision());

			return result;
		}

		#endregion Méthodes
	}
}
