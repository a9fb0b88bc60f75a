using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage
{
    public class DiffusionPerimetreView : EntityViewBase<DiffusionPerimetre>
    {
        #region --[DiffusionPerimetreViewInstance]------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant
        /// l'<see cref="IInputPropertyDescriptor{TDataObject}" /> de l'instance <see cref="IDataObject" />
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// Attention ! Cette propriété ne peut pas être utilisée comme propriéte de binding
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DiffusionPerimetre, DiffusionPerimetreView> DiffusionPerimetreViewInstance;

        #endregion 

        #region --[Id Property]-------------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DiffusionPerimetre.Id"/> du <see cref="DiffusionPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Guid> IdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="IdProperty" /> du <see cref="DiffusionPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        #endregion 

        #region --[DomaineId Property]-------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DiffusionPerimetre.DomaineId"/> du <see cref="DiffusionPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<int>> DomaineIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DomaineIdProperty" /> du <see cref="DiffusionPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get { return GetValue(DomaineIdProperty); }
            set { SetValue(DomaineIdProperty, value); }
        }

        #endregion 

        #region --[DossierId Property]------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DiffusionPerimetre.DossierId"/> du <see cref="DiffusionPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<System.Guid>> DossierIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DossierIdProperty" /> du <see cref="DiffusionPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        #endregion 

        #region --[Libelle Property]--------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DiffusionPerimetre.Libelle"/> du <see cref="DiffusionPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string> LibelleProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="LibelleProperty" /> du <see cref="DiffusionPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        #endregion 

        #region --[Suffixe Property]--------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DiffusionPerimetre.Suffixe"/> du <see cref="DiffusionPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string> SuffixeProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="SuffixeProperty" /> du <see cref="DiffusionPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Suffixe
        {
            get { return GetValue(SuffixeProperty); }
            set { SetValue(SuffixeProperty, value); }
        }

        #endregion 

        #region --[TypePerimetre Property]---------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="DiffusionPerimetre.TypePerimetre"/> du <see cref="DiffusionPerimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, TypePerimetre> TypePerimetreProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="TypePerimetreProperty" /> du <see cref="DiffusionPerimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePerimetre TypePerimetre
        {
            get { return GetValue(TypePerimetreProperty); }
            set { SetValue(TypePerimetreProperty, value); }
        }

        #endregion 


        static DiffusionPerimetreView()
        {
            DiffusionPerimetreViewInstance = new EntityInstanceProperty<DiffusionPerimetre, DiffusionPerimetreView>();
            IdProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Guid>("Id");
            DomaineIdProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<int>>("DomaineId");
            DossierIdProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, System.Nullable<System.Guid>>("DossierId");
            LibelleProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string>("Libelle");
            SuffixeProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, string>("Suffixe");
            TypePerimetreProperty = new EntityValueProperty<DiffusionPerimetre, DiffusionPerimetreView, TypePerimetre>("TypePerimetre");
        }
    }
}
