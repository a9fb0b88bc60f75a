namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ArbreEtat
{
    using System;
    using System.CodeDom.Compiler;

    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class GeVersionBaseView<T> : EntityViewBase<T>
        where T : GeVersionBase
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, GeVersionBaseView<T>> GeVersionBaseViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> NumeroVersionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateCreationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, DateTime?> DateModificationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion> StatutProperty;

        static GeVersionBaseView()
        {
            GeVersionBaseViewInstance = new EntityInstanceProperty<T, GeVersionBaseView<T>>();
            NumeroVersionProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("NumeroVersion");
            LibelleProperty = new EntityValueProperty<T, GeVersionBaseView<T>, string>("Libelle");
            DateCreationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateCreation");
            DateModificationProperty = new EntityValueProperty<T, GeVersionBaseView<T>, DateTime?>("DateModification");
            StatutProperty = new EntityValueProperty<T, GeVersionBaseView<T>, StatutVersion>("Statut");
        }

        public GeVersionBaseView()
        {
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroVersion
        {
            get { return GetValue<string>(NumeroVersionProperty); }
            set { SetValue<string>(NumeroVersionProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCreation
        {
            get { return GetValue<DateTime?>(DateCreationProperty); }
            set { SetValue<DateTime?>(DateCreationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateModification
        {
            get { return GetValue<DateTime?>(DateModificationProperty); }
            set { SetValue<DateTime?>(DateModificationProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersion Statut
        {
            get { return GetValue<StatutVersion>(StatutProperty); }
            set { SetValue<StatutVersion>(StatutProperty, value); }
        }
    }
}
