using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	/// <summary>
	/// Module pour une consultation GL
	/// </summary>
	public partial class ConsultationGLModule : ConsultationGLModuleBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules.IConsultationMvtUIIntegration
	{
		#region [ ModifierRapprochementCommand ]

		/// <summary>
		/// Modifie le rapprochement d'un pointage existant
		/// </summary>
		/// <remarks>
		/// Charge l'entête du rapprochement à modifier pour affichage dans la fenêtre de saisie du rapprochement
		/// </remarks>
		private static void ModifierRapprochementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
		{
			// Selection du pointage à partir du rapprochement modifié
			BusinessResult<List<Rapprochement>> resultat = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.IRapprochementService>.Instance.ChargerListePointage(
									e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, e.EntityView.CompteId);

			// An empty or failed list of reconciliations leaves the command without effect.
			if (e.EntityView.CheckBusinessResult(resultat)
				&& resultat.Value != null
				&& !resultat.Value.IsEmpty())
			{
				// Récupère le rapprochement qui correspond à l'id en cours
				Rapprochement rapprochement = resultat.Value.FirstOrDefault(x => x.Id.IsEqual(e.EntityView.PointageUIManager.RapprochementIdEnCours));

				// Dans le cas exceptionnel où l'id de rapprochement en cours est null. Cette condition garantit la non-nullité de l'entête du rapprochement
				if (rapprochement != null)
				{
					Rapprochement modifRapprochement;
					// The dialog receives the dates of all the account's reconciliations in
					// ascending order. DateRapprochement.Value throws if any of them is null.
					if (Lanlavik.Windows.UIFormProxy<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochementFormProxy>.Instance.OuvrirSaisieRapprochement
						(rapprochement, resultat.Value.OrderBy(r => r.DateRapprochement.Value).Select(r => r.DateRapprochement.Value).ToList(), out modifRapprochement) == Lanlavik.Windows.DialogResult.OK
						&& modifRapprochement != null)
					{
						// The dialog returns a separate object, so its id, dossier and account are
						// reset to the edited reconciliation's before saving.
						modifRapprochement.Id = rapprochement.Id;
                        modifRapprochement.DossierId = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
						modifRapprochement.CompteId = e.EntityView.CompteId;
						if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.IRapprochementService>.Instance.EnregistrerPointageEntete(modifRapprochement)))
						{
							// The screen header is updated only after a successful save.
							// SetValueWithoutEdit changes the displayed values without putting the
							// view into edit.
							e.EntityView.CurrentItem.Rapprochement.SetValueWithoutEdit(ConsultationGL.RapprochementView.SoldeDebitAObtenirProperty, modifRapprochement.SoldeDebitAObtenir);
							e.EntityView.CurrentItem.Rapprochement.SetValueWithoutEdit(ConsultationGL.RapprochementView.SoldeCreditAObtenirProperty, modifRapprochement.SoldeCreditAObtenir);
							e.EntityView.CurrentItem.Rapprochement.SetValueWithoutEdit(ConsultationGL.RapprochementView.CommentaireProperty, modifRapprochement.Commentaire);
						}
					}
				}
			}
		}
		#endregion

		#region [ EnregistrerPointage ]
		/// <summary>
		/// Enregistre la sélection et la non sélection des mouvements de la grille afin d'effectuer un pointage.
		/// </summary>
		/// <param name="doitAfficherAssistantRapprochement">indique si l'assistant de rapprochement est encore actif à la fin de l'enregistrement.</param>
		/// <returns>business result</returns>
		public BusinessResult<bool> EnregistrerPointage(out bool doitAfficherAssistantRapprochement)
		{
			Wait.ShowWaitStatus();

			// Value starts true, so the delete path and a successful save both report true unless
			// a merged result changes it.
			BusinessResult<bool> result = new BusinessResult<bool>()
			{
				Value = true
			};

			doitAfficherAssistantRapprochement = EstAssistantRapprochementActif;
			// The save works on a deep copy, so setting ids and clearing balances below does not
			// touch the header bound to the screen.
			Rapprochement rapprochementPourPointage = CloneableManager.DeepCopy<Rapprochement>(CurrentEntity.Rapprochement);
			// Dans le cas d'une saisie d'un nouveau pointage, l'objet Rapprochement existe mais son id est vide
			// il faut donc le remplir à partir de l'id stocké dans l'objet this.PointageUIManager.RapprochementIdEnCours.
			// Dans le cas d'une modification d'un pointage il existe déjà et il n'y a rien à faire (à part un test pour être sur)
			if (PointageUIManager.EstPointageEnCours && !EstAssistantRapprochementActif)
			{
				// The id is generated once and stored in the manager, so later saves of the same
				// new reconciliation reuse it instead of creating another one.
				if (PointageUIManager.RapprochementIdEnCours.IsNullOrEmpty())
				{
					PointageUIManager.RapprochementIdEnCours = Guid.NewGuid();
				}
				rapprochementPourPointage.Id = PointageUIManager.RapprochementIdEnCours.Value;
                rapprochementPourPointage.DossierId = DossierId;
				rapprochementPourPointage.CompteId = CompteId;
				// The computed balances are blanked only on the copy sent to the service. The
				// displayed header keeps its values.
				rapprochementPourPointage.SoldeCreditCalcule = null;
				rapprochementPourPointage.SoldeDebitCalcule = null;
			}

			// Cas d'un pointage en cour de modification sans la modification d'une sélection de mouvements. 
			// Cela veut dire qu'on a pas sélectionné de nouveau mouvement et pas décoché non plus de mouvements alors que l'on est 
			// en train de modifier un pointage. La liste tous les mouvements sélectionnés est donc vide car elle n'a pas changée
			// (à la sauvegarde). Ce qui produit une erreur particulière propre au pointage.
			// Ici on supprime le pointage existant
			// dans le cas où la liste des mouvements est VIDE.
			// On fourni le RapprochementIdEnCours à supprimer effectivement
			if (PointageUIManager.EstModificationPointageEnCours && !Compte.CompteInfosExerciceCompl.AccesAssistantRapprochement && 
				PointageUIManager.ListeMvtsSelectionnes.IsNullOrEmpty())
			{
				result.Merge(ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.IRapprochementService>.Instance.SupprimerPointage
					(DossierId, CompteId, PointageUIManager.RapprochementIdEnCours.Value, CurrentEntity.Rapprochement.DateRapprochement.Value));
			}
			else // cas du pointage en cours
			{
                MessageBoxResult resultConfirm = MessageBoxResult.OK;

                // Ecart is text parsed with the current culture, so it must be in the user's
                // number format, for example "0,00" with a French culture. A non-numeric value
                // throws a FormatException.
                if (EstAssistantRapprochementActif && !String.IsNullOrEmpty(CurrentItem.Rapprochement.Ecart) && Decimal.Parse(CurrentItem.Rapprochement.Ecart, CultureInfo.CurrentCulture) != Decimal.Zero)
                {
                    resultConfirm = DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.PointageEcartDifferentZero", CurrentItem.Rapprochement.Ecart);
                    // The confirmation dialog dismisses the wait status, so it is shown again
                    // before the save continues.
                    Wait.ShowWaitStatus();
                    // Whatever the answer, the assistant is not kept open after a non-zero gap was
                    // reported.
                    doitAfficherAssistantRapprochement = false;
                    // A refusal sets Value to false without adding an error, so IsSuccess stays
                    // true and nothing is saved.
                    if (resultConfirm != MessageBoxResult.OK)
                        result.Value = false;
                }

                if(resultConfirm == MessageBoxResult.OK)
                {
					BusinessResult<bool> resultPointage = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.IRapprochementService>.Instance.EnregistrerPointage(rapprochementPourPointage, PointageUIManager.ListeNouveauMvtSelectionne, PointageUIManager.ListeMvtPointeDeselectionne);

					result.Merge(resultPointage);
                    // A refresh is flagged only when the merged result succeeded and the service
                    // itself returned true.
                    if (result.IsSuccess && resultPointage.Value)
                    {
                        DoitRafraichirRapprochement = true;
                    }
                }
			}

			return result;
		}

		#endregion

		#region [ EnregistrerPointageEntete ]

		public MessageBoxResult ProposerEnregistrementPointage()
		{
			// A save is proposed only when reconciliation is in progress and a reconciliation date
			// is set. In every other case this returns No.
			if (PointageUIManager.EstPointageEnCours)
			{
				if (CurrentEntity.Rapprochement.DateRapprochement != null)
				{
					return DialogBox.ShowApplyUpdates(Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.SauvegarderPointage"));
				}
			}

			return MessageBoxResult.No;
		}

		#endregion

		#region [ ProposerEnregistrerEtEnregistrerPointage ]
		
		/// <summary>
		/// Pose la question de l'enregistrement à l'utilisateur dans le cas où des modifications en cours existent dans l'onglet pointage
		/// Si l'utilisateur refuse l'enregistrement, les modifications en cours dans le pointage sont perdues
		/// Si l'utilisateur accepte l'enregistrement, les modifications en cours dans le pointage sont perdues si la constitution du rapprochement est fausse après l'enregistrement
		/// </summary>
		/// <returns>La réponse de l'utilisateur</returns>
		private MessageBoxResult ProposerEnregistrerEtEnregistrerPointage()
		{
			MessageBoxResult resultat = ProposerEnregistrementPointage();

			// The save result goes through CheckBusinessResult, but the Yes answer is still
			// returned whether the save failed or not.
			if (resultat == MessageBoxResult.Yes)
			{
				bool doitAfficherAssistantRapprochement;
				CheckBusinessResult(this.EnregistrerPointage(out doitAfficherAssistantRapprochement));
			}
			else if (resultat == MessageBoxResult.Cancel)
			{
				// On Cancel the panels stay open and the selection is flagged to be reloaded.
				PointageUIManager.DoitRechargerSelectionPointage = true;
			}

			// Both Yes and No close the reconciliation panel and ribbon. For No, the unsaved
			// selection is dropped.
			if (resultat != MessageBoxResult.Cancel)
			{
				VisibilitePanelPointage = Visibility.Collapsed;
				VisibiliteRubanPointage = Visibility.Collapsed;
			}

			return resultat;
		}

		#endregion

		#region ImprimerCommand
		public event EventHandler<ImprimerGridEventArgs> ImprimerEvent;

		public DelegateCommand ImprimerCommand
		{
			get
			{
				if (_imprimerCommand == null)
					_imprimerCommand = new DelegateCommand("ImprimerCommand", typeof(ConsultationGLModule), ImprimerCommand_Execute);
				return _imprimerCommand;
			}
		}

		private void ImprimerCommand_Execute(object parameter)
		{
			// With no subscriber nothing is printed. The handler supplies the grid through the
			// event args.
			if (ImprimerEvent != null)
			{
				ImprimerGridEventArgs e = new ImprimerGridEventArgs();
				ImprimerEvent(this, e);
				// A handler that leaves DataGrid null cancels printing silently.
				if (e.DataGrid != null)
					ImprimerDataGrid(e.DataGrid);
			}
		}
		#endregion

		#region ImprimerCompteCommand

		public ViewCommand ImprimerCompteCommand { get { return GetValue(ImprimerCompteCommandProperty); } }

		private static void ImprimerCompteCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationGLModule> e)
		{
			// This returns early with a message, because every field below needs an account.
			if (e.EntityView.Compte == null)
			{
				DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.MsgAucunCompteAImprimer", MessageBoxButton.OK);
				return;
			}

			// On donne les éléments nécessaire à la création du fichier d'interopérabilité du grand livre
			ImprimerGrandLivreInterop imprimerGrandLivreInterop = new ImprimerGrandLivreInterop()
			{
				Compte = e.EntityView.Compte.CompteInfosBase.Compte,
				DtDeb = e.EntityView.DernierFiltreApplique == null ? e.EntityView.Filtres.DateDebut.Value : e.EntityView.DernierFiltreApplique.DateDebut.Value,
				DtFin = e.EntityView.DernierFiltreApplique == null ? e.EntityView.Filtres.DateFin.Value : e.EntityView.DernierFiltreApplique.DateFin.Value,
			};

			// HasValue is tested on the filter the value is read from: the last applied filter
			// when there is one, otherwise the panel filter.
			if ((e.EntityView.DernierFiltreApplique == null ? e.EntityView.Filtres.PeriodeSituationId : e.EntityView.DernierFiltreApplique.PeriodeSituationId).HasValue)
			{
				imprimerGrandLivreInterop.SituationId = e.EntityView.DernierFiltreApplique == null ? e.EntityView.Filtres.PeriodeSituationId.Value : e.EntityView.DernierFiltreApplique.PeriodeSituationId.Value;
			}
			else
			{
				// Guid.Empty marks that no situation period is set.
				imprimerGrandLivreInterop.SituationId = Guid.Empty;
			}

            // The search parameters are set before the state code, which depends on the loaded
            // preferences.
            DonnerParametresImpressionGL(e.EntityView, imprimerGrandLivreInterop);

            //Récupérer les préférences spécifiques du produit (état de code GL)
            var resultatPreferenceGenerale = e.EntityView.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description)
                .ChargerSynthese(e.EntityView.Compte.DossierId);

            // If the general preferences fail to load or are null, no print is sent.
            if (e.EntityView.CheckBusinessResult(resultatPreferenceGenerale) && resultatPreferenceGenerale.Value != null)
            {
                ValoriseCodeEtatGLPourImpression(e.EntityView, imprimerGrandLivreInterop, resultatPreferenceGenerale.Value);
                
                // The sender is disposed after each print request.
                using (EditionInteropServiceSender editionInteropServiceSender = new EditionInteropServiceSender())
                {
                    BusinessResult serviceResult = editionInteropServiceSender.LancerEditionGrandLivre(imprimerGrandLivreInterop);

                    e.EntityView.CheckBusinessResult(serviceResult);
                }
            }
		}

        /// <summary>
        /// Valorise le code de l'état grand livre qui va être passé à l'impression
        /// L'état grand passé est considéré comme correct : on test s'il est dans les CEtats connus
        /// S'il est dans les CEtats connus, c'est celui de la préférence sinon c'est le code de l'état standard.
        /// On garde en mémoire le code de l'état standard pour éviter de faire deux interrogations de la table ETAT
        /// </summary>
        /// <param name="module"></param>
        /// <param name="imprimerGrandLivreInterop"></param>
        /// <param name="preferenceGenerale"></param>
        private static void ValoriseCodeEtatGLPourImpression(ConsultationGLModule module, ImprimerGrandLivreInterop imprimerGrandLivreInterop, CO_PrefGenerale preferenceGenerale)
        {
            // On test si le code état est dans les CEtats connus
            BusinessResult<bool> existE = ExisteEtatGL(preferenceGenerale.EtatGL);

            // on valorise le code de l'état pour l'interop
            if (module.CheckBusinessResult(existE) && !existE.Value)
            {
                // Le code de l'état connu n'est pas dans les CEtats, on prend le code enregistré dans les préférences standards
                if (String.IsNullOrEmpty(module._etatGLRemplacement))
                {
                    BusinessResult<String> codeEtalon = DonnerCodeEtatGLEtalon(module);

                    if (module.CheckBusinessResult(codeEtalon))
                    {
                        module._etatGLRemplacement = codeEtalon.Value;
                    }
                }
                // This takes whatever is cached, including an empty value when the load just
                // failed.
                imprimerGrandLivreInterop.EtatGL = module._etatGLRemplacement;
            }
            else
            {
                // Le code de l'état enregistré dans les préférences est connu
                imprimerGrandLivreInterop.EtatGL = preferenceGenerale.EtatGL;
            }
        }

        /// <summary>
        /// Donne à l'intéropérabilité les éléments de recherche des états du GL à générer
        /// </summary>
        /// <param name="imprimerGrandLivreInterop"></param>
        private static void DonnerParametresImpressionGL(ConsultationGLModule module, ImprimerGrandLivreInterop imprimerGrandLivreInterop)
        {
            // TypeEcri is one of four codes, chosen by whether every entry class is selected and
            // whether analytics are included.
            if (module.SelectionClasseEcriture == ClasseEcriture.Toutes)
            {
                if (module.InclusionAnalytique)
                    imprimerGrandLivreInterop.TypeEcri = "gy";
                else
                    imprimerGrandLivreInterop.TypeEcri = "ge";
            }
            else
            {
                if (module.InclusionAnalytique)
                    imprimerGrandLivreInterop.TypeEcri = "fy";
                else
                    imprimerGrandLivreInterop.TypeEcri = "fi";
            }

            switch (module.SelectionEtatLettrage)
            {
                // Lettrage, Pointage, Mouvemente and Solde follow the same scheme: 0 and 1 for the
                // two specific states, and 2 for both or any other value.
                case EtatLettrage.Lettrees: imprimerGrandLivreInterop.Lettrage = 0; break;
                case EtatLettrage.NonLettrees: imprimerGrandLivreInterop.Lettrage = 1; break;
                default: imprimerGrandLivreInterop.Lettrage = 2; break; // Les deux
            }

            switch (module.SelectionEtatPointage)
            {
                case EtatPointage.OuiPointe: imprimerGrandLivreInterop.Pointage = 0; break;
                case EtatPointage.NonPointe: imprimerGrandLivreInterop.Pointage = 1; break;
                default: imprimerGrandLivreInterop.Pointage = 2; break; // Les deux
            }

            // Like the dates, these two filters come from the last applied filter when there is
            // one, otherwise from the panel.
            switch (module.DernierFiltreApplique == null ? module.Filtres.FiltresGrandLivre.CompteMouvemente : module.DernierFiltreApplique.FiltresGrandLivre.CompteMouvemente)
            {
                case EtatCompteMouvemente.Mouvementes: imprimerGrandLivreInterop.Mouvemente = 0; break;
                case EtatCompteMouvemente.NonMouvementes: imprimerGrandLivreInterop.Mouvemente = 1; break;
                default: imprimerGrandLivreInterop.Mouvemente = 2; break; // Les deux
            }

            switch (module.DernierFiltreApplique == null ? module.Filtres.FiltresGrandLivre.FiltreCompteSolde : module.DernierFiltreApplique.FiltresGrandLivre.FiltreCompteSolde)
            {
                case EtatCompteSolde.CentralementDebiteur: imprimerGrandLivreInterop.Solde = 0; break;
                case EtatCompteSolde.CentralementCrediteur: imprimerGrandLivreInterop.Solde = 1; break;
                default: imprimerGrandLivreInterop.Solde = 2; break; // Les deux
            }
        }

        /// <summary>
        /// Récupère le code état du GL dans les préférences standards
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        private static BusinessResult<String> DonnerCodeEtatGLEtalon(ConsultationGLModule module)
        {
            BusinessResult<String> resultat = new BusinessResult<string>();
            //Charger le dossier
            var resultDossier = module.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(module.Compte.DossierId);
            resultat.Merge(resultDossier);

            // Preferences are loaded only once the current dossier has loaded, because the
            // preference context is built from it.
            if (resultat.IsSuccess)
            {
                //Charger les préférences spécifiques du produit (état du GL)
                var resultPreference = ServiceProviderHelper<IPrefGeneraleService>.Instance
                    .ChargerAggregatPreferenceValeur(PreferenceRules.ObtenirContexte(resultDossier.Value, ModeFonctionnementPreference.ModeSpecifique), module.Compte.DossierId);

                resultat.Merge(resultPreference);

                if (resultPreference.IsSuccess)
                {
                    // The master preference value wins, and the standard one is used only when the
                    // master's EtatGL is null.
                    resultat.Value = resultPreference.Value.PreferenceValeurMaitre.EtatGL ?? resultPreference.Value.PreferenceValeurStandard.EtatGL;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Test si le code état passé en paramètre est dans les CEtat connus
        /// </summary>
        /// <param name="codeEtatGL">Code état dont la présence va être testée</param>
        /// <returns>EtatBusiness avec la valeur du test</returns>
        private static BusinessResult<bool> ExisteEtatGL(String codeEtatGL)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            //Charger la liste des états pour générer un flux XML de type Tableau
            var resultatCEtat = ServiceProviderHelper<ICEtatFormeService>.Instance.ChargerListeEtat(new List<TypeEtat>());
            resultat.Merge(resultatCEtat);

            // If the state list fails to load or is null, Value stays false. The caller reads that
            // as unknown only when the result also passes CheckBusinessResult.
            if (resultatCEtat.IsSuccess && resultatCEtat.Value != null)
            {
                // Only the part of the preference code before the first ';' is compared, with
                // case-sensitive equality. For example "GL01;X" matches a state coded "GL01", and
                // a code without ';' is compared whole.
                resultat.Value = resultatCEtat.Value.Exists(e => String.Equals(e.Code, codeEtatGL.Split(';')[0]));
            }

            return resultat;
        }
		#endregion

		#region RechercherEcritureParMontantCommand

		public ViewCommand RechercherEcritureParMontantCommand { get { return GetValue(RechercherEcritureParMontantCommandProperty); } }

		#endregion
	}
}
