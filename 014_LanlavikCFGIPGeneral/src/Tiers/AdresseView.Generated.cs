namespace Lanlavik.CFGIP.General.Tiers {
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    
    
    public class AdresseView : EntityViewBase<Adresse> {
        
        public static readonly ViewValueProperty<Adresse, AdresseView, string> IdCodePostalProperty;
        
        public static readonly ViewValueProperty<Adresse, AdresseView, string> IdVilleProperty;
        
        public static readonly ViewValueProperty<Adresse, AdresseView, string> ComplementIdVilleProperty;
        
        public static readonly ViewValueProperty<Adresse, AdresseView, string> ComplementIdCodePostalProperty;
        
        public static readonly ViewValueProperty<Adresse, AdresseView, string> ProvinceIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Adresse, AdresseView> AdresseViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, System.Guid> IdProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> PaysProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> LibelleAdresseProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> ComplementProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> CodePostalProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> CommuneProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> CodeInseeCommuneProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> DepartementProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> ProvinceProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> BoitePostaleProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> CodePostalBureauDistribProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> CommuneBureauDistribProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Adresse, AdresseView, string> CedexProperty;

        static AdresseView() {
            IdCodePostalProperty = new ViewValueProperty<Adresse, AdresseView, string>("IdCodePostal", string.Empty, ((ViewPropertyOptions)(1)));
            IdVilleProperty = new ViewValueProperty<Adresse, AdresseView, string>("IdVille", string.Empty, ((ViewPropertyOptions)(1)));
            ComplementIdVilleProperty = new ViewValueProperty<Adresse, AdresseView, string>("ComplementIdVille", string.Empty, ((ViewPropertyOptions)(1)));
            ComplementIdCodePostalProperty = new ViewValueProperty<Adresse, AdresseView, string>("ComplementIdCodePostal", string.Empty, ((ViewPropertyOptions)(1)));
            ProvinceIdProperty = new ViewValueProperty<Adresse, AdresseView, string>("ProvinceId", string.Empty, ((ViewPropertyOptions)(1)));
            AdresseViewInstance = new EntityInstanceProperty<Adresse, AdresseView>();
            IdProperty = new EntityValueProperty<Adresse, AdresseView, System.Guid>("Id");
            PaysProperty = new EntityValueProperty<Adresse, AdresseView, string>("Pays");
            LibelleAdresseProperty = new EntityValueProperty<Adresse, AdresseView, string>("LibelleAdresse");
            ComplementProperty = new EntityValueProperty<Adresse, AdresseView, string>("Complement");
            CodePostalProperty = new EntityValueProperty<Adresse, AdresseView, string>("CodePostal");
            CommuneProperty = new EntityValueProperty<Adresse, AdresseView, string>("Commune");
            CodeInseeCommuneProperty = new EntityValueProperty<Adresse, AdresseView, string>("CodeInseeCommune");
            DepartementProperty = new EntityValueProperty<Adresse, AdresseView, string>("Departement");
            ProvinceProperty = new EntityValueProperty<Adresse, AdresseView, string>("Province");
            BoitePostaleProperty = new EntityValueProperty<Adresse, AdresseView, string>("BoitePostale");
            CodePostalBureauDistribProperty = new EntityValueProperty<Adresse, AdresseView, string>("CodePostalBureauDistrib");
            CommuneBureauDistribProperty = new EntityValueProperty<Adresse, AdresseView, string>("CommuneBureauDistrib");
            CedexProperty = new EntityValueProperty<Adresse, AdresseView, string>("Cedex");
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(PaysProperty)).IsNullable = false;
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CodePostalProperty)).MaxLength = 8;
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CodePostalProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CommuneProperty)).MaxLength = 30;
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CommuneProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CodeInseeCommuneProperty)).FilterChar = "0123456789AB";
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CommuneBureauDistribProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CodePostalBureauDistribProperty)).MaxLength = 8;
            ((ValuePropertyDescriptor<Adresse, AdresseView, string>)(CodePostalBureauDistribProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            AdresseViewInstance.SetDefaultValues += AdresseViewInstance_SetDefaultValues;
            AdresseViewInstance.Initialized += AdresseViewInstance_Initialized;
            ((UpdatablePropertyDescriptor<Adresse, AdresseView, string>)(IdCodePostalProperty)).Changed += IdCodePostalProperty_Changed;
            ((UpdatablePropertyDescriptor<Adresse, AdresseView, string>)(DepartementProperty)).Changed += DepartementProperty_Changed;
        }

        private static void IdCodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e) {
            if (string.Equals(e.EntityView.Pays, Lanlavik.Data.EnumHelper.GetDataValue(Lanlavik.Progiciel.Data.PostalAddress.TargetCountries.France), System.StringComparison.OrdinalIgnoreCase)) {
                Lanlavik.Data.BusinessResult tmpResult;
                Lanlavik.Progiciel.Data.PostalAddress.City city = ((Lanlavik.Progiciel.PostalAddress.LocationDataProviderBase)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).GetCity(new Lanlavik.Progiciel.Data.PostalAddress.LocationFilter() { CityId=e.CurrentValue}, out tmpResult);
                if (e.EntityView.CheckBusinessResult(tmpResult)) {
                    e.EntityView.Departement = ((city != null) 
                                    ? city.RegionLevel2Code : string.Empty);
                }
            }
        }

        private static void DepartementProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Adresse, AdresseView, string> e) {
            if (((!Lanlavik.StringHelper.IsNullOrEmpty(e.EntityView.Departement)) 
                        && (!Lanlavik.StringHelper.IsNullOrEmpty(e.EntityView.IdCodePostal)))
                        && System.Linq.Enumerable.All(e.EntityView.Departement, char.IsLetter)) {
                Lanlavik.Data.BusinessResult tmpResult;
                Lanlavik.Progiciel.Data.PostalAddress.City city = ((Lanlavik.Progiciel.PostalAddress.LocationDataProviderBase)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).GetCity(new Lanlavik.Progiciel.Data.PostalAddress.LocationFilter() { CityId=e.EntityView.IdCodePostal}, out tmpResult);
                if (e.EntityView.CheckBusinessResult(tmpResult)) {
                    e.EntityView.Departement = ((city != null) 
                                    ? city.RegionLevel2Code : string.Empty);
                }
            }
        }

        private static void AdresseViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<Adresse, AdresseView> e) {
            e.EntityView.BeginAggregateBusinessResult();
            try {
                Lanlavik.Data.BusinessResult tmpResult;
                e.EntityView.IdCodePostal = ((Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).DonneIdCodePostal(e.EntityView.CodePostal, out tmpResult);
                e.EntityView.CheckBusinessResult(tmpResult);
                e.EntityView.IdVille = ((Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).DonneIdCommune(e.EntityView.Commune, out tmpResult);
                e.EntityView.CheckBusinessResult(tmpResult);
                e.EntityView.ComplementIdCodePostal = ((Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).DonneIdCodePostal(e.EntityView.CodePostalBureauDistrib, out tmpResult);
                e.EntityView.CheckBusinessResult(tmpResult);
                e.EntityView.ComplementIdVille = ((Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).DonneIdCommune(e.EntityView.CommuneBureauDistrib, out tmpResult);
                e.EntityView.CheckBusinessResult(tmpResult);
                e.EntityView.ProvinceId = ((Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider)(e.EntityView.Module.InstanceFor(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription))).DonneIdProvince(e.EntityView.Departement, out tmpResult);
                e.EntityView.CheckBusinessResult(tmpResult);
            } finally {
                e.EntityView.EndAggregateBusinessResult();
            }
        }

        private static void AdresseViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Adresse, AdresseView> e) {
            e.NewEntity.Id = System.Guid.NewGuid();
            if ((e.NewEntity.Pays == null)) {
                if ((!string.IsNullOrEmpty(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.Country))) {
                    e.NewEntity.Pays = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.InstalledLicence.Country;
                    return;
                }
                e.NewEntity.Pays = Lanlavik.Progiciel.Data.PostalAddress.TargetCountries.France.ToString();
            }
        }

        public string IdCodePostal {
            get {
                return base.GetValue(IdCodePostalProperty);
            }
            set {
                base.SetValue(IdCodePostalProperty, value);
            }
        }
        
        public string IdVille {
            get {
                return base.GetValue(IdVilleProperty);
            }
            set {
                base.SetValue(IdVilleProperty, value);
            }
        }
        
        public string ComplementIdVille {
            get {
                return base.GetValue(ComplementIdVilleProperty);
            }
            set {
                base.SetValue(ComplementIdVilleProperty, value);
            }
        }
        
        public string ComplementIdCodePostal {
            get {
                return base.GetValue(ComplementIdCodePostalProperty);
            }
            set {
                base.SetValue(ComplementIdCodePostalProperty, value);
            }
        }
        
        public string ProvinceId {
            get {
                return base.GetValue(ProvinceIdProperty);
            }
            set {
                base.SetValue(ProvinceIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Guid Id {
            get {
                return base.GetValue(IdProperty);
            }
            set {
                base.SetValue(IdProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Pays {
            get {
                return base.GetValue(PaysProperty);
            }
            set {
                base.SetValue(PaysProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string LibelleAdresse {
            get {
                return base.GetValue(LibelleAdresseProperty);
            }
            set {
                base.SetValue(LibelleAdresseProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Complement {
            get {
                return base.GetValue(ComplementProperty);
            }
            set {
                base.SetValue(ComplementProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodePostal {
            get {
                return base.GetValue(CodePostalProperty);
            }
            set {
                base.SetValue(CodePostalProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Commune {
            get {
                return base.GetValue(CommuneProperty);
            }
            set {
                base.SetValue(CommuneProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeInseeCommune {
            get {
                return base.GetValue(CodeInseeCommuneProperty);
            }
            set {
                base.SetValue(CodeInseeCommuneProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Departement {
            get {
                return base.GetValue(DepartementProperty);
            }
            set {
                base.SetValue(DepartementProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Province {
            get {
                return base.GetValue(ProvinceProperty);
            }
            set {
                base.SetValue(ProvinceProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string BoitePostale {
            get {
                return base.GetValue(BoitePostaleProperty);
            }
            set {
                base.SetValue(BoitePostaleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodePostalBureauDistrib {
            get {
                return base.GetValue(CodePostalBureauDistribProperty);
            }
            set {
                base.SetValue(CodePostalBureauDistribProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CommuneBureauDistrib {
            get {
                return base.GetValue(CommuneBureauDistribProperty);
            }
            set {
                base.SetValue(CommuneBureauDistribProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Cedex {
            get {
                return base.GetValue(CedexProperty);
            }
            set {
                base.SetValue(CedexProperty, value);
            }
        }
    }
}
