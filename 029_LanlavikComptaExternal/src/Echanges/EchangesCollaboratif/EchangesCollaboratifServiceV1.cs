/*
 * Checks and publishes one company's record from a duplicated-database installation. Each public
 * method first copies the external context into ServiceContext.Current, which the checks and the
 * licence read rely on. Publication runs the workstation check, then the bank-account check, and
 * calls the synchronization service only if both succeed. Every outcome is reported as violations
 * merged into a SimpleBusinessResultV2.
 */
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.Echanges.EchangesCollaboratif
{
	public class EchangesCollaboratifServiceV1 : Lanlavik.ServiceModel.ServiceBase, IEchangesCollaboratifServiceV1
	{
		public SimpleBusinessResultV2<bool> EstTypeInstallationBaseDupliquee(ExternalContextV1 contexte)
		{
			ServiceContext.Current.CopyFromExternalContext(contexte);

			// The answer comes from a rule applied to the modules of the installed licence.
			return new SimpleBusinessResultV2<bool>
			{
				Value = EchangesCollaboratifRules.EstTypeInstallationBaseCollaborative(ServiceContext.Current.InstalledLicence.Modules)
			};
		}

		public SimpleBusinessResultV2 PublieEntrepriseVersBaseDupliquee(ExternalContextV1 contexte, string utilisateur, System.Guid idEntreprise)
		{
			ServiceContext.Current.CopyFromExternalContext(contexte);

			var resultat = new SimpleBusinessResultV2();

			resultat.Merge(PeutExecuterPublicationEntreprise(idEntreprise));

			// When any control fails, no synchronization is started and only the control
			// violations are returned.
			if (resultat.IsSuccess)
			{
				// Limits the synchronization to this one company at the company content level,
				// with a fresh treatment id and the local current time on every call.
				var contexteSync = new ContexteSynchronisation
				{
					ListeEntrepriseTiersId = new System.Collections.Generic.List<System.Guid> { idEntreprise },
					Utilisateur = utilisateur,
					NiveauContenuSynchro = NiveauContenuSynchronisation.Entreprises,
					TraitementId = System.Guid.NewGuid(),
					DateSynchro = System.DateTime.Now
				};

				var retout = Lanlavik.ServiceModel.ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesHorsDossier(contexteSync);

				// Violations from the synchronization are merged with the error kind
				// COSimpleBusinessResultV2.Erreur.
				resultat.Merge(retout,
					COSimpleBusinessResultV2.Erreur);
			}

			return resultat;
		}

		private static SimpleBusinessResultV2 PeutExecuterPublicationEntreprise(System.Guid idEntreprise)
		{
			var retour = ControlerTypeDePoste();

			// The bank-account check is skipped when the workstation check fails, so at most one
			// of the two violations is reported.
			if (retour.IsSuccess)
			{
				retour.Merge(ControlerCoordonneesBancaires(idEntreprise));
			}

			return retour;
		}

		private static SimpleBusinessResultV2 ControlerCoordonneesBancaires(System.Guid idEntreprise)
		{
			var retour = new SimpleBusinessResultV2();

			var resut = new BusinessResult();

			// Read errors are collected in resut rather than thrown, and are merged into retour
			// just below.
			var compteBancaires = new CompteBancaireService()
						  .LireComptesBancairesTiers(idEntreprise, resut);

			retour.Merge(resut, COSimpleBusinessResultV2.Erreur);

			// #37407 Erreur si doublon de RIB, une violation est ajoutée à l'objet de retour si doublon existe
			if (retour.IsSuccess && CompteBancaireRules.ExisteDoublonCompteBancaire(compteBancaires))
			{
				retour.Violations.Add(
					new SimpleViolationV2
					{
						ErrorKind = COSimpleBusinessResultV2.Erreur,
						Level = SimpleViolationLevelV2.Error,
						Message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.ErreurDoublonCoordonneesBancaireUneFicheClient")
					});
			}

			return retour;
		}

		private static SimpleBusinessResultV2 ControlerTypeDePoste()
		{
			var retour = new SimpleBusinessResultV2();

			// Contrôle le type de poste
			var resPref = Lanlavik.ServiceModel.ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(System.Environment.MachineName);
			retour.Merge(resPref, COSimpleBusinessResultV2.Erreur);

			// A missing preference value counts as not being a central server and yields the same
			// violation.
			if (retour.IsSuccess && (resPref.Value == null || resPref.Value.TypePoste != TypePoste.ServeurCentral))
			{
				retour.Violations.Add(
					new SimpleViolationV2
					{
						ErrorKind = COSimpleBusinessResultV2.Erreur,
						Level = SimpleViolationLevelV2.Error,
						Message = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.PubliFicheClientUniquementSurServeurCentral")
					});
			}

			return retour;
		}
	}
}
