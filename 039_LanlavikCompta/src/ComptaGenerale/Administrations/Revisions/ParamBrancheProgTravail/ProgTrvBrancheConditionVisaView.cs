namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
	#region Using

	using System;
	using System.CodeDom.Compiler;

	using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	#endregion

	/// <summary>
	/// This class represents the vue of ProgTrvBrancheConditionVisa.
	/// </summary>
	public class ProgTrvBrancheConditionVisaView : EntityViewBase<ProgTrvBrancheConditionVisa>
	{
		/// <summary>
		/// Gets the instance of ProgTrvBrancheConditionVisaView.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView> ProgTrvBrancheConditionVisaViewInstance = new EntityInstanceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView>();

		/// <summary>
		/// Gets the value property object designed to be used to access the BrancheId property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid>("BrancheId");

		/// <summary>
		/// Gets the entity reference property object designed to be used to access the Condition property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView> ConditionProperty = new EntityReferenceProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView>("Condition");

		/// <summary>
		/// Gets the value property object designed to be used to access the DomaineId property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, int?> DomaineIdProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, int?>("DomaineId");

		/// <summary>
		/// Gets the value property object designed to be used to access the EstActifCptVises property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?> EstActifCptVisesProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?>("EstActifCptVises");

		/// <summary>
		/// Gets the value property object designed to be used to access the EstActifSousBrancheVises property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?> EstActifSousBrancheVisesProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, bool?>("EstActifSousBrancheVises");

		/// <summary>
		/// Gets the value property object designed to be used to access the Message property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, string> MessageProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, string>("Message");

		/// <summary>
		/// Gets the value property object designed to be used to access the Origine property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, OrigineVersionProgTravail> OrigineProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, OrigineVersionProgTravail>("Origine");

		/// <summary>
		/// Gets the value property object designed to be used to access the ProgTrvVersionId property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid> ProgTrvVersionIdProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, Guid>("ProgTrvVersionId");

		/// <summary>
		/// Gets the value property object designed to be used to access the TypeCondiVisa property of the underlying ProgTrvBrancheConditionVisa entity.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, TypeCondiVisa> TypeCondiVisaProperty = new EntityValueProperty<ProgTrvBrancheConditionVisa, ProgTrvBrancheConditionVisaView, TypeCondiVisa>("TypeCondiVisa");

		/// <summary>
		/// Gets or sets the BrancheId of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid BrancheId
		{
			get
			{
				return this.GetValue(BrancheIdProperty);
			}

			set
			{
				this.SetValue(BrancheIdProperty, value);
			}
		}

		/// <summary>
		/// Gets the Condition of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public FiltreEvolueComptaView Condition
		{
			get
			{
				return this.GetValue(ConditionProperty);
			}
		}

		/// <summary>
		/// Gets or sets the DomaineId of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? DomaineId
		{
			get
			{
				return this.GetValue(DomaineIdProperty);
			}

			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the EstActifCptVises of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifCptVises
		{
			get
			{
				return this.GetValue(EstActifCptVisesProperty);
			}

			set
			{
				this.SetValue(EstActifCptVisesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the EstActifSousBrancheVises of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstActifSousBrancheVises
		{
			get
			{
				return this.GetValue(EstActifSousBrancheVisesProperty);
			}

			set
			{
				this.SetValue(EstActifSousBrancheVisesProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the Message of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Message
		{
			get
			{
				return this.GetValue(MessageProperty);
			}

			set
			{
				this.SetValue(MessageProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the Origine of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public OrigineVersionProgTravail Origine
		{
			get
			{
				return this.GetValue(OrigineProperty);
			}

			set
			{
				this.SetValue(OrigineProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the ProgTrvVersionId of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid ProgTrvVersionId
		{
			get
			{
				return this.GetValue(ProgTrvVersionIdProperty);
			}

			set
			{
				this.SetValue(ProgTrvVersionIdProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the TypeCondiVisa of ProgTrvBrancheConditionVisa.
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeCondiVisa TypeCondiVisa
		{
			get
			{
				return this.GetValue(TypeCondiVisaProperty);
			}

			set
			{
				this.SetValue(TypeCondiVisaProperty, value);
			}
		}
	}
}
