using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite
{
	/// <summary>
  ///   Classe représentant la vue interne de LigneGroupeActivite
  /// </summary>
  public class LigneGroupeActiviteView : EntityViewBase<LigneGroupeActivite>
  {
    /// <summary>
    ///   Référence d'instance de LigneGroupeActiviteView
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView> LigneGroupeActiviteViewInstance = new EntityInstanceProperty<LigneGroupeActivite, LigneGroupeActiviteView>();

    /// <summary>
    ///   Référence de ActiviteId
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<System.Guid>> ActiviteIdProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<System.Guid>>("ActiviteId");

    /// <summary>
    ///   Référence de Pourcentage
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<decimal>> PourcentageProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<decimal>>("Pourcentage");

    /// <summary>
    ///   Référence de Ordre
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<int>> OrdreProperty = new EntityValueProperty<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<int>>("Ordre");

    /// <summary>
    ///   Référence de RadicalCodeActivite
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, CodeActiviteView> RadicalCodeActiviteProperty = new EntityReferenceProperty<LigneGroupeActivite, LigneGroupeActiviteView, CodeActivite, CodeActiviteView>("RadicalCodeActivite");

    /// <summary>
    ///   Constructeur statique de LigneGroupeActiviteView
    /// </summary>
    
    static LigneGroupeActiviteView()
    {
      ((ValuePropertyDescriptor<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<decimal>>)PourcentageProperty).FormatText = FormatsHelper.ObtenirFormatTextTauxPositif(DecimalExtensions.NBDECIMALESDEFAUTPOURCENTAGE);
      ((ValuePropertyDescriptor<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<decimal>>)PourcentageProperty).MaxValue = 100;
      ((ValuePropertyDescriptor<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<decimal>>)PourcentageProperty).MinValue = 0;
    }

    /// <summary>
    ///   Constructeur de LigneGroupeActiviteView
    /// </summary>
    public LigneGroupeActiviteView()
    {
      LigneGroupeActiviteViewInstance.Initialized += LigneGroupeActiviteView_Instance_Initialized;
      LigneGroupeActiviteViewInstance.SetDefaultValues += LigneGroupeActiviteView_Instance_SetDefaultValues;
			((UpdatablePropertyDescriptor<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<System.Guid>>)ActiviteIdProperty).Changed += ActiviteIdProperty_Changed;
    }

		private void ActiviteIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LigneGroupeActivite, LigneGroupeActiviteView, System.Nullable<System.Guid>> e)
		{
			this.AffecterActivite(e.CurrentValue);
		}

		private void LigneGroupeActiviteView_Instance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<LigneGroupeActivite, LigneGroupeActiviteView> e)
    {
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
				return;
			this.AffecterActivite(this.ActiviteId);
    }

		private static void LigneGroupeActiviteView_Instance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<LigneGroupeActivite, LigneGroupeActiviteView> e)
    {
      e.NewEntity.RadicalCodeActivite = new CodeActivite();
      e.IsRecordable = false;
    }
#region Règles métiers

		/// <summary>
		/// Obtenir une instance de l'activité sélectionnée
		/// </summary>
		public IActivite Activite { get; private set; }

		[DependOn("ActiviteId")]
		public string Libelle
		{
			get
			{
				if (this.Activite != null)
					return Activite.Libelle;
				return null;
			}
		}

		private void AffecterActivite(Guid? activiteId)
		{
			Activite activite = null;
			var module = Module as ISaisieParamActivite;
			if (!GuidHelper.IsNullOrEmpty(activiteId))
			{
				var result = ((IObjectProvider)Module).InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerActiviteParId(module.DossierId, module.ExerciceId, (Guid)activiteId);
				if (this.CheckBusinessResult(result))
					activite = result.Value;
			}
			this.Activite = activite;
		}
#endregion

    /// <summary>
    ///   Obtenir ou définir ActiviteId
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<System.Guid> ActiviteId
    {
      get { return GetValue(ActiviteIdProperty); }
      set { SetValue(ActiviteIdProperty, value); }
    }

    /// <summary>
    ///   Obtenir ou définir Pourcentage
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<decimal> Pourcentage
    {
      get { return GetValue(PourcentageProperty); }
      set { SetValue(PourcentageProperty, value); }
    }

    /// <summary>
    ///   Obtenir ou définir Ordre
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Nullable<int> Ordre
    {
      get { return GetValue(OrdreProperty); }
      set { SetValue(OrdreProperty, value); }
    }

    /// <summary>
    ///   Obtenir RadicalCodeActivite
    /// </summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public CodeActiviteView RadicalCodeActivite
    {
      get { return GetValue<CodeActiviteView>(RadicalCodeActiviteProperty); }
    }
	}
}
