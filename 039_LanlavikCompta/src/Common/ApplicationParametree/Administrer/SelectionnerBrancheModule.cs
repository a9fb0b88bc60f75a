/*
 * Lists the branches of one tree so the user can pick one in a modal form. Initialiser loads the
 * branches through the streaming service, sets a title built from the tree name, and moves the
 * cursor to the branch the caller had selected. Validating publishes the current branch id through
 * a UI notifier and closes with OK; cancelling closes with Cancel without publishing anything. The
 * validate command is offered only while a current branch exists that is not flagged
 * EstSupprimeSurcharge.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class SelectionnerBrancheModule : UIListModule<ParamBranche, ParamBrancheView>
	{
		public static readonly ViewValueProperty<SelectionnerBrancheModule, string> TitreProperty = new ViewValueProperty<SelectionnerBrancheModule, string>("Titre");

		/// <summary>
		/// Defaults to false.
		/// </summary>
		public static readonly ViewValueProperty<SelectionnerBrancheModule, bool> EstElementSelectionneProperty = new ViewValueProperty<SelectionnerBrancheModule, bool>("EstElementSelectionne", false);

		/// <summary>
		/// Validation has a CanExecute check; the cancel command below has none.
		/// </summary>
		public static readonly ViewCommandProperty<SelectionnerBrancheModule> ValiderCommandProperty = new ViewCommandProperty<SelectionnerBrancheModule>("ValiderCommand", ValiderCommandProperty_Execute, ValiderCommandProperty_CanExecute);

		public static readonly ViewCommandProperty<SelectionnerBrancheModule> AnnulerCommandProperty = new ViewCommandProperty<SelectionnerBrancheModule>("AnnulerCommand", AnnulerCommandProperty_Execute);

		public void Initialiser(ParamSelectionnerBrancheForm parametre)
		{
			if (parametre != null)
			{
				ChargerDonnees(parametre.ArbreId);
				// The tree title is passed as an argument to the TitreSelectionBranche resource
				// string.
				string value = ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AjouterBrancheForm.TitreSelectionBranche", parametre.TitreArbre);
				Titre = value;
				// Runs after ChargerDonnees so it searches the freshly loaded rows, moving to the
				// first one whose Id equals BrancheIdSelectionnee.
				base.CurrentItems.MoveCurrentToFirst((ParamBrancheView p) => p.Id.IsEqual(parametre.BrancheIdSelectionnee));
			}
		}

		/// <summary>
		/// Fixed at ReadOnly regardless of the user or the data.
		/// </summary>
		public RightType DroitAccessibiliteUtilisation => RightType.ReadOnly;

		public string Titre
		{
			get
			{
				return GetValue(TitreProperty);
			}
			set
			{
				SetValue(TitreProperty, value);
			}
		}

		public bool EstElementSelectionne
		{
			get
			{
				return GetValue(EstElementSelectionneProperty);
			}
			set
			{
				SetValue(EstElementSelectionneProperty, value);
			}
		}

		/// <summary>
		/// Tied to CurrentItems.CurrentPosition so that validation availability follows the
		/// selected row.
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
		public ViewCommand ValiderCommand => GetValue(ValiderCommandProperty);

		private static void ValiderCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SelectionnerBrancheModule> e)
		{
			// Requires a current row and rejects it only when EstSupprimeSurcharge is exactly
			// true.
			e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.EstSupprimeSurcharge != true;
		}

		private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionnerBrancheModule> e)
		{
			// The notifier is found through BrancheIdSelectionneNotifierDescription and receives
			// the current row's Id, or null if no row is current, before DialogResult is set.
			UINotifier<SelectionIdChangedEventArgs> uINotifier = e.EntityView.InstanceFor(NotifierAdministrerArbreDescription.BrancheIdSelectionneNotifierDescription);
			SelectionIdChangedEventArgs obj = new SelectionIdChangedEventArgs
			{
				IdSelectionne = e.EntityView.CurrentItems.CurrentItem?.Id
			};
			uINotifier.Notify(obj);
			UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.OK;
		}

		public ViewCommand AnnulerCommand => GetValue(AnnulerCommandProperty);

		private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SelectionnerBrancheModule> e)
		{
			UIManager.DefaultPresenter.CurrentForm.DialogResult = Lanlavik.Windows.DialogResult.Cancel;
		}

		private void ChargerDonnees(Guid idArbreAAfficher)
		{
			BusinessResult businessResult = new BusinessResult();
			// An empty tree id skips the service entirely and records error violation 10 instead.
			if (idArbreAAfficher.IsEqual(Guid.Empty))
			{
				businessResult.Violations.Add(10, BusinessViolationLevel.Error, "Pas d'arbre sélectionné");
			}
			else
			{
				// The request also asks for deleted standard branches and for DOM branches over
				// deleted standard ones, so those rows appear in the list too.
				ParametreObtenirParamBranche parametre = new ParametreObtenirParamBranche
				{
					ArbreId = idArbreAAfficher,
					ListePerimetreId = ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
					PerimetreVersionId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
					ObtenirBrancheSupprimeeSTD = true,
					ObtenirBrancheDOMSurBrancheSTDSupprimee = true
				};
				IArbreAdministrationStreamingService instance = ServiceProviderHelper<IArbreAdministrationStreamingService>.Instance;
				try
				{
					// The using block disposes the response stream once deserialization is done.
					using (StreamResponse streamResponse = instance.ObtenirListeParamBranche(parametre))
					{
						BusinessResult<System.Collections.Generic.List<ParamBranche>> businessResult2 = SerialisationHelperBrameRio.DeserialiserEnBinaire<BusinessResult<System.Collections.Generic.List<ParamBranche>>>(streamResponse.Stream);
						// Merging keeps any service violations in the local result, and rows are
						// loaded only when the merged result succeeds.
						businessResult.Merge(businessResult2);
						if (businessResult.IsSuccess)
						{
							base.CurrentEntities.LoadFrom(businessResult2.Value);
						}
					}
				}
				finally
				{
					// Releases the streaming service even when the call or the deserialization
					// throws.
					ServiceStreamingHelper.LibererServiceStreaming(instance);
				}
			}

			// Runs on both paths, so the empty-id violation and the service violations go through
			// the same check.
			CheckBusinessResult(businessResult);
		}
	}
}
