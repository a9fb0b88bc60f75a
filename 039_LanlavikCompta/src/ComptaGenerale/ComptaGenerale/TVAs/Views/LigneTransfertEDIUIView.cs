/*
 * View model for one VAT EDI transfer line in the teletransmission screens. It wraps a
 * LigneTransfertEDIUI through static property descriptors. The static constructor hooks a
 * confirmation on SansReglement, caps the bank account list at three entries and sets the amount
 * formats. Computed properties read this line's state, and often the parent
 * TeletransmissionUIView's DeclarationTVA, to produce labels, colours and access rights. The
 * detail command opens a modal form, copies the edited line back and has the parent view save bank
 * data. Validation can stop a save after the total amount check asks the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale;
using MWC = Lanlavik.CFGIP.General.Parametres.Tiers;
using TvaUIRules = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
	/// <summary>
	/// LigneTransfertEDIUIView : Vue de l'entité LigneTransfertEDIUI
	/// </summary>
	public class LigneTransfertEDIUIView : EntityViewBase<LigneTransfertEDIUI>
	{
		#region Descripteurs de propriétés

		/// <summary>
		/// Descripteur de la commande d'affichage du détail des comptes bancaires.
		/// </summary>
		public static readonly ViewCommandProperty<LigneTransfertEDIUIView> AfficherDetailCommandProperty = new ViewCommandProperty<LigneTransfertEDIUIView>("AfficherDetailCommand", AfficherDetailCommandProperty_Execute, AfficherDetailCommandProperty_CanExecute);

		public static readonly EntityInstanceProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView> LigneTransfertEDIUIViewInstance = new EntityInstanceProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView>();

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, string> CodeEtatProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, string>("CodeEtat");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<DateTime>> DateProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<DateTime>>("Date");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<DateTime>> DtGenerationProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<DateTime>>("DtGeneration");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<bool>> EstSelectionneProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<bool>>("EstSelectionne");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<EtatDeclarationTVA>> EtatDeclarationProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<EtatDeclarationTVA>>("EtatDeclaration");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, EtatEnvoiDeclarationTVA> EtatEnvoiProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, EtatEnvoiDeclarationTVA>("EtatEnvoi");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Guid> IdProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Guid>("Id");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<decimal>> MtAPayerProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<decimal>>("MtAPayer");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<decimal>> MtARembourserProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<decimal>>("MtARembourser");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, PeriodiciteTVA> PeriodiciteProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, PeriodiciteTVA>("Periodicite");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<decimal>> PourcentageProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<decimal>>("Pourcentage");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<bool>> SansReglementProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<bool>>("SansReglement");

		public static readonly EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, TypeGeneration> TypeLigneProperty = new EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, TypeGeneration>("TypeLigne");

		/// <summary>
		/// Bank account breakdown rows of this line; ListeCptBancaireProperty_PreviewAddItem limits
		/// how many can be added.
		/// </summary>
		public static readonly EntityListProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView> ListeCptBancaireProperty = new EntityListProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView>("ListeCptBancaire");

		#endregion

		#region Constructeur / Destructeur

        /// <summary>
        /// Runs once for the type, so these handlers and formats apply to every instance of the
        /// view, not just one row.
        /// </summary>
        static LigneTransfertEDIUIView()
        {
            // Set Validation
            SansReglementProperty.Changing += new EventHandler<UpdatablePropertyChangingEventArgs<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<bool>>>(SansReglementProperty_Changing);

            // Enregistrement des événements de gestion de la cohérence
            ListeCptBancaireProperty.PreviewAddItem += new EventHandler<PreviewAddItemEventArgs<CompteBancaireTransfertEDIUIView>>(ListeCptBancaireProperty_PreviewAddItem);

            // Format
            MtAPayerProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            // Both payable and refundable amounts use the positive amount formatter with a fixed
            // number of decimals.
            MtAPayerProperty.FixedDecimal = true;

            // Format
            MtARembourserProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            MtARembourserProperty.FixedDecimal = true;

            // Format
            PourcentageProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            // The percentage reuses the amount formatter, so it is shown the same way as the
            // amounts above.
            PourcentageProperty.FixedDecimal = true;
        }

        #endregion

		#region Methodes de validation

		/// <inheritdoc />
		protected override bool ValidateInternal(System.Globalization.CultureInfo cultureInfo)
		{
			// The total amount check only runs when the view is hosted in the EDI detail module;
			// in any other module, validation goes straight to the base class.
			DetailTeletransmissionEDIModule parent = (this.Module as DetailTeletransmissionEDIModule);
			if (parent != null)
			{
				BusinessResult<bool> localRes = TvaUIRules.TeletransmissionUIRules.ControlerMontantTotal(this);
				// A failed rule call is reported here, and the dialog below is then skipped
				// because IsSuccess is false.
				this.CheckBusinessResult(localRes);

				//Si l'utilisateur tente d'enregistrer alors que le montant TVA total ne correspond pas au montant TVA crédit.
				if (localRes.IsSuccess && localRes.Value && DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TeletransmissionTVAUIControl.MsgConfirmMtTotalDiff"), MessageBoxButton.YesNo) == MessageBoxResult.No)
				{
					// Answering No stops validation before the base checks run, so nothing is
					// saved.
					return false;
				}
			}
			
			return base.ValidateInternal(cultureInfo);
		}

		#endregion

		#region Gestion de la cohérence

		/// <summary>
		/// Shared by every instance; e.ListView is the list receiving the new row.
		/// </summary>
		private static void ListeCptBancaireProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<CompteBancaireTransfertEDIUIView> e)
		{
			// Si on a déjà 3 lignes de ventilation on ne peut pas en rajouter
			if (e.ListView.Count >= 3)
			{
				// Marking the event handled stops the add. With three rows already present, a
				// fourth is refused and the list stays at three.
				e.Handled = true;
			}

		}

 		#endregion

		#region Propriétés Calculées

		/// <summary>
		/// Libellé du compte bancaire à afficher.
		/// </summary>
		public string CompteBancaire
		{
			// Recomputed on every read and may call the data provider, so each binding refresh can
			// trigger a lookup.
			get
			{
				// Stays empty when there are no rows or several rows without the detail label, or
				// when the single row has no usable account id.
				string resultat = string.Empty;

				if (TvaUIRules.TeletransmissionUIRules.EstAfficheVoirDetailCptBancaireLigneTransfertEDI(this))
				{
					// When the teletransmission rules say to show the detail link, a localized
					// "see detail" label is shown instead of an account name.
					resultat = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TeletransmissionTVAUIControl.VoirDetail");
				}
				else if (ListeCptBancaire.Count == 1)
				{
					// With exactly one row, that row's account is the only one to name; a null id
					// or Guid.Empty skips the lookup.
					Nullable<Guid> idCompteBancaire = ListeCptBancaire.First().CompteBancaireId;
					if (idCompteBancaire.HasValue && !idCompteBancaire.Value.IsEqual(Guid.Empty))
					{
						// Appel du data provider
						BusinessResult<Ecritures.RelevesBancaires.CompteBancaireReleveBancaire> businessResult = CompteBancaireProvider.ObtientCompteBancaireReleveBancaire(idCompteBancaire.Value, EntreeComptaUIContext.DefaultContext.DossierId, this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id, true);
						// S'il y a un résultat sans erreur, on l'affecte à la propriété de retour
						if (businessResult.IsSuccess && businessResult.Value != null)
						{
							// A failed lookup or a null account leaves the label empty rather than
							// raising an error.
							resultat = businessResult.Value.Libelle;
						}
					}
				}

				return resultat;
			}
		}

		/// <summary>
		/// Refreshed when EtatEnvoi changes; other inputs such as DtGeneration do not trigger a
		/// refresh through this attribute.
		/// </summary>
		[DependOn("EtatEnvoi")]
		public string EtatEnvoiTooltipDetail
		{
			get
			{
				StringBuilder sb = new StringBuilder();

				if (EtatEnvoi == EtatEnvoiDeclarationTVA.PriseEnCompte)
				{
					// Without a generation date, an empty string is placed into the resource
					// format.
					string date = DtGeneration.HasValue ? DtGeneration.ToShortDateString() : "";
					sb.AppendFormat( ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TeletransmissionTVAUIControl.EtatEnvoiTooltipDetail"), date);
				}
				else
				{
					// Any state other than PriseEnCompte shows the enum's localized label alone.
					sb.Append(EnumHelper.GetResourceString(this.EtatEnvoi));
				}

				return sb.ToString();
			}
		}

		/// <summary>
		/// Indicateur d'accès a la colonne "sans règlement"
		/// </summary>
		[DependOn("EtatEnvoi")]
		public RightType EstSansReglementAccessible
		{
			get
			{
				// Editable only for a taken-into-account send on a line that is not a credit
				// edition; for example, PriseEnCompte on EditionTvaCredit stays read-only.
				if (EtatEnvoi == EtatEnvoiDeclarationTVA.PriseEnCompte && TypeLigne != TypeGeneration.EditionTvaCredit)
				{
					return RightType.Update;
				}

				return RightType.ReadOnly;
			}
		}

		/// <summary>
		/// Indicateur d'accès a la colonne "Sélection acompte"
		/// </summary>
		public RightType EstSelectionAcompteAccessible
		{
			get
			{
				// The parent view is expected to be a TeletransmissionUIView; its DeclarationTVA
				// may be null.
				DeclarationTVAView declarationTVAView = (this.ParentView as TeletransmissionUIView).DeclarationTVA;

				// True for advance payment lines, and for credit edition lines when there is no
				// parent declaration or it has a different Id.
				bool boolSSelectionAcompteNonAccessible = (this.TypeLigne == TypeGeneration.PaiementAcompte)
														  || (
																this.TypeLigne == TypeGeneration.EditionTvaCredit
																&& (declarationTVAView == null || !this.Id.IsEqual(declarationTVAView.Id))
															  );

				if (boolSSelectionAcompteNonAccessible)
				{
					// Those lines return Update without looking at the declaration state.
					return RightType.Update;
				}
				else
				{
					// Etat de ladeclarationTVA
					if (!(this.EtatDeclaration.HasValue && DeclarationTVARules.EstPossibleModifierDeclarationTVA(this.EtatDeclaration.Value)))
					{
						// Any other line is read-only when its declaration state is unknown, or
						// when DeclarationTVARules does not allow editing in that state.
						return RightType.ReadOnly;
					}
					else
					{
						return RightType.Update;
					}


				}
			}
		}

		/// <summary>
		/// Indicateur d'accès au détail des comptes bancaires.
		/// </summary>
		public RightType EstDetailAccessible
		{
			get
			{
				// The same parent cast as in EstSelectionAcompteAccessible; Guid.Empty is passed
				// below when the parent has no declaration.
				DeclarationTVAView declarationTVAView = (this.ParentView as TeletransmissionUIView).DeclarationTVA;

				if
				(
					TeletransmissionRules.EstPossibleAccederDetail(this.TypeLigne)
					&&
					TeletransmissionRules.EstPossibleModifierCompteBancaire(this.TypeLigne, this.MtAPayer, this.MtARembourser, this.EtatDeclaration, this.Id, declarationTVAView != null ? declarationTVAView.Id : Guid.Empty)
				)
				{
					// Both rules must agree: the line type must allow the detail, and the amounts,
					// state and ids must allow changing the bank account.
					return RightType.Update;
				}
				else
				{
					// None, unlike the ReadOnly used elsewhere, gives no access at all to the
					// detail.
					return RightType.None;
				}
			}
		}


		/// <summary>
		/// Texte d'entête affiché sur le popup détail.
		/// </summary>
		public string TexteEntete
		{
			get
			{
				StringBuilder sb = new StringBuilder(); 
				// The resource format receives the line type's localized label first, then the
				// short date or an empty string.
				sb.AppendFormat(
					ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.DetailTeletransmissionEDIForm.Date")
					, EnumHelper.GetResourceString(this.TypeLigne)
					, this.Date.HasValue ? this.Date.Value.ToShortDateString() : "");

				return sb.ToString();
			}
		}

		/// <summary>
		/// Montant à payer de la ligne sous forme de texte, déjà formaté.
		/// </summary>
		[DependOn("MtAPayer")]
		public string MtAPayerText
		{
			get
			{
				// Passes 0 to ArrondirMontant before formatting, so the text can differ from the
				// stored MtAPayer value.
				return this.MtAPayer.ArrondirMontant(0).ToStringMontantFormate();
			}
		}

		/// <summary>
		/// Couleur du montant du compte bancaire s'il est nouveau
		/// </summary>
		/// <value>Rouge ou noir</value>
		[DependOn("Pourcentage")]
		public SolidColorBrush CouleurMontant
		{
			get
			{
				// Black when the list is empty or the row percentages add up to exactly 100; a
				// null percentage counts as 0. For example, 60 and 40 give black, while 60 and 30
				// give red.
				return this.ListeCptBancaire.IsNullOrEmpty() || this.ListeCptBancaire.Sum(a => a.Pourcentage.GetValueOrDefault()) == 100 ? Brushes.Black : Brushes.Red;
			}
		}

		#endregion

		#region Commandes

		/// <summary>
		/// Commande d'affichage du détail des comptes bancaires.
		/// </summary>
		public ViewCommand AfficherDetailCommand
		{
			get
			{
				// The command object comes from the descriptor, which pairs it with the Execute
				// and CanExecute handlers below.
				return this.GetValue(AfficherDetailCommandProperty);
			}
		}

		#endregion

        #region Fonctions du proxy

		private static void AfficherDetailCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<LigneTransfertEDIUIView> e)
		{
			// The command never disables itself; whether the detail is reachable is expressed by
			// EstDetailAccessible.
			e.CanExecute = true;
		}

		private static void AfficherDetailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<LigneTransfertEDIUIView> e)
		{
			// The modal form returns the edited line, or null; on null nothing is copied or saved.
			LigneTransfertEDIUI ligneTransfert = UIFormProxy<DetailTeletransmissionEDIFormProxy>.Instance.CreerFenetreDetailModale(e.EntityView.Entity);

			// Starts as an empty result, so CheckBusinessResult at the end has something to check
			// even when the form returned null.
			BusinessResult businessResult = new BusinessResult();

			// Mise en place du chapeau d'attente.
			Wait.EnableWaitStatus();

			// The finally block clears the wait indicator even if copying or saving throws.
			try
			{
				// Recupération des données Banque et enregistrement.
				if (ligneTransfert != null)
				{
					// Copying into the view comes before the save so the parent saves the values
					// just edited.
					e.EntityView.SetValues(ligneTransfert, false);
					// Saving goes through the parent TeletransmissionUIView, which must be the
					// parent type here, and its result is merged so errors are reported below.
					businessResult.Merge(((e.EntityView.ParentView) as TeletransmissionUIView).EnregistrerDonneesBancaires());
				}
			}
			finally
			{
				// Suppression du chapeau d'attente.
				Wait.DisableWaitStatus();
			}

			// Called after the wait indicator is gone, so any message appears with the normal
			// cursor.
			e.EntityView.CheckBusinessResult(businessResult);
		}

		#endregion

		#region Evenements des propriétés

		/// <summary>
		/// Vérification de l'autorisation de décocher la case sans teletransmission en fonction de l'état de l'envoi
		/// </summary>
		private static void SansReglementProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LigneTransfertEDIUI, LigneTransfertEDIUIView, Nullable<bool>> e)
		{
			// The prompt only applies in send states where the rules allow unchecking; in other
			// states the change goes through without asking.
			if (TeletransmissionRules.EstPossibleDecocherSansReglement(e.EntityView.EtatEnvoi))
			{
				// On travaille sur le booléen actuel à valider, pas celui de l'entité
				if (e.EntityView.SansReglement.HasValue)
				{
					// A null or false current value passes without a prompt; only a true value
					// leads to the warning.
					if (e.EntityView.SansReglement.Value)
					{
						// Test du retour de la DialogBox
						e.CancelValue = DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.TVAs.TeletransmissionTVAUIControl.MsgSansReglTeletrans"), MessageBoxButton.YesNo) == MessageBoxResult.No;
					}
				}
			}
		}

		#endregion

		#region Data Provider
		/// <summary>
		/// Data provider : CompteBancaireReleveBancaireDataProvider
		/// </summary>
		protected CompteBancaireReleveBancaireDataProvider CompteBancaireProvider
		{
			get
			{
				// Resolved from the module on every access rather than stored in a field.
				return this.Module.InstanceFor<CompteBancaireReleveBancaireDataProvider>(CompteBancaireReleveBancaireDataProvider.Description);
			}
		}

		#endregion

		#region Propriétés de l'entité

		/// <summary>
		/// These wrappers read and write through the matching static descriptors declared above,
		/// which carry the formats and handlers set in the static constructor.
		/// </summary>
		public string CodeEtat
		{
			get
			{
				return this.GetValue<string>(CodeEtatProperty);
			}
			set
			{
				this.SetValue<string>(CodeEtatProperty, value);
			}
		}

		public Nullable<DateTime> Date
		{
			get
			{
				return this.GetValue<Nullable<DateTime>>(DateProperty);
			}
			set
			{
				this.SetValue<Nullable<DateTime>>(DateProperty, value);
			}
		}

		public Nullable<DateTime> DtGeneration
		{
			get
			{
				return this.GetValue<Nullable<DateTime>>(DtGenerationProperty);
			}
			set
			{
				this.SetValue<Nullable<DateTime>>(DtGenerationProperty, value);
			}
		}

		public Nullable<bool> EstSelectionne
		{
			get
			{
				return this.GetValue<Nullable<bool>>(EstSelectionneProperty);
			}
			set
			{
				this.SetValue<Nullable<bool>>(EstSelectionneProperty, value);
			}
		}

		public Nullable<EtatDeclarationTVA> EtatDeclaration
		{
			get
			{
				return this.GetValue<Nullable<EtatDeclarationTVA>>(EtatDeclarationProperty);
			}
			set
			{
				this.SetValue<Nullable<EtatDeclarationTVA>>(EtatDeclarationProperty, value);
			}
		}

		public EtatEnvoiDeclarationTVA EtatEnvoi
		{
			get
			{
				return this.GetValue<EtatEnvoiDeclarationTVA>(EtatEnvoiProperty);
			}
			set
			{
				this.SetValue<EtatEnvoiDeclarationTVA>(EtatEnvoiProperty, value);
			}
		}

		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}
			set
			{
				this.SetValue<Guid>(IdProperty, value);
			}
		}

		public Nullable<decimal> MtAPayer
		{
			get
			{
				return this.GetValue<Nullable<decimal>>(MtAPayerProperty);
			}
			set
			{
				this.SetValue<Nullable<decimal>>(MtAPayerProperty, value);
			}
		}

		public Nullable<decimal> MtARembourser
		{
			get
			{
				return this.GetValue<Nullable<decimal>>(MtARembourserProperty);
			}
			set
			{
				this.SetValue<Nullable<decimal>>(MtARembourserProperty, value);
			}
		}

		public PeriodiciteTVA Periodicite
		{
			get
			{
				return this.GetValue<PeriodiciteTVA>(PeriodiciteProperty);
			}
			set
			{
				this.SetValue<PeriodiciteTVA>(PeriodiciteProperty, value);
			}
		}

		public Nullable<decimal> Pourcentage
		{
			get
			{
				return this.GetValue<Nullable<decimal>>(PourcentageProperty);
			}
			set
			{
				this.SetValue<Nullable<decimal>>(PourcentageProperty, value);
			}
		}

		public Nullable<bool> SansReglement
		{
			get
			{
				return this.GetValue<Nullable<bool>>(SansReglementProperty);
			}
			set
			{
				this.SetValue<Nullable<bool>>(SansReglementProperty, value);
			}
		}

		public TypeGeneration TypeLigne
		{
			get
			{
				return this.GetValue<TypeGeneration>(TypeLigneProperty);
			}
			set
			{
				this.SetValue<TypeGeneration>(TypeLigneProperty, value);
			}
		}

		/// <summary>
		/// Read-only: rows are added and removed through the returned ListView, which is where the
		/// three-row limit applies.
		/// </summary>
		public ListView<CompteBancaireTransfertEDIUIView> ListeCptBancaire
		{
			get
			{
				return this.GetValue<ListView<CompteBancaireTransfertEDIUIView>>(ListeCptBancaireProperty);
			}
		}

		#endregion
	}
}
