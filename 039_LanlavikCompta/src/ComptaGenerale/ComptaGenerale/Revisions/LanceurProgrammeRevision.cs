using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Performances;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.ServiceModel.Streaming;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Classe permettant d'executer des action de chargements de programme de travail à la demande
	/// </summary>
	public static class LanceurProgrammeRevision
	{
		/// <summary>
		/// Event Handler de la commande permettant d'ouvrir le programme de travail dossier contrôle.
		/// </summary>
		/// <param name="parameter"></param>
		private static void OuvrirDossierRevisionCommandExecuted(object parameter)
		{
			System.Action actionTraitement = () =>
			{
				VerifierMAJ();
			};

			PerformanceHelper.LancerActionEtMesurerSiNecessaire(
				actionTraitement,
				"Traitement Post Ouverture",
				Performance.Default.Modules.MesurerRevision.Value);
		}

		private static bool OuvrirDossierRevisionCommandCanExecute(object parameter) { return true; }
		private static ObjectContext objContext = new ObjectContext(null);

		/// <summary>
		/// Permet de créer une commande d'ouverture du programme de travail dossier contrôle.
		/// </summary>
		/// <param name="commandOwnerType"></param>
		/// <returns></returns>
		public static DelegateCommand CreerDelegateCommandOuvrirDossierTravailRevision(Type commandOwnerType)
		{
			return new DelegateCommand("OuvrirDossierRevisionCommand",
										commandOwnerType,
										new Action<object>(OuvrirDossierRevisionCommandExecuted),
										new Func<object, bool>(OuvrirDossierRevisionCommandCanExecute));
		}

		/// <summary>
		/// Permmet de verifier si une mise à jour du programme de travail est neccessaire et le cas échéant effectue la mise à jour
		/// </summary>
		public static void VerifierMAJ()
		{
			var ubr = new BusinessResult();
			var dossierBr = objContext.InstanceFor<DossierDataProvider>().ChargerDossierCourant(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
			ubr.Merge(dossierBr);
			if (ubr.IsSuccess)
			{
				//Verifier si consult hors entreprise
				if ((dossierBr.Value == null) || (dossierBr.Value.DossierEntreprise == null && dossierBr.Value.EstEtalon == false))
				{
					DialogBox.Warning("ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.ConsultHorsEntreprise");
				}
				else if (dossierBr.Value.EstEtalon == true)
				{
					// Reference dossiers skip the programme checks and open the control dossier
					// directly.
					UIFormProxy<ConsultationDossierControleFormProxy>.Instance.Show();
				}
				else
				{
					ubr.Merge(VerifierMajProgTravail(dossierBr.Value));
				}
			}

			if (!ubr.IsSuccess)
			{
				UIBusinessResultHelper.ShowViolations(ubr);
			}
		}

		/// <summary>
		/// Permet de vérifier si le programme de travail doit être mis à jour.
		/// </summary>
		/// <param name="dossier"></param>
		/// <returns></returns>
		private static BusinessResult VerifierMajProgTravail(Dossier dossier)
		{
			BusinessResult ubr = new BusinessResult();

			// Charger le programme de travail, pour test si:
			// 1. un programme de travail principal est associé
			// 2. le programme de travail est obsolète
			// 3. un nouveau programme de travail est recommandé
			ProgTrvPerio ProgTrvPerioCourant = ChargerProgTrvPerio();

			// Si aucun programme de travail lié à la période principale
			if (ProgTrvPerioCourant == null)
			{
				TraiterCasAucuneAssociation();
				return ubr;
			}

			// Ouverture via le programme de travail proposé par le service, archivage possible sur le dossier
			// Nouveau programme de travail recommandé ?
			BusinessResult<Periode> periodebr = DonnePeriodeCourante();
			ubr.Merge(periodebr);

			// Without a current period or its non-interim period, nothing is opened and only
			// errors, if any, are reported.
			if (ubr.IsSuccess && periodebr.Value != null)
			{
				BusinessResult<Periode> periodeExoHorsSituationbr =
					objContext.InstanceFor<PeriodeDataProvider>().ChargerPeriodeExerciceHorsSituation(
						UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
						, periodebr.Value.ExerciceId);
				ubr.Merge(periodeExoHorsSituationbr);

				if (ubr.IsSuccess && periodeExoHorsSituationbr.Value != null)
				{
					// The test flag defaults to false when the dossier has no company or the value
					// is not set.
					bool estDossierDeTest = false;
					if (dossier.DossierEntreprise != null)
					{
						if (dossier.DossierEntreprise.EstDossierDeTest.HasValue)
						{
							estDossierDeTest = dossier.DossierEntreprise.EstDossierDeTest.Value;
						}
					}
					BusinessResult<ActualisationVersionDossierTravail> resultat = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerProgTravailDomainePrMaj(
						ProgTrvPerioCourant.ProgTrvPerimetreId
						, ProgTrvPerioCourant.ProgTrvCode
						, ProgTrvPerioCourant.ProgTrvVersionNo
						, estDossierDeTest
						, periodebr.Value
						, periodeExoHorsSituationbr.Value
						, ProgTrvPerioCourant);

					ubr.Merge(resultat);
					if (ubr.IsSuccess
						&& resultat.Value != null
						&& resultat.Value.ProgTravailPeriode != null
						&& resultat.Value.ProgTravailPeriode.ListeVersion.IsNullOrEmpty() == false)
					{
						// Only the first version in the list is used, as the version to compare
						// against and to install.
						VersionProgTravail versionProgTravail = resultat.Value.ProgTravailPeriode.ListeVersion[0];

						bool estProCtlValideCourantAMAJ = false;
						// In a test dossier, a version already validated by control must not be
						// updated, so the obsolete and new-programme checks below are skipped.
						if (estDossierDeTest &&
							versionProgTravail != null && versionProgTravail.Statut == StatutVersionProgTravail.ValideParCtrl)
						{
							estProCtlValideCourantAMAJ = true;
						}

						// The service's search condition and the lock on a validated control
						// version together decide between offering an update and simply showing
						// the current programme.
						if (resultat.Value.EstConditionRechercheVersions &&
							estProCtlValideCourantAMAJ == false)
						{
							// Obsolescence is checked before a recommended new programme, so an
							// obsolete version never leads to the new-programme prompt.
							if (resultat.Value.EstVersionObsolete)
							{
								TraiterProgTrvObsolete(ProgTrvPerioCourant, versionProgTravail, resultat.Value.ProgTravailPeriode.EstActifSurDomaine);
							}
							else if (resultat.Value.PossedeNouveauProgTrv)
							{
								var actionNouveauProg = TraiterNouveauProgrammeTravail(ProgTrvPerioCourant,
									versionProgTravail,
									resultat.Value.ProgTravailPeriode.EstActifSurDomaine);

								// Only "No" reopens the balance here, since the No branch of
								// TraiterNouveauProgrammeTravail has already shown it with the
								// current programme; Cancel opens nothing.
								if (actionNouveauProg == DialogResult.No)
								{
									UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDT();
								}
							}
							else
							{
								//On met a jour dans tous les cas la version du programme de travail utilisée
								if (resultat.Value.ProgTravailPeriode != null)
								{
									ubr.Merge(MettreAJourProgTrvPerio(ProgTrvPerioCourant, resultat.Value.ProgTravailPeriode, versionProgTravail, periodebr.Value, resultat.Value.EstNouvelleVersion));
								}
							}
						}
						else
						{
							//#45490 : Mode Controle : DT remplacé. PRO CTRL valide en cours n'étant pas la version a MAJ, affichage de l'actuel DT
							UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDTAvecProgTrvPerio(
								ProgTrvPerioCourant,
								versionProgTravail,
								resultat.Value.ProgTravailPeriode.EstActifSurDomaine
							);
						}
					}
					else
					{
						// With no usable version from the service, the balance is still opened so
						// the user is never left with no screen.
						UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDT();
					}
				}
			}

			return ubr;
		}

		/// <summary>
		/// Permet de mettre à jour le programme de travail de la période et affiche le programme de travail en cours
		/// </summary>
		/// <param name="ProgTrvPerioCourant"></param>
		/// <param name="progTrvDomaine"></param>
		/// <param name="version"></param>
		/// <param name="periode"></param>
		/// <param name="estNouvelleVersion"></param>
		/// <returns></returns>
		private static BusinessResult MettreAJourProgTrvPerio(ProgTrvPerio ProgTrvPerioCourant, ProgTravailDomaine progTrvDomaine, VersionProgTravail version, Periode periode, bool estNouvelleVersion)
		{
			BusinessResult ubr = new BusinessResult();

			// A new version is installed on the server before showing anything; an existing
			// version is shown at once with no update.
			if (estNouvelleVersion)
			{
				Wait.ShowWaitStatus();
				Wait wait = new Wait();
				string message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.MiseAJourEnCours");
				// The wait dialog appears only if the update takes longer than a second, and the
				// finally block always stops it, even if the service call throws.
				wait.Start(WaitDialogMode.Jauge, WaitOptions.None, 0, message, message);
				try
				{
					var chargerBr = ServiceProviderHelper<IParamProgTravailService>.Instance.MAJProgTrv(
						version.DomaineId,
						UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
						periode.Id,
						version.Id,
						UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
						false);
					ubr.Merge(chargerBr);
				}
				finally
				{
					Wait.DefaultWaitService.Stop();
				}

				if (ubr.IsSuccess)
				{
					// The completion message is suppressed when the command-line flag for
					// automated tests is set, so the tests are not blocked by a modal box.
					if (!CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.TESTSAUTOMATISES, false)) //#43290 : basé sur ligne commande
					{
						DialogBox.ShowMessage(ApplicationResources.Instance.GetString(
								"ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.MiseAJourTerminee"),
								System.Windows.MessageBoxButton.OK);
					}

					// The balance opens only after a successful update; on failure the violations
					// are shown by the caller.
					UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDT();
				}
			}
			else
			{
				PerformanceHelper.LancerActionEtMesurerSiNecessaire(
					() => UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDTAvecProgTrvPerio(
																		ProgTrvPerioCourant,
																		version,
																		progTrvDomaine.EstActifSurDomaine),
					"Ouverture Balance de révision",
					Performance.Default.Modules.MesurerRevision.Value);
			}

			return ubr;
		}

		/// <summary>
		/// Permet de gérer le cas où aucun programme est associé à la période principale.
		/// </summary>
		private static void TraiterCasAucuneAssociation()
		{
			// Linking a programme is offered only when the user has the parametrage right and both
			// the fiscal year and the period are open and not signed off.
			if (EstAssocieExercieEtDroit())
			{
				if (AucunProgrammeAssocieALExercice() == DialogResult.No)
				{
					UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDT();
				}
			}
			else
			{
				// Without the parametrage right the user is refused access to the dossier; with
				// the right, the period or year state is what forbids the review.
				if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionParametrage) == false)
				{
					AccesAuDossierNonAutorise();
				}
				else
				{
					RevisionNonAutorise();
				}
			}
		}

		/// <summary>
		/// Permet de charger un programme de travail a partir du stream.
		/// </summary>
		/// <returns></returns>
		private static ProgTrvPerio ChargerProgTrvPerio()
		{
			BusinessResult<ProgTrvPerio> ubr = new BusinessResult<ProgTrvPerio>();
			BusinessResult<List<PeriodeTravail>> periodeTravailbr = objContext.InstanceFor<PeriodeTravailDataProvider>().ChargerListePeriodeTravail(
				UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
			ubr.Merge(periodeTravailbr);
			if (ubr.IsSuccess && periodeTravailbr.Value != null && periodeTravailbr.Value.HasElement())
			{
				// Only the main work period is considered; with none, the method returns null and
				// the caller treats it as "no programme linked".
				PeriodeTravail periodeTravail = periodeTravailbr.Value.Find(p => p.TypePeriodeTravail == 
					TypePeriodeTravail.P);
				if (periodeTravail != null)
				{
					BusinessResult<Periode> periodebr = null;
					// A work period without a period id is resolved through the non-interim period
					// of the fiscal year that contains its end date.
					if (periodeTravail.PeriodeId.IsNullOrEmpty() == false)
					{
						periodebr = objContext.InstanceFor<PeriodeDataProvider>().ChargerPeriodeParId(
							UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
							, periodeTravail.PeriodeId.Value);
					}
					else
					{
						periodebr = objContext.InstanceFor<PeriodeDataProvider>().ChargerPeriodeExerciceHorsSituationParDate(
							UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
							, periodeTravail.DateFin.Value);
					}
					// If the period lookup fails, its errors are not merged and the method simply
					// returns null.
					if (periodebr.IsSuccess && periodebr.Value != null)
					{
						var parameters = new ProgTrvPerioStreamParameters()
						{
							DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
							PeriodeId = periodebr.Value.Id,
							NiveauContenu = NiveauContenuFeuilTrvDossier.Base
						};

						var serviceClass = ServiceProviderHelper<IRevisionStreamingService>.Instance;
						try
						{
							var reponse = new BusinessResult<ProgTrvPerioStreamReponse>();
							// The stream is read and disposed before the streaming service is
							// released in the finally block.
							using (var streamResult = serviceClass.ChargerProgTrvPerio(parameters))
							{
								ubr.Merge(streamResult.Br);
								if (ubr.IsSuccess)
								{
									var xfSerial = new DataContractSerializer(typeof(ProgTrvPerioStreamReponse));
									// The reply is deserialized with DataContractSerializer, so
									// the service must send a graph of this exact contract type.
									reponse.Value = (ProgTrvPerioStreamReponse)xfSerial.ReadObject(streamResult.Stream);
									ubr.Value = reponse.Value.ProgTrvPerio;
								}
							}
						}
						finally
						{
							// Pour disposer les objets temporaires créé lors du scan du graphe mis en base de données.
							ServiceStreamingHelper.LibererServiceStreaming(serviceClass);
						}
					}
				}
			}
			return ubr.Value;
		}


		/// <summary>
		/// Permet de gerer le cas où aucun programme n'est associé a l'exercice courant.
		/// </summary>
		/// <returns></returns>
		private static DialogResult AucunProgrammeAssocieALExercice()
		{
			DialogResult ubr = DialogResult.Cancel;
			MessageBoxResult res = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(
					"ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.AucunProgrammeAssocieALExercice")
				, MessageBoxButton.OKCancel);
			// The association dialog opens only on OK; Cancel returns DialogResult.Cancel, which
			// the caller does not treat as No.
			if (res == MessageBoxResult.OK)
			{
				ubr = UIFormProxy<ParamAssocPrgTravailModaleFormProxy>.Instance.ShowDialog();
			}
			return ubr;
		}

		/// <summary>
		/// Permet de signifier que la revision pour le dossier n'est pas autorise.
		/// </summary>
		private static void RevisionNonAutorise()
		{
			DialogBox.ShowMessage(ApplicationResources.Instance.GetString(
				"ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.RevisionNonAutorise")
				, MessageBoxButton.OK);
		}

		/// <summary>
		/// Permet de signifier que l'utilisateur ne doit pas accèder a ce dossier cas non autorise a acceder au dossier.
		/// </summary>
		private static void AccesAuDossierNonAutorise()
		{
			DialogBox.ShowMessage(ApplicationResources.Instance.GetString(
				"ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.AccesAuDossierNonAutorise")
				, MessageBoxButton.OK);
		}

		/// <summary>
		/// Permet de verifier si une association existe pour l'exercice en cours.
		/// </summary>
		/// <returns></returns>
		private static bool EstAssocieExercieEtDroit()
		{
			if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionParametrage))
			{
				BusinessResult<Periode> periodeBr = DonnePeriodeCourante();
				if (periodeBr.IsSuccess && periodeBr.Value != null)
				{
					BusinessResult<Exercice> exerciceBr = objContext.InstanceFor<ExerciceDataProvider>().
						ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
						periodeBr.Value.ExerciceId);

					// The fiscal year result is not checked for success, so a failed load will
					// throw on Value.
					if (exerciceBr.Value.EtatExerciceId == EtatExercice.Ouvert
						&& periodeBr.Value.EtatPeriodeId == EtatPeriode.Ouverte)
					{
						// A period counts as available when it has no sign-off record, or when the
						// record says it is not signed.
						if (periodeBr.Value.PerioVisa == null
							|| (periodeBr.Value.PerioVisa != null
							&& periodeBr.Value.PerioVisa.EtatVisaId == EtatVisa.NonVise))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Donne la période courante
		/// </summary>
		/// <returns></returns>
		private static BusinessResult<Periode> DonnePeriodeCourante()
		{
			var ubr = new BusinessResult<Periode>();
			var periodebr = objContext.InstanceFor<PeriodeTravailDataProvider>().DonnerPeriodeTravail(
				UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
				, TypePeriodeTravail.P);
			ubr.Merge(periodebr);
			if (periodebr.IsSuccess && periodebr.Value != null)
			{
				// This follows the same fallback as ChargerProgTrvPerio: without a period id, the
				// fiscal year is found from the end date and its non-interim period is used.
				if (periodebr.Value.PeriodeId.IsNullOrEmpty() == false)
				{
					ubr = objContext.InstanceFor<PeriodeDataProvider>()
						.ChargerPeriodeParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
						periodebr.Value.PeriodeId.Value);
				}
				else
				{
					var filtre = new FiltreExercice();
					filtre.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
					var exercicebr = objContext.InstanceFor<ExerciceDataProvider>()
						.ChargerExerciceParDate(filtre, periodebr.Value.DateFin.Value);
					ubr.Merge(exercicebr);
					if (ubr.IsSuccess
						&& exercicebr.Value != null)
					{
						// Reassigning the result drops the earlier merged results, so only the
						// last lookup's outcome is returned.
						ubr = objContext.InstanceFor<PeriodeDataProvider>()
						.ChargerPeriodeExerciceHorsSituation(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
						exercicebr.Value.Id);
					}
				}
			}

			return ubr;
		}

		/// <summary>
		/// Permet de gérer le cas où un nouveau programme de travail est recommandé par l'éditeur.
		/// </summary>
		/// <param name="progTrvPerioCourant"></param>
		/// <param name="versionProgTravail"></param>
		/// <param name="estProgActifSurDomaine"></param>
		/// <returns></returns>
		private static DialogResult TraiterNouveauProgrammeTravail(ProgTrvPerio progTrvPerioCourant, VersionProgTravail versionProgTravail, bool estProgActifSurDomaine)
		{
			DialogResult ubr = DialogResult.Cancel;
			MessageBoxResult res = DialogBox.ShowMessage(ApplicationResources.Instance.GetString(
					"ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.NouveauProgrammeRecommande"),
					MessageBoxButton.YesNoCancel);
			switch (res)
			{
				case MessageBoxResult.Yes:
					// On Yes, the dialog's result is returned so the caller can tell a replaced
					// programme from a refusal.
					ubr = UIFormProxy<ParamAssocPrgTravailModaleFormProxy>.Instance.OuvrirAssociationChangerProgTrv();
					break;

				case MessageBoxResult.No:
					{
						UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDTAvecProgTrvPerio(
							progTrvPerioCourant,
							versionProgTravail,
							estProgActifSurDomaine);
						break;
					}
			}
			return ubr;
		}

		/// <summary>
		/// Permet de gérer le cas où un programme travail est obsolète.
		/// </summary>
		/// <param name="progTrvPerioCourant"></param>
		/// <param name="versionProgTravail"></param>
		/// <param name="estProgActifSurDomaine"></param>
		private static void TraiterProgTrvObsolete(ProgTrvPerio progTrvPerioCourant, VersionProgTravail versionProgTravail, bool estProgActifSurDomaine)
		{
			MessageBoxResult res = DialogBox.ShowMessage(
						"ComptaGenerale.ComptaGenerale.Revisions.VerificationMAJProgTravail.ProgrammeTravailObsolete",
						MessageBoxButton.YesNoCancel);
			switch (res)
			{
				case MessageBoxResult.Yes:
					UIFormProxy<ParamAssocPrgTravailModaleFormProxy>.Instance.OuvrirAssociationChangerProgTrv();
					break;

				case MessageBoxResult.No:
					{
						// Bug #44734 : on tente de charger le perimetre pour vérifier
						// si les anciennes verisons du programme de travail sont toujours autorisées.
						UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevision();
						// This is the only case where two balance views are opened one after the
						// other.
						UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevisionDTAvecProgTrvPerio(
							progTrvPerioCourant,
							versionProgTravail,
							estProgActifSurDomaine);
						break;
					}
			}
		}
	}
}
