using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Configuration;
using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class AssocieAdresseUIView : EntityViewBase<AssocieAdresseUI>
    {

        #region " Properties "

        public static readonly ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> IdCodePostalProperty = new ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("IdCodePostal", String.Empty, ViewPropertyOptions.None);
        public string IdCodePostal
        {
            get { return GetValue<string>(IdCodePostalProperty); }
            set { SetValue(IdCodePostalProperty, value); }
        }

        public static readonly ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> IdVilleProperty = new ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("IdVille", String.Empty, ViewPropertyOptions.None);
        public string IdVille
        {
            get { return GetValue<string>(IdVilleProperty); }
            set { SetValue(IdVilleProperty, value); }
        }

        public static readonly ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementIdVilleProperty = new ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ComplementIdVille", String.Empty, ViewPropertyOptions.None);
        public string ComplementIdVille
        {
            get { return GetValue<string>(ComplementIdVilleProperty); }
            set { SetValue(ComplementIdVilleProperty, value); }
        }

        public static readonly ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementIdCodePostalProperty = new ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ComplementIdCodePostal", String.Empty, ViewPropertyOptions.None);
        public string ComplementIdCodePostal
        {
            get { return GetValue<string>(ComplementIdCodePostalProperty); }
            set { SetValue(ComplementIdCodePostalProperty, value); }
        }

        public static readonly ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ProvinceIdProperty = new ViewValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ProvinceId", String.Empty, ViewPropertyOptions.None);
        public string ProvinceId
        {
            get { return GetValue<string>(ProvinceIdProperty); }
            set { SetValue(ProvinceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AssocieAdresseUI, AssocieAdresseUIView> AssocieAdresseUIViewInstance = new EntityInstanceProperty<AssocieAdresseUI, AssocieAdresseUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, Guid> IdProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, Guid>("Id");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, Guid> AdresseSiegeSocialIdProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, Guid>("AdresseSiegeSocialId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AdresseSiegeSocialId
        {
            get { return GetValue<Guid>(AdresseSiegeSocialIdProperty); }
            set { SetValue(AdresseSiegeSocialIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> RueProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("Rue");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Rue
        {
            get { return GetValue<string>(RueProperty); }
            set { SetValue(RueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("Complement");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Complement
        {
            get { return GetValue<string>(ComplementProperty); }
            set { SetValue(ComplementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> VilleProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("Ville");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Ville
        {
            get { return GetValue<string>(VilleProperty); }
            set { SetValue(VilleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> CodePostalProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("CodePostal");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostal
        {
            get { return GetValue<string>(CodePostalProperty); }
            set { SetValue(CodePostalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> DepartementProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("Departement");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Departement
        {
            get { return GetValue<string>(DepartementProperty); }
            set { SetValue(DepartementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> PaysCodeIsoProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("PaysCodeIso");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PaysCodeIso
        {
            get { return GetValue<string>(PaysCodeIsoProperty); }
            set { SetValue(PaysCodeIsoProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementCedexProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ComplementCedex");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementCedex
        {
            get { return GetValue<string>(ComplementCedexProperty); }
            set { SetValue(ComplementCedexProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementBoitePostaleProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ComplementBoitePostale");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementBoitePostale
        {
            get { return GetValue<string>(ComplementBoitePostaleProperty); }
            set { SetValue(ComplementBoitePostaleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementVilleProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ComplementVille");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementVille
        {
            get { return GetValue<string>(ComplementVilleProperty); }
            set { SetValue(ComplementVilleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ComplementCodePostalProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("ComplementCodePostal");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementCodePostal
        {
            get { return GetValue<string>(ComplementCodePostalProperty); }
            set { SetValue(ComplementCodePostalProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> CodeInseeProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("CodeInsee");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInsee
        {
            get { return GetValue<string>(CodeInseeProperty); }
            set { SetValue(CodeInseeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string> ProvinceProperty = new EntityValueProperty<AssocieAdresseUI, AssocieAdresseUIView, string>("Province");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Province
        {
            get { return GetValue<string>(ProvinceProperty); }
            set { SetValue(ProvinceProperty, value); }
        }

        #endregion " Properties "


        #region " Initialisation "

        static AssocieAdresseUIView()
        {
            PaysCodeIsoProperty.IsNullable = false;
            CodePostalProperty.MaxLength = 8;
            CodePostalProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            VilleProperty.MaxLength = 30;
            VilleProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            CodeInseeProperty.FilterChar = "0123456789AB";
            ComplementVilleProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ComplementCodePostalProperty.MaxLength = 8;
            ComplementCodePostalProperty.FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            RueProperty.MaxLength = 75;
            ComplementProperty.MaxLength = 75;

            AssocieAdresseUIViewInstance.SetDefaultValues += AdresseViewInstance_SetDefaultValues;
            AssocieAdresseUIViewInstance.Initialized += AssocieAdresseUIViewInstance_Initialized;
            IdCodePostalProperty.Changed += IdCodePostalProperty_Changed;
        }

        #region " Evenements "

        private static void IdCodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieAdresseUI, AssocieAdresseUIView, string> e)
        {
            if (String.Equals(e.EntityView.PaysCodeIso, TargetCountries.France.GetDataValue(), StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult result;
                var city = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).GetCity(new LocationFilter() { CityId = e.CurrentValue }, out result);
                if (e.EntityView.CheckBusinessResult(result))
                {
                    e.EntityView.Departement = city != null ? city.RegionLevel2Code : String.Empty;
                }
            }
        }
        
        
        private static void AssocieAdresseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<AssocieAdresseUI, AssocieAdresseUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
                return;

            e.EntityView.BeginAggregateBusinessResult();
            try
            {
                BusinessResult result;
                e.EntityView.IdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCodePostal(e.EntityView.CodePostal, out result);
                e.EntityView.CheckBusinessResult(result);

                e.EntityView.IdVille = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(e.EntityView.Ville, out result);
                e.EntityView.CheckBusinessResult(result);

                e.EntityView.ComplementIdCodePostal = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCodePostal(e.EntityView.ComplementCodePostal, out result);
                e.EntityView.CheckBusinessResult(result);

                e.EntityView.ComplementIdVille = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(e.EntityView.ComplementVille, out result);
                e.EntityView.CheckBusinessResult(result);

                e.EntityView.ProvinceId = e.EntityView.Module.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription).DonneIdProvince(e.EntityView.Departement, out result);
                e.EntityView.CheckBusinessResult(result);
            }
            finally
            {
                e.EntityView.EndAggregateBusinessResult();
            }
        }

        private static void AdresseViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<AssocieAdresseUI, AssocieAdresseUIView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            var infosSociete = Application.Current.MasterInformations;
            if (infosSociete?.CountryCode != null)
            {
                var pacysIso = LicenceRules.DonneTargetCountriesDeLicence(infosSociete.CountryCode);
                e.NewEntity.PaysCodeIso = pacysIso.ToString();
            }
            else
            {
                e.NewEntity.PaysCodeIso = TargetCountries.France.GetDataValue();
            }
        }


        #endregion " Evenements "
        #endregion
    }
}
