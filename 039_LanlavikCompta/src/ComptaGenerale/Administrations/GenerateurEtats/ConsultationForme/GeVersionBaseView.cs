using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme
{
    /// <summary>
    /// GEVersion entity view
    /// </summary>
    /// <typeparam name="T">Entity type.</typeparam>
    public class GeVersionBaseView<T> : EntityViewBase<T>
        where T : GeVersionBase
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, String> NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, String>("NumeroVersion");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, String> LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, String>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateCreation");
 

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateModification");
 

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");

        static GeVersionBaseView()
        {
            GeVersionBaseViewInstance.Validating += GeVersionBaseViewInstance_Validating;
        }

        public GeVersionBaseView()
        {
        }

        private static void GeVersionBaseViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<T, GeVersionBaseView<T>> e)
        {
            if (e.EntityView.Libelle.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.Libelle, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionFormeForm.LibelleManquant");
            }

            if (e.EntityView.NumeroVersion.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.NumeroVersion, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.SaisieVersionFormeForm.NoVersionManquant");
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String NumeroVersion
        {
            get
            {
                return GetValue(NumeroVersionProperty);
            }
            set
            {
                SetValue(NumeroVersionProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get
            {
                return GetValue(DateCreationProperty);
            }
            set
            {
                SetValue(DateCreationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get
            {
                return GetValue(DateModificationProperty);
            }
            set
            {
                SetValue(DateModificationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersion Statut
        {
            get
            {
                return GetValue(StatutProperty);
            }
            set
            {
                SetValue(StatutProperty, value);
            }
        }
    }
}
