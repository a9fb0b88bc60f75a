/*
 * Imports situation files for the chosen dossier as one ordered step. It targets the MAJ and MAJ
 * base directories and searches them for files named after the dossier code. It runs only when the
 * definition allows it, the base check passes and files are present. Execution loads the current
 * dossier and resolves the dossier directory when the definition has none. It then imports each
 * target directory in turn, merging every step into one BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	using System.Collections.Generic;
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.UIRules;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;

	/// <summary>
	/// Traitement d'intégration des fichiers de situations
	/// </summary>
	public class TraitementIntegrationFichiersSIT : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneApresChoixDossier>
	{
		/// <summary>
		/// Constructeur de la classe TraitementIntegrationFichiersSIT
		/// </summary>
		/// <param name="definition">definition du traitement</param>
		/// <param name="notifiable">notifiable pour le déclenchement des événements des traitements</param>
		/// <param name="comportementEnCasErreur">comportement à utiliser en cas d'erreur</param>
		/// <param name="donneesPartagees">données partagées entre les traitements</param>
		public TraitementIntegrationFichiersSIT(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees)
		{
		}

		/// <inheritdoc />
		protected override string MessageTraitement => ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersREV");

		/// <inheritdoc />
		protected override void InitialiserListeRepertoiresCibles()
		{
			// MAJ is added before MAJ base here, the reverse of the REV, SGE and SVG steps.
			AjouterRepertoireMAJ();
			AjouterRepertoireMAJBase();
		}

		/// <inheritdoc />
		protected override List<string> InitialiseSearchPatterns()
		{
			// With dossier code "ABC" the patterns are "ABC-*.SIT" and "ABC.SIT", so only this
			// dossier's situation files are matched.
			return
				new List<string>
					{
						Definition.CodeDossier + "-*.SIT",
						Definition.CodeDossier + ".SIT"
					};
		}

		/// <inheritdoc />
		public override bool NeedExecute => TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(Definition) && base.NeedExecute && PossedeFichiersATraiter;

		/// <inheritdoc />
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult businessResult = new BusinessResult();

			// With no target directory nothing is loaded and the fresh result is returned
			// unchanged.
			if (!ListeRepertoiresCibles.IsNullOrEmpty())
			{
				ObjectContext objectContext = new ObjectContext();
				BusinessResult<Dossier> dossierResult = objectContext.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(Definition.DossierId);
				// Merging the load result lets a failed dossier load block every import through
				// the IsSuccess checks below.
				businessResult.Merge(dossierResult);

				string repertoireDossier = string.Empty;

				// The directory is fetched only when the definition lacks it, and is written back
				// so later reads of the definition reuse it.
				if (Definition.RepertoireDossier.IsNullOrEmpty())
				{
					BusinessResult<string> repertoireResult = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(Definition.DossierId, Definition.DomaineId);
					businessResult.Merge(repertoireResult);
					Definition.RepertoireDossier = repertoireResult.Value;
				}

				// If any earlier step failed, repertoireDossier stays empty, but no import runs in
				// that case.
				if (businessResult.IsSuccess)
				{
					repertoireDossier = ApplicationHelper.ObtenirRepertoireDossier(Definition.RepertoireDossier);
				}

				foreach (string cheminRepertoire in ListeRepertoiresCibles)
				{
					// Each import result is merged before the next check, so one failed directory
					// stops the remaining ones.
					if (businessResult.IsSuccess)
					{
						// All imports share the same ObjectContext used to load the dossier.
						BusinessResult resultatImportation = ImportSituationUIRules.ImportationAutomatique(dossierResult.Value, cheminRepertoire, repertoireDossier, objectContext);
						businessResult.Merge(resultatImportation);
					}
				}
			}

			return businessResult;
		}
	}
}
