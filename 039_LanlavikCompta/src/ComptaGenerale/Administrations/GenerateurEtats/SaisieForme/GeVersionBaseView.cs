using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.SaisieForme
{
    public partial class GeVersionBaseView<T> : EntityViewBase<T> where T : GeVersionBase
    {
        #region GeVersionBaseViewInstance
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance;
        #endregion
        #region NumeroVersion
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroVersion
        {
            get { return GetValue(NumeroVersionProperty); }
            set { SetValue(NumeroVersionProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> NumeroVersionProperty;
        #endregion
        #region Libelle
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> LibelleProperty;
        #endregion
        #region DateCreation
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get { return GetValue(DateCreationProperty); }
            set { SetValue(DateCreationProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateCreationProperty;
        #endregion
        #region DateModification
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return GetValue(DateModificationProperty); }
            set { SetValue(DateModificationProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateModificationProperty;
        #endregion
        #region Statut
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersion Statut
        {
            get { return GetValue(StatutProperty); }
            set { SetValue(StatutProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty;
        #endregion

        static GeVersionBaseView()
        {
            GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();
            NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("NumeroVersion");
            LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("Libelle");
            DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateCreation");
            DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateModification");
            StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");

            NumeroVersionProperty.MaxLength = 10;
            LibelleProperty.MaxLength = 80;
        }

        public GeVersionBaseView()
            : base()
        {
        }
    }
}
