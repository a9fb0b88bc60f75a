using System;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail{
	public class BrancheCaracteristiquesProprietesView : Lanlavik.Windows.Data.EntityViewBase<BrancheCaracteristiquesProprietes >{
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<BrancheCaracteristiquesProprietes>.ViewValueProperty<BrancheCaracteristiquesProprietesView, System.Windows.Media.Color> CouleurSelectionneeProperty = new Lanlavik.Windows.Data.Internal.ViewBase<BrancheCaracteristiquesProprietes>.ViewValueProperty<BrancheCaracteristiquesProprietesView, System.Windows.Media.Color>("CouleurSelectionnee", ViewPropertyOptions.None);
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView> BrancheCaracteristiquesProprietesViewInstance = new EntityInstanceProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ActuAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ActuAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, string> CommentaireAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, string>("CommentaireAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, string> CouleurProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, string>("Couleur");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActif");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCondiVisaAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCondiVisaAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCondiVisaManuelProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCondiVisaManuel");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCtrlBloquantProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCtrlBloquant");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCtrlCoherenceProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCtrlCoherence");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifInhiberSaisieCommentairesProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifInhiberSaisieCommentaires");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifPrendreCptOrhpelinProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifPrendreCptOrhpelin");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifVisaManuelInterditProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifVisaManuelInterdit");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifVoirTousCptProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifVoirTousCpt");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstNonImprimableProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstNonImprimable");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstSupervisionProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstSupervision");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportBalanceApresActuProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportBalanceApresActu");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportBalanceAvantActuProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportBalanceAvantActu");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportGLAutoProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportGLAuto");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ReprisePeriodePrecedenteProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ReprisePeriodePrecedente");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<EnumNiveauCollaborateurMinimum>> NiveauCollaborateurMinimumProperty = new EntityValueProperty<BrancheCaracteristiquesProprietes , BrancheCaracteristiquesProprietesView, System.Nullable<EnumNiveauCollaborateurMinimum>>("NiveauCollaborateurMinimum");

		static BrancheCaracteristiquesProprietesView() {
			BrancheCaracteristiquesProprietesViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView>>(BrancheCaracteristiquesProprietesViewInstance_Initialized);
			CouleurSelectionneeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Windows.Media.Color>>(CouleurSelectionneeProperty_Changed);

			EstActifCtrlCoherenceProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>>(EstActifCtrlCoherenceProperty_Changed);
			EstActifCondiVisaAutoProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>>>(EstActifCondiVisaAutoProperty_Changed);
		}

		private static void EstActifCondiVisaAutoProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> e)
        {
			if (e.CurrentValue.HasValue)
			{
				if (e.CurrentValue.Value)
				{
					if (!e.EntityView.EstActifCtrlCoherence.HasValue || !e.EntityView.EstActifCtrlCoherence.Value)
					{
						e.EntityView.EstActifVisaManuelInterdit = true;
						return;
					}
				}
			}
			e.EntityView.EstActifVisaManuelInterdit = false;
		}


		private static void EstActifCtrlCoherenceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, System.Nullable<bool>> e)
        {
			if (e.CurrentValue.HasValue)
			{
				if (e.CurrentValue.Value)
				{
					e.EntityView.EstActifCondiVisaAuto = true;
					e.EntityView.EstActifVisaManuelInterdit = false;
					return;
				}
			}
			e.EntityView.EstActifCtrlBloquant = false;
		}

		


	

		static void BrancheCaracteristiquesProprietesViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView> e)
		{

			if (e.Trigger == EntityInstancePropertyInitializedTrigger.Cancel)
				return;

			if (!string.IsNullOrEmpty(e.EntityView.Couleur))
			{
				Color couleurSelectionnee = (Color)ColorConverter.ConvertFromString(e.EntityView.Couleur);
				e.EntityView.CouleurSelectionnee = couleurSelectionnee;
			}
		}

		private static void CouleurSelectionneeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, Color> e)
		{
			e.EntityView.Couleur = e.CurrentValue.ToString();
		}

		public Color CouleurSelectionnee
		{
			get
			{
				return GetValue(CouleurSelectionneeProperty);
			}
			set
			{
				SetValue(CouleurSelectionneeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ActuAuto
		{
			get
			{
				return GetValue(ActuAutoProperty);
			}
			set
			{
				SetValue(ActuAutoProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommentaireAuto
		{
			get
			{
				return GetValue(CommentaireAutoProperty);
			}
			set
			{
				SetValue(CommentaireAutoProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Couleur
		{
			get
			{
				return GetValue(CouleurProperty);
			}
			set
			{
				SetValue(CouleurProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActif
		{
			get
			{
				return GetValue(EstActifProperty);
			}
			set
			{
				SetValue(EstActifProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCondiVisaAuto
		{
			get
			{
				return GetValue(EstActifCondiVisaAutoProperty);
			}
			set
			{
				SetValue(EstActifCondiVisaAutoProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCondiVisaManuel
		{
			get
			{
				return GetValue(EstActifCondiVisaManuelProperty);
			}
			set
			{
				SetValue(EstActifCondiVisaManuelProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCtrlBloquant
		{
			get
			{
				return GetValue(EstActifCtrlBloquantProperty);
			}
			set
			{
				SetValue(EstActifCtrlBloquantProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCtrlCoherence
		{
			get
			{
				return GetValue(EstActifCtrlCoherenceProperty);
			}
			set
			{
				SetValue(EstActifCtrlCoherenceProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifInhiberSaisieCommentaires
		{
			get
			{
				return GetValue(EstActifInhiberSaisieCommentairesProperty);
			}
			set
			{
				SetValue(EstActifInhiberSaisieCommentairesProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifPrendreCptOrhpelin
		{
			get
			{
				return GetValue(EstActifPrendreCptOrhpelinProperty);
			}
			set
			{
				SetValue(EstActifPrendreCptOrhpelinProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifVisaManuelInterdit
		{
			get
			{
				return GetValue(EstActifVisaManuelInterditProperty);
			}
			set
			{
				SetValue(EstActifVisaManuelInterditProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifVoirTousCpt
		{
			get
			{
				return GetValue(EstActifVoirTousCptProperty);
			}
			set
			{
				SetValue(EstActifVoirTousCptProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstNonImprimable
		{
			get
			{
				return GetValue(EstNonImprimableProperty);
			}
			set
			{
				SetValue(EstNonImprimableProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSupervision
		{
			get
			{
				return GetValue(EstSupervisionProperty);
			}
			set
			{
				SetValue(EstSupervisionProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ImportBalanceApresActu
		{
			get
			{
				return GetValue(ImportBalanceApresActuProperty);
			}
			set
			{
				SetValue(ImportBalanceApresActuProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ImportBalanceAvantActu
		{
			get
			{
				return GetValue(ImportBalanceAvantActuProperty);
			}
			set
			{
				SetValue(ImportBalanceAvantActuProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ImportGLAuto
		{
			get
			{
				return GetValue(ImportGLAutoProperty);
			}
			set
			{
				SetValue(ImportGLAutoProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ReprisePeriodePrecedente
		{
			get
			{
				return GetValue(ReprisePeriodePrecedenteProperty);
			}
			set
			{
				SetValue(ReprisePeriodePrecedenteProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<EnumNiveauCollaborateurMinimum> NiveauCollaborateurMinimum
		{
			get
			{
				return GetValue(NiveauCollaborateurMinimumProperty);
			}
			set
			{
				SetValue(NiveauCollaborateurMinimumProperty, value);
			}
		}
	}
}
