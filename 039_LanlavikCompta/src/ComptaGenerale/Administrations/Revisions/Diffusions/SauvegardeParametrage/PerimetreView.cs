using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage
{
    public class PerimetreView : EntityViewBase<Perimetre>
    {
        #region --[PerimetreViewInstance]------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant
        /// l'<see cref="IInputPropertyDescriptor{TDataObject}" /> de l'instance <see cref="IDataObject" />
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// Attention ! Cette propriété ne peut pas être utilisée comme propriéte de binding
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Perimetre, PerimetreView> PerimetreViewInstance;

        #endregion 

        #region --[Id Property]-------------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="Perimetre.Id"/> du <see cref="Perimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, System.Guid> IdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="IdProperty" /> du <see cref="Perimetre"/>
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
        /// la valeur de la propriété <see cref="Perimetre.DomaineId"/> du <see cref="Perimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, System.Nullable<int>> DomaineIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DomaineIdProperty" /> du <see cref="Perimetre"/>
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
        /// la valeur de la propriété <see cref="Perimetre.DossierId"/> du <see cref="Perimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, System.Nullable<System.Guid>> DossierIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="DossierIdProperty" /> du <see cref="Perimetre"/>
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
        /// la valeur de la propriété <see cref="Perimetre.Libelle"/> du <see cref="Perimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, string> LibelleProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="LibelleProperty" /> du <see cref="Perimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        #endregion 

        #region --[TypePerimetreId Property]------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="Perimetre.TypePerimetreId"/> du <see cref="Perimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, TypePerimetre> TypePerimetreIdProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="TypePerimetreIdProperty" /> du <see cref="Perimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePerimetre TypePerimetreId
        {
            get { return GetValue(TypePerimetreIdProperty); }
            set { SetValue(TypePerimetreIdProperty, value); }
        }

        #endregion 

        #region --[Suffixe Property]--------------------------------------------------------

        /// <summary>
        /// Identifie la propriété <see cref="IAutoInstanceValueProperty{TDataObject, TView}.GetValue"/> représentant 
        /// la valeur de la propriété <see cref="Perimetre.Suffixe"/> du <see cref="Perimetre"/> associé
        /// à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Perimetre, PerimetreView, string> SuffixeProperty;

        /// <summary>
        /// Obtient ou définit la valeur de la propriété <see cref="SuffixeProperty" /> du <see cref="Perimetre"/>
        /// associé à l'instance <see cref="EntityViewBase{TDataObject}" /> actuelle.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Suffixe
        {
            get { return GetValue(SuffixeProperty); }
            set { SetValue(SuffixeProperty, value); }
        }

        #endregion 


        static PerimetreView()
        {
            PerimetreViewInstance = new EntityInstanceProperty<Perimetre, PerimetreView>();
            IdProperty = new EntityValueProperty<Perimetre, PerimetreView, System.Guid>("Id");
            DomaineIdProperty = new EntityValueProperty<Perimetre, PerimetreView, System.Nullable<int>>("DomaineId");
            DossierIdProperty = new EntityValueProperty<Perimetre, PerimetreView, System.Nullable<System.Guid>>("DossierId");
            LibelleProperty = new EntityValueProperty<Perimetre, PerimetreView, string>("Libelle");
            TypePerimetreIdProperty = new EntityValueProperty<Perimetre, PerimetreView, TypePerimetre>("TypePerimetreId");
            SuffixeProperty = new EntityValueProperty<Perimetre, PerimetreView, string>("Suffixe");
        }
    }
}
