namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	public class AssociePartenaireMSAUIView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI>
	{
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI>.ViewCommandProperty<AssociePartenaireMSAUIView> AjoutTypeConventionCommandProperty;

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView> AssociePartenaireMSAUIViewInstance;

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView, System.Nullable<System.Guid>> PartenaireProperty;

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView, Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention, Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConventionView> ConventionsProperty;

		static AssociePartenaireMSAUIView()
		{
			AjoutTypeConventionCommandProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI>.ViewCommandProperty<AssociePartenaireMSAUIView>("AjoutTypeConventionCommand", new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<AssociePartenaireMSAUIView>>(AjoutTypeConventionCommandProperty_Execute));
			AssociePartenaireMSAUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView>();
			PartenaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView, System.Nullable<System.Guid>>("Partenaire");
			ConventionsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView, Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention, Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConventionView>("Conventions");

			Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup.PartenairesLookupModule, Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIPView, System.Guid, Lanlavik.CFGIP.General.Tiers.Partenaires.PartenairesParams, Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup.PartenairesParamsView>.LookupEvents[PartenaireProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenairesParams>>(PartenaireLookupEventsManager_Initialize);
			PartenaireProperty.Changing += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView, System.Nullable<System.Guid>>>(PartenaireProperty_Changing);
			PartenaireProperty.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, AssociePartenaireMSAUIView, System.Nullable<System.Guid>>>(PartenaireProperty_Changed);
		}

		public AssociePartenaireMSAUIView()
		{
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> Partenaire
		{
			get { return this.GetValue(PartenaireProperty); }
			set { this.SetValue(PartenaireProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConventionView> Conventions
		{
			get { return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConventionView>>(ConventionsProperty); }
		}

		public Lanlavik.Windows.Input.ViewCommand AjoutTypeConventionCommand
		{
			get { return this.GetValue<Lanlavik.Windows.Input.ViewCommand>(AjoutTypeConventionCommandProperty); }
		}

		private static void PartenaireProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUIView, System.Nullable<System.Guid>> e)
		{
			if(e.CurrentValue != null)
			{
				Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireTypeConvention>> partenaireEntreeSortieBr = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.Partenaires.IPartenaireService>.Instance.LireListePartenaireTypeConvention(e.CurrentValue.Value);
				if (e.EntityView.CheckBusinessResult(partenaireEntreeSortieBr) && (partenaireEntreeSortieBr.Value != null) && (partenaireEntreeSortieBr.Value.Count > 0))
				{
					System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention> listeConvention = new System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>();
					foreach (var partenaireTypeConvention in partenaireEntreeSortieBr.Value)
					{
						listeConvention.Add(new Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention { TypeConventionId = partenaireTypeConvention.TypeConventionId });
					}
					if (e.EntityView.Conventions == null) { e.EntityView.SetValueWithoutEdit(ConventionsProperty, new System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>()); }
					e.EntityView.Conventions.BeginEdit();
					e.EntityView.Conventions.AddRangeEntity(listeConvention);
				}
			}
		}

		#region events of associes

		private static void PartenaireProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUI, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUIView, System.Nullable<System.Guid>> e)
		{
			if (e.ProposedValue == null)
			{
				System.Windows.MessageBoxResult result = Lanlavik.Windows.DialogBox.ShowMessage("ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.ConfirmationSuppressionLienPartenaire", System.Windows.MessageBoxButton.OKCancel);
				e.CancelValue = (result == System.Windows.MessageBoxResult.Cancel);
			}
		}

		private static void PartenaireLookupEventsManager_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.CFGIP.General.Tiers.Partenaires.PartenairesParams> e)
		{
			e.Params.TypePartenaire = Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire.ClientFournisseurPro;
			e.Params.TypePartenaireModifiableRightType = Lanlavik.Rights.RightType.ReadOnly;
		}

		#endregion

		#region AjoutTypeConvention
		private static void AjoutTypeConventionCommandProperty_Execute(
			object sender,
			Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.AssociePartenaireMSAUIView> e)
		{
			e.EntityView.OuvreModale();
		}

		private void OuvreModale()
		{
			Lanlavik.Windows.Controls.LookupHelper _modale;
			_modale = Lanlavik.Windows.Controls.LookupHelper.CreateHelper(this.Module);

			_modale.KindId = "id=CFGIP.General.TypeConvention;assembly=CFGIP.General.UI";
			_modale.IsMultiSelection = false;

			Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<Lanlavik.CFGIP.General.Parametres.Tiers.Lookup.TypeConventionLookupModule, Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention, Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention.TypeConventionView, string, Lanlavik.CFGIP.General.Parametres.Tiers.Lookup.TypeConventionParams, Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Tiers.Lookup.TypeConventionParams>>.LookupEvents[_modale].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.CFGIP.General.Parametres.Tiers.Lookup.TypeConventionParams>>(LookupEventsManager_Initialize);

			var results = (System.Collections.Generic.List<string>)_modale.Show();
			if (results != null && results.Count == 1)
			{
				Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> typeConventionBr = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Parametres.Tiers.IParametresTiersService>.Instance.LireTypeConvention(new Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention { Code = results[0] });

				//result[0] is name of type of convention (PK) => research of the guid
				if (this.CheckBusinessResult(typeConventionBr))
				{
					bool isdejaexist = false;
					if (this.Conventions != null)
					{
						foreach (var conventionExistante in this.Conventions)
						{
							if (conventionExistante.TypeConventionId == typeConventionBr.Value.Id)
							{
								isdejaexist = true;
							}
						}
					}
					if (isdejaexist)
					{
						Lanlavik.Windows.DialogBox.ShowMessage("GestionInterne.Tiers.Clients.SaisieClients.Msg.NotAjoutConvention", System.Windows.MessageBoxButton.OK);
					}
					else
					{
						var convention = new Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention();
						convention.TypeConventionId = typeConventionBr.Value.Id;
						if (this.Conventions == null) { this.SetValueWithoutEdit(ConventionsProperty, new System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.Partenaires.AssociationEntrepriseTiersTypeConvention>()); }
						this.Conventions.BeginEdit();
						this.Conventions.AddEntity(convention);
					}
				}
			}
		}

		private void LookupEventsManager_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.CFGIP.General.Parametres.Tiers.Lookup.TypeConventionParams> e)
		{
			e.Params.TypePartenaire = Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire.ClientFournisseurPro; //11;
			e.Params.FormatEDI = Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI.Avelia; //2
		}
		#endregion
	}
}
