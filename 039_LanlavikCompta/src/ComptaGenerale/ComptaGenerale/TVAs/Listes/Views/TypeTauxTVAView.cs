namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class TypeTauxTVAView : EntityViewBase<TypeTauxTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView> TypeTauxTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> CodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?> DateDebutValiditeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?> DateFinValiditeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, bool?> EstEnvoyeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> LibelleProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string> TerritoireTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<TypeTauxTVA, TypeTauxTVAView, ValeurTauxTVA, ValeurTauxTVAView> ListeValeurTauxTVAProperty;

        static TypeTauxTVAView()
        {
            TypeTauxTVAViewInstance = new EntityInstanceProperty<TypeTauxTVA, TypeTauxTVAView>();
            CodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Code");
            DateDebutValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?>("DateDebutValidite");
            DateFinValiditeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, DateTime?>("DateFinValidite");
            EstEnvoyeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, bool?>("EstEnvoye");
            LibelleProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("Libelle");
            TerritoireTVACodeProperty = new EntityValueProperty<TypeTauxTVA, TypeTauxTVAView, string>("TerritoireTVACode");
            ListeValeurTauxTVAProperty = new EntityListProperty<TypeTauxTVA, TypeTauxTVAView, ValeurTauxTVA, ValeurTauxTVAView>("ListeValeurTauxTVA");
            TypeTauxTVAViewInstance.SetDefaultValues += TypeTauxTVAViewInstance_SetDefaultValues;
        }

        public TypeTauxTVAView()
        {
        }

        private static void TypeTauxTVAViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<TypeTauxTVA, TypeTauxTVAView> e)
        {
            if (e.NewEntity.ListeValeurTauxTVA == null)
            {
                e.NewEntity.ListeValeurTauxTVA = new List<ValeurTauxTVA>();
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return base.GetValue<string>(CodeProperty); }
            set { base.SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateDebutValidite
        {
            get { return base.GetValue<DateTime?>(DateDebutValiditeProperty); }
            set { base.SetValue<DateTime?>(DateDebutValiditeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateFinValidite
        {
            get { return base.GetValue<DateTime?>(DateFinValiditeProperty); }
            set { base.SetValue<DateTime?>(DateFinValiditeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoye
        {
            get { return base.GetValue<bool?>(EstEnvoyeProperty); }
            set { base.SetValue<bool?>(EstEnvoyeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return base.GetValue<string>(LibelleProperty); }
            set { base.SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TerritoireTVACode
        {
            get { return base.GetValue<string>(TerritoireTVACodeProperty); }
            set { base.SetValue<string>(TerritoireTVACodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ValeurTauxTVAView> ListeValeurTauxTVA
        {
            get { return base.GetValue<ListView<ValeurTauxTVAView>>(ListeValeurTauxTVAProperty); }
        }
    }
}
