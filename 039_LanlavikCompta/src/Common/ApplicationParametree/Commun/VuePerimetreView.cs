#region Usings directives

using System;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


using System.CodeDom.Compiler;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;

#endregion // Usings directives

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Vue de l'entité VuePerimetre.
    /// </summary>
    public class VuePerimetreView : EntityViewBase<VuePerimetre>
    {
        #region EntityViewInstance

        /// <summary>
        /// TypeViewEntity's Property que renvoie le VuePerimetreView.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VuePerimetre, VuePerimetreView> VuePerimetreViewInstance = new EntityInstanceProperty<VuePerimetre, VuePerimetreView>();

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "Id" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, System.Guid> IdProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, System.Guid>("Id");

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "TypePerimetre" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPerimetre> TypePerimetreProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPerimetre>("TypePerimetre");

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "Libelle" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, System.String> LibelleProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, System.String>("Libelle");

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "Suffixe" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, System.String> SuffixeProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, System.String>("Suffixe");

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "DossierId" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, System.Guid?> DossierIdProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, System.Guid?>("DossierId");

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "DomaineId" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, System.Int32?> DomaineIdProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, System.Int32?>("DomaineId");

        /// <summary>
        /// Gets the PropertyDescriptor for VuePerimetreView's "Name" property.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VuePerimetre, VuePerimetreView, System.String> NameProperty = new EntityValueProperty<VuePerimetre, VuePerimetreView, System.String>("Name");

        #endregion // EntityViewInstance


        #region Public Properties

        /// <summary>
        /// Gets or sets the Id value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// System.Guid
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the TypePerimetre value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPerimetre
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumPerimetre TypePerimetre
        {
            get { return GetValue(TypePerimetreProperty); }
            set { SetValue(TypePerimetreProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Libelle value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// System.String
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Suffixe value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// System.String
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Suffixe
        {
            get { return GetValue(SuffixeProperty); }
            set { SetValue(SuffixeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DossierId value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// System.Guid?
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid? DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the DomaineId value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// System.Int32?
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int32? DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Name value of the VuePerimetreView.
        /// </summary>
        /// <value>
        /// System.String
        /// </value>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.String Name
        {
            get { return GetValue(NameProperty); }
            set { SetValue(NameProperty, value); }
        }

        #endregion // Public Properties

    }
}
