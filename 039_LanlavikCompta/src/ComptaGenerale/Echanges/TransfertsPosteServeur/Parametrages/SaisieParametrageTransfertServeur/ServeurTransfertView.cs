using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Rights;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeur
{
	public class ServeurTransfertView : EntityViewBase<ServeurTransfert>
	{
		#region Code généré par IW - Merci de régénérer ce code via le menu Action afin de ne pas casser la classe
		/// <summary>
		/// Le délai d'attente doit être compris entre 1 et 60 secondes, s'il est renseigné.
		/// </summary>
		private void DelaiEntreEssaisProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ServeurTransfert, ServeurTransfertView, int?> e)
		{
			if (e.ProposedValue.HasValue && (e.ProposedValue.Value < 1 || e.ProposedValue.Value > 60))
				e.BusinessResult.AddError(() => e.EntityView.DelaiEntreEssais, BusinessErrorKindsApplicationParametree.FormatHorsLimites
					, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.DelaiAttenteHorsLimite"));
		}

		/// <summary>
		/// Le nb d'essai de connexion doit être compris entre 1 et 20, s'il est renseigné.
		/// </summary>
		private void NbEssaisConnexionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ServeurTransfert, ServeurTransfertView, int?> e)
		{
			if (e.ProposedValue.HasValue && (e.ProposedValue.Value < 1 || e.ProposedValue.Value > 20))
				e.BusinessResult.AddError(() => e.EntityView.NbEssaisConnexion, BusinessErrorKindsApplicationParametree.FormatHorsLimites
					, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeurForm.NbEssaiHorsLimite"));
		}

		private void ServeurTransfertViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ServeurTransfert, ServeurTransfertView> e)
		{
			if (string.IsNullOrWhiteSpace(e.EntityView.NomServeur))
				e.BusinessResult.AddError(() => e.EntityView.NomServeur, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
			if (string.IsNullOrWhiteSpace(e.EntityView.LibelleServeur))
				e.BusinessResult.AddError(() => e.EntityView.LibelleServeur, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
			if (e.EntityView.ModeTransfertAgence == ModeTransfertAgence.TransfertParServices && string.IsNullOrWhiteSpace(e.EntityView.Url))
				e.BusinessResult.AddError(() => e.EntityView.Url, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
		}
		#endregion

		public ServeurTransfertView()
		{
			ServeurTransfertViewInstance.Validating += ServeurTransfertViewInstance_Validating;
			((UpdatablePropertyDescriptor<ServeurTransfert, ServeurTransfertView, int?>)NbEssaisConnexionProperty).Changing += NbEssaisConnexionProperty_Changing;
			((UpdatablePropertyDescriptor<ServeurTransfert, ServeurTransfertView, int?>)DelaiEntreEssaisProperty).Changing += DelaiEntreEssaisProperty_Changing;
			((ValuePropertyDescriptor<ServeurTransfert, ServeurTransfertView, string>)NomServeurProperty).MaxLength = 30;
			((ValuePropertyDescriptor<ServeurTransfert, ServeurTransfertView, string>)LibelleServeurProperty).MaxLength = 30;
			((ValuePropertyDescriptor<ServeurTransfert, ServeurTransfertView, string>)UrlProperty).MaxLength = 50;
			((ValuePropertyDescriptor<ServeurTransfert, ServeurTransfertView, string>)EtiquetteBddProperty).MaxLength = 60;
			((ValuePropertyDescriptor<ServeurTransfert, ServeurTransfertView, string>)RepertoireSauvegardeDossierProperty).MaxLength = 200;
			((ValuePropertyDescriptor<ServeurTransfert, ServeurTransfertView, string>)RepertoireMajProperty).MaxLength = 200;
		}

		#region zones de saisie_________________________________________________
		[DependOn(nameof(ModeTransfertAgence))]
		public Visibility TransfertParServicesVisibility => ModeTransfertAgence == ModeTransfertAgence.TransfertParServices ? Visibility.Visible : Visibility.Collapsed;
		
		[DependOn(nameof(ModeTransfertAgence))]
		public Visibility TransfertParRepertoireVisibility => ModeTransfertAgence == ModeTransfertAgence.TransfertParRepertoire ? Visibility.Visible : Visibility.Collapsed;
		
		[DependOn(nameof(IsAdding))]
		public Rights.RightType NomServeurRightType => RightTypeHelper.ReadOnlyToRightType(!IsAdding);
		#endregion

		#region propriétés générées
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomServeur
		{
			get { return GetValue<string>(NomServeurProperty); }
			set { SetValue<string>(NomServeurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleServeur
		{
			get { return GetValue<string>(LibelleServeurProperty); }
			set { SetValue<string>(LibelleServeurProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Url
		{
			get { return GetValue<string>(UrlProperty); }
			set { SetValue<string>(UrlProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string EtiquetteBdd
		{
			get { return GetValue<string>(EtiquetteBddProperty); }
			set { SetValue<string>(EtiquetteBddProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string RepertoireSauvegardeDossier
		{
			get { return GetValue<string>(RepertoireSauvegardeDossierProperty); }
			set { SetValue<string>(RepertoireSauvegardeDossierProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string RepertoireMaj
		{
			get { return GetValue<string>(RepertoireMajProperty); }
			set { SetValue<string>(RepertoireMajProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? NbEssaisConnexion
		{
			get { return GetValue<int?>(NbEssaisConnexionProperty); }
			set { SetValue<int?>(NbEssaisConnexionProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DelaiEntreEssais
		{
			get { return GetValue<int?>(DelaiEntreEssaisProperty); }
			set { SetValue<int?>(DelaiEntreEssaisProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEnvoiMaj
		{
			get { return GetValue<bool?>(EstEnvoiMajProperty); }
			set { SetValue<bool?>(EstEnvoiMajProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeTransfertAgence ModeTransfertAgence
		{
			get { return GetValue<ModeTransfertAgence>(ModeTransfertAgenceProperty); }
			set { SetValue<ModeTransfertAgence>(ModeTransfertAgenceProperty, value); }
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ServeurTransfert, ServeurTransfertView> ServeurTransfertViewInstance = new EntityInstanceProperty<ServeurTransfert, ServeurTransfertView>();

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, string> NomServeurProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, string>("NomServeur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, string> LibelleServeurProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, string>("LibelleServeur");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, string> UrlProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, string>("Url");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, string> EtiquetteBddProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, string>("EtiquetteBdd");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, string> RepertoireSauvegardeDossierProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, string>("RepertoireSauvegardeDossier");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, string> RepertoireMajProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, string>("RepertoireMaj");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, int?> NbEssaisConnexionProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, int?>("NbEssaisConnexion");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, int?> DelaiEntreEssaisProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, int?>("DelaiEntreEssais");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, bool?> EstEnvoiMajProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, bool?>("EstEnvoiMaj");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ServeurTransfert, ServeurTransfertView, ModeTransfertAgence> ModeTransfertAgenceProperty = new EntityValueProperty<ServeurTransfert, ServeurTransfertView, ModeTransfertAgence>("ModeTransfertAgence");
		#endregion
	}
}
