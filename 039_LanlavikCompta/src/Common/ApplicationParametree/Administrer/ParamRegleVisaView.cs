#pragma warning disable CS1591 // Missing XML doc comment
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Runtime;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Compta.Common.ApplicationParametree;
	using System.CodeDom.Compiler;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;

	/// <summary>
	/// Class which represents the <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleVisa"/> modeling entity view.
	/// </summary>
    public class ParamRegleVisaView : EntityViewBase<ParamRegleVisa>
    {
        #region Code généré

        #region Instance

        /// <summary>
        /// Description of the ParamRegleVisaViewInstance property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamRegleVisa, ParamRegleVisaView> ParamRegleVisaViewInstance = new EntityInstanceProperty<ParamRegleVisa, ParamRegleVisaView>();
        static ParamRegleVisaView() {
			ParamRegleVisaViewInstance.SetDefaultValues += (sender, e) => {
                e.NewEntity.Id = System.Guid.NewGuid();
                e.NewEntity.DonneeFormule = new Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule();
                e.NewEntity.EstVisaManuel = true;
                };
        }
        #endregion Instance

        /// <summary>
        /// Description of the Id property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleVisa, ParamRegleVisaView, System.Guid> IdProperty = new EntityValueProperty<ParamRegleVisa, ParamRegleVisaView, System.Guid>("Id");

        /// <summary>
        /// Description of the DonneeFormule property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamRegleVisa, ParamRegleVisaView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> DonneeFormuleProperty = new EntityReferenceProperty<ParamRegleVisa, ParamRegleVisaView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("DonneeFormule");

        /// <summary>
        /// Description of the EstVisaManuel property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleVisa, ParamRegleVisaView, System.Nullable<bool>> EstVisaManuelProperty = new EntityValueProperty<ParamRegleVisa, ParamRegleVisaView, System.Nullable<bool>>("EstVisaManuel");

        /// <summary>Initializes a new instance of <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleVisaView"/> class. This constructor is intended for internal use only.</summary>
        /// <remarks>Unavailing. </remarks>
        public ParamRegleVisaView() {
        }

        /// <summary>
        /// Gets or sets the id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get { return base.GetValue(IdProperty); }
            set { base.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets the donnee formule
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView DonneeFormule {
            get { return base.GetValue(DonneeFormuleProperty); }
        }

        /// <summary>
        /// Gets or sets the est visa manuel
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstVisaManuel {
            get { return base.GetValue(EstVisaManuelProperty); }
            set { base.SetValue(EstVisaManuelProperty, value); }
        }

        #endregion Code généré
    }
}
#pragma warning restore CS1591 // Missing XML doc comment
