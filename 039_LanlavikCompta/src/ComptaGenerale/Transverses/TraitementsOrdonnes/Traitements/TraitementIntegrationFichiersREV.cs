namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
	using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
	using Lanlavik.Data;
	using Lanlavik.Windows;

	/// <summary>
	/// Traitement d'intégration des fichiers de révision
	/// </summary>
	public class TraitementIntegrationFichiersREV : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
	{
		/// <summary>
		/// Constructeur de la classe TraitementIntegrationFichiersREV
		/// </summary>
		/// <param name="definition">definition du traitement</param>
		/// <param name="notifiable">notifiable pour le déclenchement des événements des traitements</param>
		/// <param name="comportementEnCasErreur">comportement à utiliser en cas d'erreur</param>
		/// <param name="donneesPartagees">données partagées entre les traitements</param>
		public TraitementIntegrationFichiersREV(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
			: base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*" + DiffusionParametrageUIRules.ExtensionFichierDiffusion)
		{
		}

		/// <inheritdoc />
		protected override void InitialiserListeRepertoiresCibles()
		{
			// MAJBase is added before MAJ, so its files are restored first; keep this order if one
			// folder's settings must not be overwritten by the other's.
			AjouterRepertoireMAJBase();
			AjouterRepertoireMAJ();
		}

		/// <inheritdoc />
		protected override string MessageTraitement => ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementIntegrationFichiersREV");

		/// <inheritdoc />
		protected override BusinessResult ExecuteInterne()
		{
			BusinessResult businessResult = new BusinessResult();

			if (this.PossedeFichiersATraiter)
			{
				// pour chaque répertoire ou il y a des fichiers à traiter
				foreach (string cheminRepertoire in this.ListeRepertoiresCibles)
				{
					// on historisera les fichiers en entrée une fois les traitements effectués
					// mais on va régler le résultat intermédiaire sur l'un des fichiers, pour éviter que ce répertoire soit revu en entrée du traitement
					// durant le déroulement du traitement
					MemoriserFichiersATraiterDansRepertoire(cheminRepertoire);

					// Each folder is restored separately, so one failing folder does not stop the
					// next one from being tried.
					BusinessResult resultatImportation = UIFormProxy<RestaurationParametrageFormProxy>.Instance.RestaurationAutomatiqueParametrage(cheminRepertoire);
					businessResult.Merge(resultatImportation);

					// Only a successful folder has its files archived; files from a failed folder
					// stay in place and are picked up again on the next run.
					if (resultatImportation.IsSuccess)
					{
						// Historisation des fichiers de diffusion traités
						HistoriserFichiersMemorises();
					}
				}
			}

			// Holds every folder's merged result; it is empty and successful when there were no
			// files to process.
			return businessResult;
		}
	}
}
