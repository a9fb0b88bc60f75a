/*
 * User control that shows a plain-text preview of a list of filter conditions and a button that
 * opens the filter entry dialog. Assigning Conditions triggers ConditionsPropertyChanged, which
 * rebuilds the preview through ObtientLibelleClairCondition. The button copies Conditions into
 * ContexteSaisieFiltre, opens the dialog with that context, and when the user confirms it raises
 * ModifieListeFilterElement with the new list and refreshes the preview. ContexteSaisieFiltre and
 * its ValeursParDefautSaisie must be set before the button is clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;


using IPWindows = Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.UIControls
{	
	public partial class SaisieConditionUIControl : UIControl
	{		
		/// <summary>
		/// Defaults to null; every change refreshes the preview text.
		/// </summary>
		public static readonly DependencyProperty ConditionsProperty = DependencyProperty.Register("Conditions", 
		typeof(List<FilterElement> ), typeof(SaisieConditionUIControl), new FrameworkPropertyMetadata(null, ConditionsPropertyChanged));

		/// <summary>
		/// Defaults to ReadOnly, so the edit button stays read-only until a binding or caller sets
		/// another right.
		/// </summary>
		public static readonly DependencyProperty BtnModifierConditionRightTypeProperty = DependencyProperty.Register("BtnModifierConditionRightType", typeof(RightType),
			typeof(SaisieConditionUIControl),
			new FrameworkPropertyMetadata(RightType.ReadOnly));

		public static readonly DependencyProperty ContexteSaisieFiltreProperty = DependencyProperty.Register("ContexteSaisieFiltre", typeof(ContexteInformationFiltreEvolueCompta), typeof(SaisieConditionUIControl), new FrameworkPropertyMetadata(null)); 

		/// <summary>
		/// One manager per control, reused for every preview.
		/// </summary>
		private FournFiltreEvolueCptaManager fournFiltreEvolueCptaManager = new FournFiltreEvolueCptaManager();


		public SaisieConditionUIControl()
		{
			// The DataContext is set to the control itself so the XAML bindings resolve against
			// its own properties.
			InitializeComponent();
			(this.Content as FrameworkElement).DataContext = this;
		}

		public List<FilterElement> Conditions
		{
			get { return ((List<FilterElement>)GetValue(ConditionsProperty)); }
			set { SetValue(ConditionsProperty, value); }
		}

		/// <summary>
		/// quand Condition change alors on raffraichit l'afficharge en clair
		/// </summary>                            
		private static void ConditionsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			(d as SaisieConditionUIControl).ActualiserApercuCondition((d as SaisieConditionUIControl).Conditions);
		}

		/// <summary>
		/// Permet d'activer ou pas la saisie des condition à l'utilisateur
		/// </summary>                             
		public RightType BtnModifierConditionRightType
		{
			get { return ((RightType)GetValue(BtnModifierConditionRightTypeProperty)); }
			set { SetValue(BtnModifierConditionRightTypeProperty, value); }
		}

		/// <summary>
		/// Variable de stockage des informations transmises par le programme appelant
		/// </summary>                             
		public ContexteInformationFiltreEvolueCompta ContexteSaisieFiltre
		{
			get { return ((ContexteInformationFiltreEvolueCompta)GetValue(ContexteSaisieFiltreProperty)); }
			set { SetValue(ContexteSaisieFiltreProperty, value); }
		}

		/// <summary>
		/// Permet de mettre à jour l'aperçu de la condition
		/// </summary>                             
		private void ActualiserApercuCondition(List<FilterElement> conditions)
		{
			// The third argument is passed as null.
			BusinessResult<string> resultat = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(fournFiltreEvolueCptaManager, conditions, null);

			// When the rules fail, the previous preview text stays on screen.
			if (resultat.IsSuccess)
			{
				xConditionsEnClair.Text = resultat.Value;
			}   
		}        
        /// <summary>
        /// Permet de prévenir le parent que la liste des condition à changé
        /// </summary>
        public event EventHandler<ModifieListeFilterElementEventArgs> ModifieListeFilterElement;
		
		/// <summary>
		/// Evénement click sur le bouton Modifier conditions
		/// </summary>                            
		private void xBtnModifierConditions_Click(object sender, RoutedEventArgs e)
		{
			// Writes the current list into the shared context so the dialog opens with it; this
			// changes the caller's context object.
			ContexteSaisieFiltre.Parametre.ValeursParDefautSaisie.AssistantCondition = this.Conditions;

			FiltreEvolueCompta nouvelleCondition;

			if (UIFormProxy<SaisieFiltreEvolueComptaFormProxy>.Instance.ShowDialogAvecContexte(ContexteSaisieFiltre, out nouvelleCondition) == DialogResult.OK)
			{
				// Conditions itself is not reassigned here; only the event and the preview receive
				// the new list.
				ModifieListeFilterElement(this, new ModifieListeFilterElementEventArgs() { NouveauxFiltres = nouvelleCondition.AssistantCondition });
				ActualiserApercuCondition(nouvelleCondition.AssistantCondition);
			}
		}
	}
}
