using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes;
using Lanlavik.Windows.Data;
using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Listes.Views
{
    public class FormeLookupParamsView : EntityViewBase<FormeLookupParams>
    {
        #region Properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FormeLookupParams, FormeLookupParamsView> FormeLookupParamsViewInstance = new EntityInstanceProperty<FormeLookupParams, FormeLookupParamsView>();
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>> UniquementFormeStructureProperty = new EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>>("UniquementFormeStructure");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>> UniquementFormeNonObsoleteProperty = new EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>>("UniquementFormeNonObsolete");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>> UniquementFormeNonUtilisableAppliProperty = new EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>>("UniquementFormeNonUtilisableAppli");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<Guid>> PerimetreIdProperty = new EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<Guid>>("PerimetreId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<TypeForme>> TypeFormeProperty = new EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<TypeForme>>("TypeForme");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>> EstTypeFormeLectureSeuleProperty = new EntityValueProperty<FormeLookupParams, FormeLookupParamsView, System.Nullable<bool>>("EstTypeFormeLectureSeule");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> UniquementFormeStructure
        {
            get
            {
                return GetValue<System.Nullable<bool>>(UniquementFormeStructureProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(UniquementFormeStructureProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> UniquementFormeNonObsolete
        {
            get
            {
                return GetValue<System.Nullable<bool>>(UniquementFormeNonObsoleteProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(UniquementFormeNonObsoleteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> UniquementFormeNonUtilisableAppli
        {
            get
            {
                return GetValue<System.Nullable<bool>>(UniquementFormeNonUtilisableAppliProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(UniquementFormeNonUtilisableAppliProperty, value);
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Guid> PerimetreId
        {
            get
            {
                return GetValue<System.Nullable<Guid>>(PerimetreIdProperty);
            }
            set
            {
                SetValue<System.Nullable<Guid>>(PerimetreIdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeForme> TypeForme
        {
            get
            {
                return GetValue<System.Nullable<TypeForme>>(TypeFormeProperty);
            }
            set
            {
                SetValue<System.Nullable<TypeForme>>(TypeFormeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTypeFormeLectureSeule
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstTypeFormeLectureSeuleProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstTypeFormeLectureSeuleProperty, value);
            }
        }
        #endregion Properties
    }
}
