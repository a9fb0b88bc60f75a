/**************************** EntityViewCodeGenerator Version 12.33.0.0 ******************/
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Parametrages.ParamAssocPrgTravailModale
{	
    /// <summary>
    /// View of <see cref="PerioVisa"/>
    /// </summary>
    public class PerioVisaView : EntityViewBase<PerioVisa>
    {
        #region Static Properties
        
        /// <summary>
        /// Instance of this view (connected to the VM <see cref="PerioVisa"/>)
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<PerioVisa, PerioVisaView> PerioVisaViewInstance = new EntityInstanceProperty<PerioVisa, PerioVisaView>();

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.DossierId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, System.Guid> DossierIdProperty = new EntityValueProperty<PerioVisa, PerioVisaView, System.Guid>("DossierId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.PeriodeId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, System.Guid> PeriodeIdProperty = new EntityValueProperty<PerioVisa, PerioVisaView, System.Guid>("PeriodeId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.EtatVisaId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, EtatVisa> EtatVisaIdProperty = new EntityValueProperty<PerioVisa, PerioVisaView, EtatVisa>("EtatVisaId");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.DtPoseVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, System.Nullable<System.DateTime>> DtPoseVisaProperty = new EntityValueProperty<PerioVisa, PerioVisaView, System.Nullable<System.DateTime>>("DtPoseVisa");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.UtilisateurPoseVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, string> UtilisateurPoseVisaProperty = new EntityValueProperty<PerioVisa, PerioVisaView, string>("UtilisateurPoseVisa");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.DtRetraitVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, System.Nullable<System.DateTime>> DtRetraitVisaProperty = new EntityValueProperty<PerioVisa, PerioVisaView, System.Nullable<System.DateTime>>("DtRetraitVisa");

		/// <summary>
        /// PropertyDescriptor declaration for the property <c>PerioVisaView.UtilisateurRetraitVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PerioVisa, PerioVisaView, string> UtilisateurRetraitVisaProperty = new EntityValueProperty<PerioVisa, PerioVisaView, string>("UtilisateurRetraitVisa");

        #endregion
        #region Public Properties
		
		/// <summary>
        /// Accessor to the property associated with <c> DossierId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			// The folder key is a non-nullable Guid; an unset value reads as Guid.Empty, not null.
			get { return GetValue(DossierIdProperty); }
			set { SetValue(DossierIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> PeriodeId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PeriodeId
		{
			// This key points back to the owning period. It is a non-nullable Guid, so an unset
			// value reads as Guid.Empty.
			get { return GetValue(PeriodeIdProperty); }
			set { SetValue(PeriodeIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> EtatVisaId</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatVisa EtatVisaId
		{
			// The sign-off state is a non-nullable enum, so it always holds an EtatVisa member,
			// even when the date and user fields below are null.
			get { return GetValue(EtatVisaIdProperty); }
			set { SetValue(EtatVisaIdProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> DtPoseVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtPoseVisa
		{
			// Nullable: null means no set date is recorded. It is stored separately from the user,
			// so a date may be present while the user is null, or the other way round.
			get { return GetValue(DtPoseVisaProperty); }
			set { SetValue(DtPoseVisaProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> UtilisateurPoseVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurPoseVisa
		{
			// The user who set the sign-off is a plain string and may be null.
			get { return GetValue(UtilisateurPoseVisaProperty); }
			set { SetValue(UtilisateurPoseVisaProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> DtRetraitVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtRetraitVisa
		{
			// Nullable: null means no withdrawal date is recorded. It is independent of the set
			// date, so both dates can hold values at the same time.
			get { return GetValue(DtRetraitVisaProperty); }
			set { SetValue(DtRetraitVisaProperty, value); }
		}

		/// <summary>
        /// Accessor to the property associated with <c> UtilisateurRetraitVisa</c>
        /// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string UtilisateurRetraitVisa
		{
			// The user who withdrew the sign-off is a plain string and may be null.
			get { return GetValue(UtilisateurRetraitVisaProperty); }
			set { SetValue(UtilisateurRetraitVisaProperty, value); }
		}
		#endregion
    }
}
