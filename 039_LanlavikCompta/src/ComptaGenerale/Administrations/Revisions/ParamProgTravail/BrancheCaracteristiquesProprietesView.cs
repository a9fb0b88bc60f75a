using System.CodeDom.Compiler;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail
{
	public class BrancheCaracteristiquesProprietesView : Lanlavik.Windows.Data.EntityViewBase<BrancheCaracteristiquesProprietes>
	{
		/// <summary>
		/// Static field containing the mapping information between the entity BrancheCaracteristiquesProprietes and the BrancheCaracteristiquesProprietesView view.
		/// This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView> BrancheCaracteristiquesProprietesViewInstance;

		/// <summary>
		/// Static field containing the description of the ActuAuto member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ActuAutoProperty;

		/// <summary>
		/// Gets or set the value of the "ActuAuto" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ActuAuto
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(ActuAutoProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(ActuAutoProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the CommentaireAuto member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, string> CommentaireAutoProperty;

		/// <summary>
		/// Gets or set the value of the "CommentaireAuto" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CommentaireAuto
		{
			get
			{
				return base.GetValue<string>(CommentaireAutoProperty);
			}
			set
			{
				base.SetValue<string>(CommentaireAutoProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the Couleur member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, string> CouleurProperty;

		/// <summary>
		/// Gets or set the value of the "Couleur" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Couleur
		{
			get
			{
				return base.GetValue<string>(CouleurProperty);
			}
			set
			{
				base.SetValue<string>(CouleurProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActif member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifProperty;

		/// <summary>
		/// Gets or set the value of the "EstActif" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActif
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifCondiVisaAuto member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCondiVisaAutoProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifCondiVisaAuto" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCondiVisaAuto
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifCondiVisaAutoProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifCondiVisaAutoProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifCondiVisaManuel member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCondiVisaManuelProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifCondiVisaManuel" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCondiVisaManuel
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifCondiVisaManuelProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifCondiVisaManuelProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifCtrlBloquant member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCtrlBloquantProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifCtrlBloquant" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCtrlBloquant
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifCtrlBloquantProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifCtrlBloquantProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifCtrlCoherence member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifCtrlCoherenceProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifCtrlCoherence" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifCtrlCoherence
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifCtrlCoherenceProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifCtrlCoherenceProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifInhiberSaisieCommentaires member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifInhiberSaisieCommentairesProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifInhiberSaisieCommentaires" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifInhiberSaisieCommentaires
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifInhiberSaisieCommentairesProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifInhiberSaisieCommentairesProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifPrendreCptOrhpelin member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifPrendreCptOrhpelinProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifPrendreCptOrhpelin" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifPrendreCptOrhpelin
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifPrendreCptOrhpelinProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifPrendreCptOrhpelinProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifVisaManuelInterdit member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifVisaManuelInterditProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifVisaManuelInterdit" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifVisaManuelInterdit
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifVisaManuelInterditProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifVisaManuelInterditProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstActifVoirTousCpt member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstActifVoirTousCptProperty;

		/// <summary>
		/// Gets or set the value of the "EstActifVoirTousCpt" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstActifVoirTousCpt
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstActifVoirTousCptProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstActifVoirTousCptProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstNonImprimable member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstNonImprimableProperty;

		/// <summary>
		/// Gets or set the value of the "EstNonImprimable" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstNonImprimable
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstNonImprimableProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstNonImprimableProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the EstSupervision member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> EstSupervisionProperty;

		/// <summary>
		/// Gets or set the value of the "EstSupervision" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstSupervision
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(EstSupervisionProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(EstSupervisionProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the ImportBalanceApresActu member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportBalanceApresActuProperty;

		/// <summary>
		/// Gets or set the value of the "ImportBalanceApresActu" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ImportBalanceApresActu
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(ImportBalanceApresActuProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(ImportBalanceApresActuProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the ImportBalanceAvantActu member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportBalanceAvantActuProperty;

		/// <summary>
		/// Gets or set the value of the "ImportBalanceAvantActu" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ImportBalanceAvantActu
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(ImportBalanceAvantActuProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(ImportBalanceAvantActuProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the ImportGLAuto member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ImportGLAutoProperty;

		/// <summary>
		/// Gets or set the value of the "ImportGLAuto" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ImportGLAuto
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(ImportGLAutoProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(ImportGLAutoProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the ReprisePeriodePrecedente member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>> ReprisePeriodePrecedenteProperty;

		/// <summary>
		/// Gets or set the value of the "ReprisePeriodePrecedente" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> ReprisePeriodePrecedente
		{
			get
			{
				return base.GetValue<System.Nullable<bool>>(ReprisePeriodePrecedenteProperty);
			}
			set
			{
				base.SetValue<System.Nullable<bool>>(ReprisePeriodePrecedenteProperty, value);
			}
		}

		/// <summary>
		/// Static field containing the description of the NiveauCollaborateurMinimum member.
		/// <para>This field should be considered as private and let visible in the code behind for convenience only ! Each downcasting or impact of the code using the field will be broken if changes are made on the designer.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.EnumNiveauCollaborateurMinimum>> NiveauCollaborateurMinimumProperty;

		/// <summary>
		/// Gets or set the value of the "NiveauCollaborateurMinimum" property.<para>This description is provided by the entity.</para>
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.EnumNiveauCollaborateurMinimum> NiveauCollaborateurMinimum
		{
			get
			{
				return base.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.EnumNiveauCollaborateurMinimum>>(NiveauCollaborateurMinimumProperty);
			}
			set
			{
				base.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.EnumNiveauCollaborateurMinimum>>(NiveauCollaborateurMinimumProperty, value);
			}
		}

		static BrancheCaracteristiquesProprietesView()
		{
			BrancheCaracteristiquesProprietesViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView>();
			ActuAutoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ActuAuto");
			CommentaireAutoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, string>("CommentaireAuto");
			CouleurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, string>("Couleur");
			EstActifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActif");
			EstActifCondiVisaAutoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCondiVisaAuto");
			EstActifCondiVisaManuelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCondiVisaManuel");
			EstActifCtrlBloquantProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCtrlBloquant");
			EstActifCtrlCoherenceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifCtrlCoherence");
			EstActifInhiberSaisieCommentairesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifInhiberSaisieCommentaires");
			EstActifPrendreCptOrhpelinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifPrendreCptOrhpelin");
			EstActifVisaManuelInterditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifVisaManuelInterdit");
			EstActifVoirTousCptProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstActifVoirTousCpt");
			EstNonImprimableProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstNonImprimable");
			EstSupervisionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("EstSupervision");
			ImportBalanceApresActuProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportBalanceApresActu");
			ImportBalanceAvantActuProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportBalanceAvantActu");
			ImportGLAutoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ImportGLAuto");
			ReprisePeriodePrecedenteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<bool>>("ReprisePeriodePrecedente");
			NiveauCollaborateurMinimumProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<BrancheCaracteristiquesProprietes, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail.BrancheCaracteristiquesProprietesView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.EnumNiveauCollaborateurMinimum>>("NiveauCollaborateurMinimum");
		}
	}
}
