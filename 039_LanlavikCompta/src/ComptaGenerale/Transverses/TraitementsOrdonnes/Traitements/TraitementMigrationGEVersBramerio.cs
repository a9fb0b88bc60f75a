using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.IO;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.PiloteMigration;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Traitement visant à migrer toutes les données du GE vers Bramerio
	/// </summary>
	public class TraitementMigrationGEVersBramerio : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public TraitementMigrationGEVersBramerio(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
			: base(definition, notifiable, comportementEnCasErreur)
		{
		}

		/// <summary>
		/// Indique si le traitement doit s'exécuter
		/// </summary>
		public override bool NeedExecute
		{
			get
			{
				// Needs interop, a selected file, and the preference that says the file uses
				// Bramerio. The preference's Value is read without checking whether the call
				// succeeded.
				return ApplicationHelper.EstInteropAutorise && !base.Definition.DossierId.IsNullOrEmpty()
					&& ServiceProviderHelper<ComptaGenerale.PreferencesGenerales.Preferences.IPrefGeneraleService>.Instance.ObtenirDossierUtiliseBramerio(base.Definition.DossierId).Value;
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
					.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementMigrationGEversBramerio");
			}
		}

		/// <summary>
		/// Corps du traitement
		/// </summary>
		protected override BusinessResult ExecuteInterne()
		{
			// The migration works on the file chosen before this step, the one given by
			// Definition.DossierId.
			return new PiloteMigrationGEVersBramerio(base.Definition.DossierId).LancementTraitement();
		}
	}
}
