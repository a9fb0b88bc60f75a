/*
 * Decides, when a dossier is entered the classic way, whether accounting data must be sent to the
 * collaborative side, and if so asks the collaborative UI manager to send it. NeedExecute calls
 * EstClotureADeclencher, which chains checks: the installed licence must make this a collaborative
 * base, the loaded collaborative settings must allow synchronisation, the dossier must be
 * collaborative or auxiliary with this as its dedicated base, and at least one exercise closing
 * must be due since the last send. Each check returns a BusinessResult that is merged into the
 * caller's. Any failed or negative check leaves the value false, so the processing is skipped.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
	/// <summary>
	/// Classe de traitement pour envoyer les données de compta sur collaboratif lors de la clôture d'un exercice.
	/// </summary>
	public class TraitementEnvoiSurCollaboratifDossier
		: TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
	{
		/// <summary>
		/// Initialise une nouvelle instance de <see cref="TraitementEnvoiSurCollaboratifDossier"/>
		/// </summary>
		/// <param name="definition">Définition du traitement ordonné.</param>
		/// <param name="notifiable">Notifiable.</param>
		/// <param name="comportementEnCasErreur">Comportement en cas d'erreur.</param>
		public TraitementEnvoiSurCollaboratifDossier(DefinitionTraitementOrdonneApresChoixDossier definition,
			NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
			: base(definition, notifiable, comportementEnCasErreur)
		{
		}

		/// <summary>
		/// Détermine si le traitement doit être exécuté ou non.
		/// </summary>
		public override bool NeedExecute
		{
			get
			{
				// Starts false, so any entry type other than classic, or any failed check, gives
				// no execution.
				bool existeClotureADeclencher = false;
				if (Definition.TypeEntreeDossier.Equals(TypeEntreeDossier.EntreeClassique))
				{
					// The checks run only for a classic entry and are run again on every read of
					// NeedExecute, since the getter keeps no cached value.
					BusinessResult<bool> isExisteClotureADeclencherResult = EstClotureADeclencher();
					if (isExisteClotureADeclencherResult.IsSuccess)
					{
						// A failed check counts as "nothing to trigger"; its errors are not passed
						// on from this getter.
						existeClotureADeclencher = isExisteClotureADeclencherResult.Value;
					}
				}

				// The classic-entry test is repeated, but existeClotureADeclencher is already
				// false in every other case, so it does not change the result.
				return base.NeedExecute && Definition.TypeEntreeDossier.Equals(TypeEntreeDossier.EntreeClassique) && existeClotureADeclencher;
			}
		}

		/// <summary>
		/// Message affiché dans le journal.
		/// </summary>
		protected override string MessageTraitement
		{
			get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementEnvoiSurCollaboratifSurCompta"); }
		}

		/// <summary>
		/// Méthode qui execute le traitement ordonné en lui même.
		/// </summary>
		/// <returns>Résultat de l'execution.</returns>
		protected override BusinessResult ExecuteInterne()
		{
			// The manager's result is returned unchanged as the outcome of the processing.
			return EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif(TypeMessageConseilSynchro.Compta2COL);
		}

		#region Vérification déclenchement collath
		/// <summary>
		/// Each step runs only if the previous one succeeded, so a failure stops the chain with
		/// Value still false and the errors kept in br.
		/// </summary>
		private static BusinessResult<bool> EstClotureADeclencher()
		{
			BusinessResult<bool> br = new BusinessResult<bool>();
			br.Value = false;

			// On vérifie que c'est une installation en base collaborative (il y a la licence echangecollaboratif acceptant le flux des paramètres présent dans le certificat).
			if (EchangesCollaboratifRules.EstTypeInstallationBaseCollaborative(ClientContext.Current.InstalledLicence.Modules))
			{
				FournisseurEchangesCollaboratif fournisseurEchangesCollaboratif = new FournisseurEchangesCollaboratif();

				// On vérifie que la synchronisation est autorisée
				br.Merge(EstSynchronisationAutorisee(fournisseurEchangesCollaboratif));

				// If synchronisation is not allowed, the dossier checks are skipped and Value
				// stays false.
				if (br.IsSuccess)
				{
					// On vérifie que c'est un dossier collaboratif et que c'est sa base collaborative
					BusinessResult<bool> estDossierCollaboratifEtBaseDediee = EstDossierCollaboratifOuAuxiliaireEtBaseDediee(fournisseurEchangesCollaboratif);
					br.Merge(estDossierCollaboratifEtBaseDediee);

					// A dossier that is not collaborative gives success with Value false, so there
					// is no error, just nothing to send.
					if (estDossierCollaboratifEtBaseDediee.IsSuccess && estDossierCollaboratifEtBaseDediee.Value)
					{
						// On vérifie qu'il existe au moins une clôture échues depuis le dernière déclenchement
						BusinessResult<bool> existeClotureADeclencher = ExisteClotureExerciceADeclencher(fournisseurEchangesCollaboratif);
						br.Merge(existeClotureADeclencher);

						if (existeClotureADeclencher.IsSuccess)
						{
							// Value becomes true only when every earlier check passed and the
							// closing rule reports a due closing.
							br.Value = existeClotureADeclencher.Value;
						}
					}
				}
			}

			return br;
		}

		private static BusinessResult<bool> ExisteClotureExerciceADeclencher(FournisseurEchangesCollaboratif fournisseurEchangesCollaboratif)
		{
			// The context pairs the current dossier id from the default UI context with its last
			// send date; the final argument tells the rule whether the application runs in
			// Presentation mode.
			return EchangesCollaboratifRules.ExisteClotureExerciceADeclencher(
				new ContexteSynchroDonneesCompta
				{
					DateDerniereSynchro = ServiceProviderHelper<Administrations.Dossiers.IDossierService>.Instance.ChargerDateDernierEnvoiVersCollaboratif(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId).Value,
					DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
				},
				new FournisseurDonneesEchanges(),
				new FournisseurRapportTraitement(),
				fournisseurEchangesCollaboratif,
				ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Presentation);
		}

		private static BusinessResult<bool> EstDossierCollaboratifOuAuxiliaireEtBaseDediee(FournisseurEchangesCollaboratif fournisseurEchangesCollaboratif)
		{
			BusinessResult<bool> br = new BusinessResult<bool>();
			br.Value = false;

			// The company comes from the current dossier context; if it, its description or its
			// accounting information is missing, Value stays false and no error is added.
			CFGIP.General.Tiers.Entreprise entreprise = new ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise;
			if (entreprise?.Description?.InformationsComptables != null)
			{
				BusinessResult<bool> estDossierCollaboratifOuAuxiliaireEtBaseDediee = EchangesCollaboratifRules.EstDossierCollaboratifOuAuxiliaireEtBaseDediee(
					ApplicationHelper.ModeFonctionnement,
					entreprise.Description.InformationsComptables.TypeComptaClientId,
					UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
					fournisseurEchangesCollaboratif);

				br.Merge(estDossierCollaboratifOuAuxiliaireEtBaseDediee);

				if (estDossierCollaboratifOuAuxiliaireEtBaseDediee.IsSuccess)
				{
					br.Value = estDossierCollaboratifOuAuxiliaireEtBaseDediee.Value;
				}
			}

			return br;
		}

		private static BusinessResult EstSynchronisationAutorisee(FournisseurEchangesCollaboratif fournisseurEchangesCollaboratif)
		{
			BusinessResult<Administrations.Collaboratif.Parametrages.ParamCollaboratif> br =
				ServiceProviderHelper<Administrations.Collaboratif.Parametrages.IParamCollaboratifService>.
				Instance.ChargerParametrageCollaboratif();

			// Verification happens only when settings were loaded and are not null; otherwise the
			// load result is returned as is.
			if (br.IsSuccessAndNotNull)
			{
				ContexteSynchronisation contexte = new ContexteSynchronisation()
				{
					TraitementId = Guid.NewGuid(),
					Utilisateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
					EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
					DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
					DateSynchro = DateTime.Now,
					CollaborateurId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur
				};
				// Verification errors are merged into the load result, so the caller sees both
				// loading and authorisation failures through one non-generic result.
				br.Merge(EchangesCollaboratifRules.VerifierSynchronisationAutorisee(br.Value, contexte.EstTestUrlDemande, fournisseurEchangesCollaboratif, ClientContext.Current.InstalledLicence.Modules));
			}

			return br;
		}
		#endregion
	}
}
