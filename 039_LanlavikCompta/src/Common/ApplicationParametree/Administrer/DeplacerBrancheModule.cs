using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using ApplicationResources = Lanlavik.ApplicationResources;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Module de la vue DeplacerBrancheForm.
	/// </summary>
	public class DeplacerBrancheModule : UICustomModule<ParamBranche>
	{
		private ParamDeplacerBrancheForm _parametres;

		/// <summary>
		/// Set only when the moved branch sits in a group whose parent branch exists several times;
		/// it then locks the insertion level for that target.
		/// </summary>
		private Guid? _brancheMereGroupeId;

		/// <summary>
		/// Propriété de la commande AideDeplacerBrancheCommand.
		/// </summary>
		public static readonly ViewCommandProperty<DeplacerBrancheModule> AideDeplacerBrancheCommandProperty = new ViewCommandProperty<DeplacerBrancheModule>("AideDeplacerBrancheCommand", AideDeplacerBrancheCommandProperty_Execute);

		/// <summary>
		/// Commande Afficher l'aide.
		/// </summary>
		public ViewCommand AideDeplacerBrancheCommand
		{
			get
			{
				return GetValue(AideDeplacerBrancheCommandProperty);
			}
		}

		/// <summary>
		/// Handles the Executed event of the AideDeplacerBrancheCommandProperty control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ViewCommandExecutedEventArgs{DeplacerBrancheModule}"/> instance containing the event data.</param>
		private static void AideDeplacerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DeplacerBrancheModule> e)
		{
            FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.DeplacerBrancheForm.AideContextuelle");
        }

		/// <summary>
		/// Propriété de la commande ValiderCommand.
		/// </summary>
		public static readonly ViewCommandProperty<DeplacerBrancheModule> ValiderCommandProperty = new ViewCommandProperty<DeplacerBrancheModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

		/// <summary>
		/// Commande valider.
		/// </summary>
		[DependOn("BrancheCibleId")]
		public ViewCommand ValiderCommand
		{
			get
			{
				return GetValue(ValiderCommandProperty);
			}
		}

		/// <summary>
		/// Handles the CanExecute event of the ValiderCommandProperty control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ViewCommandCanExecuteEventArgs{DeplacerBrancheModule}"/> instance containing the event data.</param>
		private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DeplacerBrancheModule> e)
		{
            // Validation stays disabled until a target branch is picked; DependOn re-evaluates
            // this when BrancheCibleId changes.
            e.CanExecute = e.EntityView.BrancheCibleId.HasValue;
		}

		/// <summary>
		/// Handles the Executed control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ViewCommandExecutedEventArgs{DeplacerBrancheModule}"/> instance containing the event data.</param>
		private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DeplacerBrancheModule> e)
		{
			// DeplacerBranche runs in Manager_SaveExecuted; the dialog closes with Ok only when
			// that handler leaves Success true.
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
			{
				UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Propriété de la commande AnnulerCommand.
		/// </summary>
		public static readonly ViewCommandProperty<DeplacerBrancheModule> AnnulerCommandProperty = new ViewCommandProperty<DeplacerBrancheModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

		/// <summary>
		/// Commande Annuler.
		/// </summary>
		public ViewCommand AnnulerCommand
		{
			get
			{
				return GetValue(AnnulerCommandProperty);
			}
		}

		/// <summary>
		/// Handles the Executed event of the AnnulerCommandProperty control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ViewCommandExecutedEventArgs{DeplacerBrancheModule}"/> instance containing the event data.</param>
		private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DeplacerBrancheModule> e)
		{
			UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Propriété de l'identifiant de la branche cible.
		/// </summary>
		public static readonly ViewValueProperty<DeplacerBrancheModule, Guid?> BrancheCibleIdProperty = new ViewValueProperty<DeplacerBrancheModule, Guid?>("BrancheCibleId", ViewPropertyOptions.None);

		/// <summary>
		/// Branche cible.
		/// </summary>
		public Guid? BrancheCibleId
		{
			get
			{
				return GetValue(BrancheCibleIdProperty);
			}
			set
			{
				SetValue(BrancheCibleIdProperty, value);
			}
		}

		/// <summary>
		/// Indique le niveau d'insertion de la branche a déplacee dans l'arbre.
		/// </summary>
		public static readonly ViewValueProperty<DeplacerBrancheModule, EnumNiveauInsertion> NiveauInsertionBrancheProperty = new ViewValueProperty<DeplacerBrancheModule, EnumNiveauInsertion>("NiveauInsertionBranche", EnumNiveauInsertion.AuNiveauInferieur);
		/// <summary>
		/// Indique le niveau d'insertion de la branche a déplacee dans l'arbre.
		/// </summary>
		public EnumNiveauInsertion NiveauInsertionBranche
		{
			get
			{
				return GetValue(NiveauInsertionBrancheProperty);
			}
			set
			{
				SetValue(NiveauInsertionBrancheProperty, value);
			}
		}

		/// <summary>
		/// Indique si il est permis de modifier le niveau d'insertion de la branche a déplacee dans l'arbre.
		/// </summary>
		public static readonly ViewValueProperty<DeplacerBrancheModule, bool> DroitModificationNiveauInsertionProperty = new ViewValueProperty<DeplacerBrancheModule, bool>("DroitModificationNiveauInsertion", false);

		/// <summary>
		/// Indique si il est permis de modifier le niveau d'insertion de la branche a déplacee dans l'arbre.
		/// </summary>
		public bool DroitModificationNiveauInsertion
		{
			get
			{
				return GetValue(DroitModificationNiveauInsertionProperty);
			}
			set
			{
				SetValue(DroitModificationNiveauInsertionProperty, value);
			}
		}

		/// <summary>
		/// Propriété du nom de la branche a déplacee.
		/// </summary>
		public static readonly ViewValueProperty<DeplacerBrancheModule, string> NomProperty = new ViewValueProperty<DeplacerBrancheModule, string>("Nom");

		/// <summary>
		/// Nom de la branche a déplacee.
		/// </summary>
		public string Nom
		{
			get
			{
				return GetValue(NomProperty);
			}
			set
			{
				SetValue(NomProperty, value);
			}
		}

		private Boolean _testUiFormProxy;

		/// <summary>
		/// Indique si la vue est ouverte depuis un test UIFormProxy.
		/// </summary>
		public Boolean TestUiFormProxy
		{
			get { return _testUiFormProxy; }
			set { _testUiFormProxy = value; }
		}

		/// <summary>
		/// Constructeur de la classe DeplacerBrancheModule.
		/// </summary>
		public DeplacerBrancheModule()
		{
			// These subscriptions use static property objects, so each module instance adds its
			// own handler to them.
			BrancheCibleIdProperty.Changed += BrancheCibleIdProperty_Changed;
			ParamBranchePourDeplacementLookupModule.LookupEvents[BrancheCibleIdProperty].Initialize += ParamBranchePourDeplacementLookupModule_Initialize;
			Manager.SaveExecuted += Manager_SaveExecuted;
		}

		/// <summary>
		/// Initialiser la modale du déplacement d'une branche avec les valeurs passées en paramètres.
		/// </summary>
		/// <param name="parametre">Le parametre de la branche.</param>
		public void Initialiser(ParamDeplacerBrancheForm parametre)
		{
			if (parametre == null)
			{
				// Only the UIFormProxy test opens the dialog without a parameter; it gets an empty
				// branch so later reads of Nom do not fail.
				if (TestUiFormProxy)
				{
					parametre = new ParamDeplacerBrancheForm();
					parametre.Branche = new ParamBranche();
				}
				else
				{
					throw new ArgumentNullException("parametre", "Le paramètre de la fenêtre ne doit pas être null.");
				}
			}

			_parametres = parametre;
			Nom = parametre.Branche.Nom;
			// The group lookup needs a parent; a root branch in a group leaves
			// _brancheMereGroupeId null.
			if (_parametres.BrancheEstDansGroupe && _parametres.Branche.BrancheParentId != null)
			{
                BusinessResult<Boolean> brancheMereExisteEnMultiple = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierBranchePresenceMultiple((Guid)_parametres.Branche.BrancheParentId , ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif , null);
				// A failed service call leaves _brancheMereGroupeId null, so no target gets locked
				// to the same level.
				if (CheckBusinessResult(brancheMereExisteEnMultiple) && brancheMereExisteEnMultiple.Value)
				{
					BusinessResult<Guid> brancheMereId = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirBrancheMereIdDuGroupe((Guid)_parametres.Branche.BrancheParentId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif , null);
					if (CheckBusinessResult(brancheMereId))
					{
						_brancheMereGroupeId = brancheMereId.Value;
					}
				}
			}
		}

		/// <summary>
		/// Handles the SaveExecuted event of the Manager control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="ExecutedEventArgs"/> instance containing the event data.</param>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			Wait.EnableWaitStatus();
			try
			{
				//Le déplacement est toujours faisable sur n'importe quel niveau dans l'arbre.
				//Le cas du déplacement dans un niveau supérieur n'existe plus depuis le déplacement de la gestion des arbres dans la modale d'Administration
				ParamBranche brancheADeplacer = _parametres.Branche;
				Guid arbreId = _parametres.ArbreId;
				// First throws if the selected id is not in the list; the lookup only offers that
				// same list, so a selection always matches.
				ParamBranche brancheCible = _parametres.ListeParamBrancheCiblePossible.First(p => p.Id.IsEqual(BrancheCibleId));

				Boolean brancheParentUtilisee = false;
				Guid? nouveauBrancheParentId;
				Boolean? autresActionSurBranches;

				// Déplacer
				//Récupérer le parent de la branche
				if (NiveauInsertionBranche == EnumNiveauInsertion.AuNiveauInferieur)
				{
					// Déplacer dans le même niveau
					nouveauBrancheParentId = brancheCible.BrancheParentId;
					// A target at the root gives a null parent, which counts as a used parent so
					// the confirmation below is never asked.
					if (nouveauBrancheParentId.IsNullOrEmpty())
					{
						brancheParentUtilisee = true;
					}
					else
					{
						BusinessResult<ParamBranche> paramBrancheMereDestination = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(arbreId, (Guid)nouveauBrancheParentId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, false, false, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
						if (CheckBusinessResult(paramBrancheMereDestination))
						{
							brancheParentUtilisee = paramBrancheMereDestination.Value.EstBrancheUtilisee;
						}
						else
						{
							// Each early return keeps the Success value the manager supplied, and
							// the finally block still clears the wait cursor.
							return;
						}
					}
				}
				else
				{
					// Déplacer à l'intérieure
					nouveauBrancheParentId = brancheCible.Id;
					brancheParentUtilisee = brancheCible.EstBrancheUtilisee;
				}

				// Tester si le futur parent a des branches multiple
				// Premet de savoir s'il y a des actions supplémentaires du coté serveur pour modifier les branches multiples à supprimer/remplacer
				autresActionSurBranches = null;
				// With no new parent there is nothing to check for multiple occurrences, so the
				// duplicate name check is skipped.
				if (nouveauBrancheParentId.HasValue)
				{
					BusinessResult<Boolean> brancheMereExisteEnMultiple = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierBranchePresenceMultiple((Guid)nouveauBrancheParentId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
					if (CheckBusinessResult(brancheMereExisteEnMultiple))
					{
						autresActionSurBranches = brancheMereExisteEnMultiple.Value;
					}
					else
					{
						return;
					}
				}

				// A null here, from a root destination, counts as false.
				if (autresActionSurBranches.GetValueOrDefault())
				{
					// On test si le déplacement ne va pas amener une homonymie dans les versions de l'arbre
					BusinessResult<List<String>> lstNomArbre = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeNomArbreAvecDoublonsApresDeplacement(brancheADeplacer.Id, (Guid)nouveauBrancheParentId, arbreId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
					if (!CheckBusinessResult(lstNomArbre))
					{
						return;
					}

					// Si au moins un homonyme trouvé, on ferme la modale
					if (lstNomArbre.Value.Count > 0)
					{
						// One name selects the resource key ending in "Seul", several select the
						// plural one; names are joined as a, "b", "c" for the quoted placeholder.
						Windows.DialogBox.Warning(ApplicationResources.Instance.GetString(String.Format(System.Globalization.CultureInfo.InvariantCulture, "ApplicationParametree.Administrer.DeplacerBrancheForm.DeplacementImpossibleCreationDoublonArbre{0}", (lstNomArbre.Value.Count == 1) ? "Seul" : String.Empty), String.Join("\", \"", lstNomArbre.Value.ToArray())));
						e.Success = false;
						return;
					}
				}

				Boolean valide = true;
				// The user is asked only when a used branch would move under an unused parent.
				if (!brancheParentUtilisee && brancheADeplacer.EstBrancheUtilisee)
				{
					valide = DialogBox.Confirm(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DeplacerBrancheForm.ConfirmationDeplacement")) == System.Windows.MessageBoxResult.OK;
				}

				if (valide)
				{
					// The move works on a copy so the caller's branch keeps its position if the
					// server call fails.
					ParamBranche nouvelleBranche = brancheADeplacer.DeepCopy();
					if (NiveauInsertionBranche == EnumNiveauInsertion.AuNiveauInferieur)
					{
						//dans le meme niveau
						if (brancheADeplacer.BrancheParentId.IsEqual(brancheCible.BrancheParentId) && brancheADeplacer.OrdreBrancheDansParent < brancheCible.OrdreBrancheDansParent)
						{
							nouvelleBranche.OrdreBrancheDansParent = brancheCible.OrdreBrancheDansParent;
						}
						else
						{
							nouvelleBranche.OrdreBrancheDansParent = brancheCible.OrdreBrancheDansParent + 1;
						}
					}
					else
					{
						//dans la branche cible
						nouvelleBranche.OrdreBrancheDansParent = -1;
					}
					nouvelleBranche.BrancheParentId = nouveauBrancheParentId;

                    // The wait cursor is cleared because ObtenirListeArbreUtilise may open a
                    // window asking which tree versions to update.
                    Wait.DisableWaitStatus();
                    // Les versions de l'arbre où la branche à déplacer est utilisée
                    BusinessResult<List<Guid>> versionArbreDeplacementId = ParamBrancheHelper.ObtenirListeArbreUtilise(nouvelleBranche, arbreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, "ApplicationParametree.Administrer.AjouterBranchePlusieursArbresForm.FormTitleDeplacement");
                    Wait.EnableWaitStatus();

					// A null list means the version choice was abandoned, so the move is not sent.
					if (!CheckBusinessResult(versionArbreDeplacementId) || versionArbreDeplacementId.Value == null)
					{
						valide = false;
					}
						
					//On met à jour
					if (valide)
					{
						// The completion action runs only when the caller supplied one.
						if (CheckBusinessResult(ServiceProviderHelper<IArbreAdministrationService>.Instance.DeplacerBranche(nouvelleBranche, arbreId, versionArbreDeplacementId.Value, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
						{
							if (_parametres.ActionDeplacement != null)
							{
								_parametres.ActionDeplacement();
							}
						}
						else
						{
							valide = false;
						}
					}
				}
				e.Success = valide;
                if (e.Success)
                {

                    // Other views are told the tree changed only after a successful move so they
                    // reload it.
                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                    NotificationManager.EnvoyerMessages();
                }
			}
			finally
			{
				Wait.DisableWaitStatus();
			}
		}

		private void BrancheCibleIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, DeplacerBrancheModule, Guid?> e)
		{
			// The level can only be chosen once a target is selected.
			DroitModificationNiveauInsertion = e.CurrentValue.HasValue;

			if (DroitModificationNiveauInsertion)
			{
				// When the target is the group's parent branch, placement is forced to the same
				// level and cannot be changed.
				if (_parametres.BrancheEstDansGroupe && _brancheMereGroupeId.IsEqual(e.CurrentValue))
				{
					DroitModificationNiveauInsertion = false;
					NiveauInsertionBranche = EnumNiveauInsertion.AuMemeNiveau;
				}
			}
		}

		private void ParamBranchePourDeplacementLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamBranchePourDeplacement> e)
		{
			// The lookup offers only the targets the caller listed, the same list used to resolve
			// the selection at save time.
			e.Params.ListeParamBrancheAAfficher = _parametres.ListeParamBrancheCiblePossible;
		}

        /// <summary>
        /// Manager des notifications.
        /// </summary>
        private NotificationManager _notificationManager;
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first use, so the notification manager is built only for a move that
                // succeeds.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }
    }
}
