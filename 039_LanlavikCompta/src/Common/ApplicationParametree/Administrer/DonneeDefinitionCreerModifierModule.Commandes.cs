/*
 * Exposes the rights, tooltip and view commands of the data-definition list module. Each command
 * pairs a GetValue-backed property with static CanExecute and Execute handlers that receive the
 * module as e.EntityView. Several handlers first call Manager.SaveExecutedDefault and continue
 * only when it returns true, since that save may move the current item. Duplication deep-copies
 * the first selected definition, keeps only the parametrage rows of the active perimeter, gives
 * every copied record a fresh Guid and appends the copy to CurrentItems. The remaining commands
 * mostly open dialogs through UIFormProxy instances, passing the current item's Id where one is
 * needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
	{
        /// <summary>
		/// Draits sur le bouton de changement des natures pour les données standard.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("CurrentItems.Count")]
		[DependOn("CurrentItems[AnyItems].IsSelected")]
		[DependOn("CurrentItems.CurrentItem.NupleId")]
		public RightType DroitChangementOnglet
		{
			get
			{
				// Returns Update as soon as one selected item has a null or empty NupleId,
				// otherwise Hidden, so an empty selection hides the button. For example, with two
				// items selected, one with a NupleId and one without, the button shows and
				// InfoBulleChangementOnglet also returns its message.
				return this.CurrentItems.SelectedItems.Any(e => GuidHelper.IsNullOrEmpty(e.NupleId)) ?
					RightType.Update :
					RightType.Hidden;
			}
		}

		/// <summary>
		/// Info-bulle du bouton de changement des natures pour les données standard.
		/// </summary>
		[DependOn("DroitChangementOnglet")]
		public string InfoBulleChangementOnglet
		{
			get
			{
				// Uses the opposite test of DroitChangementOnglet: the message appears when any
				// selected item carries a NupleId, and null means no tooltip.
				if (this.CurrentItems.SelectedItems.Any(e => !GuidHelper.IsNullOrEmpty(e.NupleId)))
				{
					return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DonneeDefinitionAdministrerForm.InfoBulleOngletParametrageInterdit");
				}
				return null;
			}
		}

		/// <summary>
		/// Droits sur le bouton de modification des détails d'une subdivision.
		/// </summary>
		[DependOn("CurrentItems.Count")]
		[DependOn("LectureSeule")]
		public RightType DroitModificationDetails
		{
			get
			{
				// The module must be writable and hold at least one loaded item. The Count and
				// LectureSeule DependOn attributes list exactly these two inputs.
				if (!this.LectureSeule && this.CurrentItems.Count > 0)
				{
					return RightType.Update;
				}
				return RightType.Hidden;
			}
		}

		public bool TestUiFormProxy
		{
			get { return _testUiFormProxy; }
			set { _testUiFormProxy = value; }
		}

		#region Commandes
		/// <summary>
		/// Commande OuvrirFiltre
		/// </summary>
		public ViewCommand OuvrirFiltreCommand
		{
			get { return GetValue<ViewCommand>(OuvrirFiltreCommandProperty); }
		}
		/// <summary>
		/// Exécution de la commande OuvrirFiltre.
		/// </summary>
		static private void OuvrirFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
		{
			// Only toggles the filter panel flag; no save is involved.
			e.EntityView.FiltreOuvert = !e.EntityView.FiltreOuvert;
		}

		/// <summary>
		/// Dupliquer la donnée
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		[DependOn("LectureSeule")]
		public ViewCommand DupliquerCommand
		{
			get { return GetValue<ViewCommand>(DupliquerCommandProperty); }
		}
		static private void DupliquerCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DonneeDefinitionCreerModifierModule> e)
		{
			// Needs a current item and a writable module, the same two inputs named in the
			// DependOn attributes of DupliquerCommand.
			e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.LectureSeule;
		}
		static private void DupliquerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
		{
			// Captured before the save so the handler can tell whether SaveExecutedDefault moved
			// the current item. If it did, duplication is skipped.
			DonneeDefinitionView donneeModifiee = e.EntityView.CurrentItems.CurrentItem;
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
			{
				if (donneeModifiee == e.EntityView.CurrentItems.CurrentItem)
				{
					// With several rows selected, only the first selected one is copied, so the
					// user must confirm. Cancel returns before AjouterElementSiNecessaire runs.
					if (e.EntityView.CurrentItems.SelectedItems.Count > 1)
					{
						if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.DupliquerSurMultiSelection"), MessageBoxButton.OKCancel) != MessageBoxResult.OK)
						{
							return;
						}
					}

					// Looks up the perimeter of the current item, which is needed below to decide
					// whether the NupleId is cleared. CheckBusinessResult gates the whole copy on
					// this lookup's result.
					var brPerimetreOrigine = UIVuePerimetreRules.ObtenirPerimetre(
						 e.EntityView.CurrentItems.CurrentItem.Entity.PerimetreId,
						 _objectProvider);


					if (e.EntityView.CheckBusinessResult(brPerimetreOrigine))
					{
						// A deep copy, so the edits below never touch the UpdatingEntity of the
						// source row. The copy comes from the first selected item, while the
						// perimeter above came from the current item.
						DonneeDefinition clone = CloneableManager.DeepCopy<DonneeDefinition>(e.EntityView.CurrentItems.SelectedItems.FirstOrDefault().UpdatingEntity);

						if (clone.EstCalculee == true)
						{
							// Only the parametrage rows of the active perimeter travel with the
							// copy; rows of other perimeters are dropped. The test EstCalculee ==
							// true treats a null value as entered data.
							clone.ListeDonneeCalculeeParametrage.RemoveWhere(df => !GuidHelper.IsEqual(df.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif));
						}
						else
						{
							clone.ListeDonneeSaisieParametrage.RemoveWhere(dv => !GuidHelper.IsEqual(dv.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif));
						}

						// Gives the copy a new identity and ownership: it belongs to the
						// administration version and the active perimeter, and is marked as not
						// yet delivered.
						clone.Id = Guid.NewGuid();
						clone.VersionId = ApplicationParametreeUIContext.DefaultContext.VersionAdministrationId;
						clone.EstLivree = false;
						clone.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
						clone.DateModification = DateTime.Now;

						clone.LoginUtilisateur = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur;
						// Generate new Ids for clone sub-entities with a property Id
						if (clone.EstCalculee == true)
						{
							// Every kept sub-entity, including its nested formulas, gets a new
							// Guid and is pointed at clone.Id, so the copy shares no keys with the
							// source records.
							foreach (var donneCalculeeParametrage in clone.ListeDonneeCalculeeParametrage)
							{
								donneCalculeeParametrage.Id = Guid.NewGuid();
								donneCalculeeParametrage.DonneeDefinitionId = clone.Id;
								donneCalculeeParametrage.ControleSaisie.DonneeFormule.Id = Guid.NewGuid();
								donneCalculeeParametrage.DonneeFormule.Id = Guid.NewGuid();
							}
						}
						else
						{
							foreach (var donneeSaisieParametrage in clone.ListeDonneeSaisieParametrage)
							{
								donneeSaisieParametrage.Id = Guid.NewGuid();
								donneeSaisieParametrage.DonneeDefinitionId = clone.Id;
								donneeSaisieParametrage.ControleSaisie.DonneeFormule.Id = Guid.NewGuid();
								donneeSaisieParametrage.DonneeFormuleInitialisation.Id = Guid.NewGuid();
								donneeSaisieParametrage.DonneeFormuleReprise.Id = Guid.NewGuid();
							}
						}

						// A fresh override record is built rather than copied, with dossier
						// overrides set to NePasPermettre.
						clone.SurchargeDonneeDefinition =
							new SurchargeDonneeDefinition
							{
								Id = Guid.NewGuid(),
								DonneeDefinitionId = clone.Id,
								PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
								LoginUtilisateur = ApplicationParametreeUIContext.DefaultContext.CodeUtilisateur,
								DateModification = DateTime.Now,
								TypeSurchargeDossier = EnumTypeSurchargeDossier.NePasPermettre
							};

                        // Copying a standard-perimeter item while the active perimeter is
                        // EnlivrementUltime yields an item with no NupleId. In every other case
                        // the copied NupleId is kept.
                        if (ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.EnlivrementUltime &&
                            VuePerimetresRules.EstPerimetreStandard(brPerimetreOrigine.Value.TypePerimetre))
				        {
				            clone.NupleId = new Guid?();
				        }
						// AddEntity returns the position of the new view, which is used to reach
						// its wrapper in CurrentItems.
						var entityIndex = e.EntityView.CurrentItems.AddEntity(clone, ListViewAddState.AddRange);
						InitialiserGrappeDonneeDefinition(e.EntityView.CurrentItems[entityIndex]);

					    e.EntityView.PositionnerFocusSurPremierComposant();

					}
				}

				// Runs after every successful save, whether or not a copy was added, but not after
				// the multi-selection cancel.
				e.EntityView.AjouterElementSiNecessaire();
			}
		}

		/// <summary>
		/// Reads IsRecordable on each parametrage view of the added item and on its nested control
		/// and formula views. It picks the same branch as the duplicate did, because
		/// GetValueOrDefault treats a null EstCalculee as false, matching the == true tests above.
		/// </summary>
		private static void InitialiserGrappeDonneeDefinition(DonneeDefinitionView donnee)
		{
			bool isRecordable = false;

			if (donnee.EstCalculee.GetValueOrDefault())
			{
				donnee.ListeDonneeCalculeeParametrage.ForEach(df =>
				{
					isRecordable = df.IsRecordable;
					isRecordable = df.ControleSaisie.IsRecordable;
					isRecordable = df.ControleSaisie.DonneeFormule.IsRecordable;
					isRecordable = df.DonneeFormule.IsRecordable;
				});
			}
			else
			{
				donnee.ListeDonneeSaisieParametrage.ForEach(df =>
				{
					isRecordable = df.IsRecordable;
					isRecordable = df.ControleSaisie.IsRecordable;
					isRecordable = df.ControleSaisie.DonneeFormule.IsRecordable;
					isRecordable = df.DonneeFormuleInitialisation.IsRecordable;
					isRecordable = df.DonneeFormuleReprise.IsRecordable;
				});
			}
		}


		/// <summary>
		/// Ouvrir l'Aide
		/// </summary>
		public ViewCommand AideEcranCommand
		{
			get { return GetValue<ViewCommand>(AideEcranCommandProperty); }
		}
		static private void AideEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
		{
			// Help is keyed by a resource path and does not depend on the selected item.
			FenetreAideHelper.AfficherAide("//ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.AideEcran");
		}

		/// <summary>
		/// Gérer les versions
		/// </summary>
		[DependOn("CurrentItems.CurrentItem.IsAdding")]
		public ViewCommand VersionCommand
		{
			get { return GetValue<ViewCommand>(VersionCommandProperty); }
		}
		static private void VersionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DonneeDefinitionCreerModifierModule> e)
		{
			// Requires an existing current item that is not being added. The IsAdding DependOn on
			// VersionCommand names this input.
			e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && !e.EntityView.CurrentItems.CurrentItem.IsAdding;
		}
		static private void VersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
		{
			// Saves first; a refused save ends the handler without opening any dialog.
			if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
			{
				DonneeDefinitionView doneeModifiee = e.EntityView.CurrentItems.CurrentItem; // /!\ Le SaveExecutedDefault() peut changer l'entité courante
				// A null or false EstCalculee opens the entered-data version form. Both dialogs
				// receive the item's Id and offer only a Cancel button.
				if (doneeModifiee.EstCalculee == true)
				{
                    UIFormProxy<DonneeDefinitionCalculeeEtParametrageVersionFormProxy>.Instance.ShowDialog(doneeModifiee.Id, DialogHostButton.Cancel);
                }
				else
				{
                    UIFormProxy<DonneeDefinitionSaisieEtParametrageVersionFormProxy>.Instance.ShowDialog(doneeModifiee.Id, DialogHostButton.Cancel);
                }
			}
		}

		/// <summary>
		/// Administrer les classes metier
		/// </summary>
		public Windows.Input.ViewCommand AdministrerClasseMetierCommand
		{
			get { return this.GetValue<Windows.Input.ViewCommand>(AdministrerClasseMetierCommandProperty); }
		}
        static void AdministrerClasseMetierCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            e.EntityView.OuvrirAdministrationClasseMetier(false);
        }

		/// <summary>
		/// Administrer les Nuples
		/// </summary>
		public Windows.Input.ViewCommand AdministrerNupleCommand
		{
			get { return this.GetValue<Windows.Input.ViewCommand>(AdministrerNupleCommandProperty); }
		}
        static void AdministrerNupleCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            e.EntityView.OuvrirAdministrationNuple(false);
        }

        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand RechercherDonneeDefinitionCommand
        {
            get { return GetValue<ViewCommand>(RechercherDonneeDefinitionCommandProperty); }
        }
        static void RechercherDonneeDefinitionCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            // Checking CurrentPosition first avoids reading CurrentItem when no row is positioned.
            // Items being added or just added are also excluded.
            if (e.EntityView.CurrentItems.CurrentPosition < 0 ||
                e.EntityView.CurrentItems.CurrentItem.IsAdded ||
                e.EntityView.CurrentItems.CurrentItem.IsAdding)
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }
        private static void RechercherDonneeDefinitionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            // The search receives only the Id, CodeMetier and Libelle of the current item. Show
            // opens it without waiting, unlike the ShowDialog calls elsewhere in this module.
            var parametreEntree = new ParamRechercherDonneeDefinition
                                      {
                                          DonneeRecherchee = new UIDonneeUtilisatrice
                                              {
                                                  Id = e.EntityView.CurrentItems.CurrentItem.Id,
                                                  CodeMetier = e.EntityView.CurrentItems.CurrentItem.CodeMetier,
                                                  Libelle = e.EntityView.CurrentItems.CurrentItem.Libelle
                                              },
                                      };

            UIFormProxy<RechercherDonneeDefinitionFormProxy>.Instance.Show(parametreEntree);
        }


        /// <summary>
        /// Afficher le Nuple
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand NupleAffichageCommand
        {
            get { return this.GetValue<ViewCommand>(NupleAffichageCommandProperty); }
        }

        private static void NupleAffichageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            // Opens the modal dialog without passing anything from the current item.
            UIFormProxy<NupleAffichageFormProxy>.Instance.ShowDialog();
        }

		/// <summary>
		/// Administrer les cles de relation
		/// </summary>
		public ViewCommand AdministrerCleRelationCommand
		{
			get { return GetValue<ViewCommand>(AdministrerCleRelationCommandProperty); }
		}

        private static void AdministrerCleRelationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            // Pending edits are saved before the relation-key dialog opens; if the save fails, the
            // dialog is not shown.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                UIFormProxy<CleRelationAdministrerFormProxy>.Instance.ShowDialog();
            }
        }

        /// <summary>
        /// Administrer les initialisations auto
        /// </summary>
        public ViewCommand AdministrerInitialisationCommand
        {
            get { return GetValue<ViewCommand>(AdministrerInitialisationCommandProperty); }
        }

        private static void AdministrerInitialisationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DonneeDefinitionCreerModifierModule> e)
        {
            // Unlike the relation-key command, no save precedes this dialog.
            UIFormProxy<AutoInstanciationAdministrerFormProxy>.Instance.ShowDialog();
        }
		#endregion
	}
}
