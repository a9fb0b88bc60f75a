using System.CodeDom.Compiler;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieParametrageIntervCpt
{
	/// <summary>
	/// Classe de la vue <see cref="ParametrageIntervalleCompteUI"/>.
	/// </summary>
	public class ParametrageIntervalleCompteUIView : EntityViewBase<ParametrageIntervalleCompteUI>
	{
		#region Propriétés Statiques

		/// <summary>
		/// Commande ayant pour identifiant AfficherIntervModifiableCommand
		/// </summary>
		public static readonly ViewCommandProperty<ParametrageIntervalleCompteUIView> AfficherIntervModifiableCommandProperty
			= new ViewCommandProperty<ParametrageIntervalleCompteUIView>(nameof(AfficherIntervModifiableCommand), AfficherIntervModifiableCommandProperty_Execute);
		/// <summary>
		/// Property Descriptor de la propriété ViewModel "EstEtalon".
		/// </summary>
		public static readonly ViewValueProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool> EstEtalonProperty
			= new ViewValueProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool>(nameof(EstEtalon));
		/// <summary>
		/// Property Descriptor de la propriété ViewModel "EstEtalonStandard".
		/// </summary>
		public static readonly ViewValueProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool> EstEtalonStandardProperty
			= new ViewValueProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool>(nameof(EstEtalonStandard));
		/// <summary>
		/// Property Descriptor de la propriété ViewModel "EstAffIntervModifiable".
		/// </summary>
		public static readonly ViewValueProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool> EstAffIntervModifiableProperty
			= new ViewValueProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool>(nameof(EstAffIntervModifiable));

		#endregion

		#region Champs Statiques en lecture seule		
		
		/// <summary>
		/// PropertyDescriptor de la propriété <see cref="ParametrageIntervalleCompteUI.ListeIntervalleDeCpt"/> de la vue <see cref="ParametrageIntervalleCompteUIView"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]		
		public static readonly EntityListProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, IntervalleCompteUI, IntervalleCompteUIView> ListeIntervalleDeCptProperty = new EntityListProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, IntervalleCompteUI, IntervalleCompteUIView>(nameof(ListeIntervalleDeCpt));
		/// <summary>
		/// PropertyDescriptor de l'instance de la vue <see cref="ParametrageIntervalleCompteUIView"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]		
		public static readonly EntityInstanceProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView> ParametrageIntervalleCompteUIViewInstance = new EntityInstanceProperty<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView>();
		#endregion
		
		#region Constructeurs
		
		/// <summary>
		/// Constructeur de la vue <see cref="ParametrageIntervalleCompteUIView"/>.
		/// </summary>
        public ParametrageIntervalleCompteUIView()
		{
			ListeIntervalleDeCptProperty.PreviewFilter += this.ListeIntervalleDeCptProperty_PreviewFilter;
			EstAffIntervModifiableProperty.Changed += EstAffIntervModifiableProperty_Changed;		
		}

		/// <summary>
		/// Méthode appelé lors que la propriété "EstAffIntervModifiable" change de valeur.
		/// </summary>
		/// <param name="sender">Expéditeur déclancheur de l'évènement.</param>
		/// <param name="e">Argument de l'évènement.</param>
		private void EstAffIntervModifiableProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView, bool> e)
		{
			e.EntityView.ListeIntervalleDeCpt.Refresh();
		}

		/// <summary>
		/// Méthode appelée lors du filtrage de la liste des intervalles de compte.
		/// </summary>
		/// <param name="sender">Expéditeur déclancheur de l'évènement.</param>
		/// <param name="e">Argument de l'évènement.</param>
		private void ListeIntervalleDeCptProperty_PreviewFilter(object sender, PreviewFilterEventArgs<IntervalleCompteUIView> e)
		{
			if (EstAffIntervModifiable)
			{
				if (!e.EntityView.Etalon.EstSurchageable.Value)
				{
					e.Accept = false;
				}
			}
		}

		#endregion
		
		#region Proprietés
		/// <summary>
		/// Propriété d'accès à la commande de la vue <see cref="ParametrageIntervalleCompteUIView"/>.
		/// <see cref="ParametrageIntervalleCompteUIView"/>
		/// </summary>
		public Lanlavik.Windows.Input.ViewCommand AfficherIntervModifiableCommand
		{
			get { return this.GetValue(AfficherIntervModifiableCommandProperty); }
		}
		/// <summary>
		/// Execute la commande AfficherIntervModifiableCommand.
		/// </summary>
		/// <param name="sender">Expéditeur déclancheur de l'évènement.</param>
		/// <param name="e">Argument de l'évènement.</param>
		private static void AfficherIntervModifiableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParametrageIntervalleCompteUIView> e)
		{
			if (e.EntityView.ListeIntervalleDeCpt.IsEditing)
			{
				e.EntityView.ListeIntervalleDeCpt.EndEdit();
			}
			e.EntityView.EstAffIntervModifiable = !e.EntityView.EstAffIntervModifiable;
		}
		#region Propriété "EstEtalon
		/// <summary>
		/// Permet de savoir si la ligne d'intervalle de compte sélectionné représente un étalon.
		/// </summary>
		public bool EstEtalon
		{
		  get { return this.GetValue(EstEtalonProperty); }
		  set { this.SetValue(EstEtalonProperty, value); }
		}
		#endregion
		#region Propriété "EstEtalonStandard
		/// <summary>
		/// Permet de savoir si l'étalon de l'intervalle de compte sélectionné est un étalon standard.
		/// </summary>
		public bool EstEtalonStandard
		{
		  get { return this.GetValue(EstEtalonStandardProperty); }
		  set { this.SetValue(EstEtalonStandardProperty, value); }
		}
		#endregion
		#region Propriété "EstAffIntervModifiable
		/// <summary>
		/// Permet de savoir si l'utilisateur est entrain de modifier un intervalle de compte.
		/// </summary>
		public bool EstAffIntervModifiable
		{
		  get { return this.GetValue(EstAffIntervModifiableProperty); }
		  set { this.SetValue(EstAffIntervModifiableProperty, value); }
		}
		#endregion
		#region Propriété "IntitueGridDossier
		/// <summary>
		/// Renvoi l'intitulé de la colonne de la grille en fonction de la ligne sélectionné
		/// </summary>
        [DependOn((nameof(EstEtalon)))]
		[DependOn((nameof(EstEtalonStandard)))]
		public string IntitueGridDossier
		{
		  get
			  {
				  if (EstEtalon)
				  {
					  if (EstEtalonStandard)
					  {
						  return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesControl.ParametrageStandard");
					  }
					  else
					  {
						  return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesControl.ParametrageEtalon");
					  }
				  }
				  else
				  {
					  return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesControl.ParametrageDossier");
				  }
			  }
		}
		#endregion
		#region Propriété "VisibiliteDossier
		/// <summary>
		/// Renvoi la visibilité de la grille du dossier
		/// </summary>
		public Visibility VisibiliteDossier { get; set; }
		#endregion
		#region Propriété "VisibiliteEtalon
		/// <summary>
		/// Renvoi la visibilité de la grille de l'étalon
		/// </summary>
		public Visibility VisibiliteEtalon { get; set; }
		#endregion
		#region Propriété "RightTypeDossier
		/// <summary>
		/// Renvoi si la grille est modifiable pour l'utilisateur en cours ou non
		/// </summary>
		[DependOn(("ListeIntervalleDeCpt.CurrentPosition"))]
		public RightType RightTypeDossier
		{
		  get
			  {
			  if (EstEtalonStandard)
				{
					  return RightType.Update;
				}

				if(this.ListeIntervalleDeCpt.CurrentItem != null)
				{
					if (this.ListeIntervalleDeCpt.CurrentItem.Etalon.EstSurchageable.Value)
					{
						return RightType.Update;
					}
				}
                return RightType.ReadOnly;
              }
		}
		#endregion		
		#region Proprietés génerées
		/// <summary>
		/// Propriété de la liste : "ListeIntervalleDeCpt" de la vue <see cref="ParametrageIntervalleCompteUIView"/>.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]		
		public Windows.Data.ListView<IntervalleCompteUIView> ListeIntervalleDeCpt
		{
		  get { return this.GetValue(ListeIntervalleDeCptProperty); }
		}
		#endregion
	#endregion
}
}
