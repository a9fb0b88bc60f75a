namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise {
    using System;
    using System.CodeDom.Compiler;
    using System.Data;
    using System.Windows.Forms;
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.Windows.Configuration;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
    
    
    /// <summary>
    /// Vue d'entité représentant l'UI.Adresse.
    /// </summary>
    public class ParticipationAdresseUIView : EntityViewBase<ParticipationAdresseUI> {
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.IdCodePostalProperty.
        /// </summary>
        public static readonly ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> IdCodePostalProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.IdVilleProperty.
        /// </summary>
        public static readonly ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> IdVilleProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementIdVilleProperty.
        /// </summary>
        public static readonly ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementIdVilleProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementIdCodePostalProperty.
        /// </summary>
        public static readonly ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementIdCodePostalProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ProvinceIdProperty.
        /// </summary>
        public static readonly ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ProvinceIdProperty;
        
        /// <summary>
        /// Id du descripteur d'instance d'entité ParticipationAdresseUIView.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParticipationAdresseUI, ParticipationAdresseUIView> ParticipationAdresseUIViewInstance;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.IdProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, global::System.Guid> IdProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.AdresseSiegeSocialIdProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, global::System.Guid> AdresseSiegeSocialIdProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.RueProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> RueProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.VilleProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> VilleProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.CodePostalProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> CodePostalProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.DepartementProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> DepartementProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.PaysCodeIsoProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> PaysCodeIsoProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementCedexProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementCedexProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementBoitePostaleProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementBoitePostaleProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementVilleProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementVilleProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ComplementCodePostalProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ComplementCodePostalProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.CodeInseeProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> CodeInseeProperty;
        
        /// <summary>
        /// Id du descripteur de valeur d'entité ParticipationAdresseUIView.ProvinceProperty.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string> ProvinceProperty;
        
        /// <summary>
        ///    Initialise des variables statiques.
        /// </summary>
        static ParticipationAdresseUIView() {
            IdCodePostalProperty = new ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("IdCodePostal", string.Empty, ViewPropertyOptions.None);
            IdVilleProperty = new ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("IdVille", string.Empty, ViewPropertyOptions.None);
            ComplementIdVilleProperty = new ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ComplementIdVille", string.Empty, ViewPropertyOptions.None);
            ComplementIdCodePostalProperty = new ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ComplementIdCodePostal", string.Empty, ViewPropertyOptions.None);
            ProvinceIdProperty = new ViewValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ProvinceId", string.Empty, ViewPropertyOptions.None);
            ParticipationAdresseUIViewInstance = new EntityInstanceProperty<ParticipationAdresseUI, ParticipationAdresseUIView>();
            IdProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, global::System.Guid>("Id");
            AdresseSiegeSocialIdProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, global::System.Guid>("AdresseSiegeSocialId");
            RueProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("Rue");
            ComplementProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("Complement");
            VilleProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("Ville");
            CodePostalProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("CodePostal");
            DepartementProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("Departement");
            PaysCodeIsoProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("PaysCodeIso");
            ComplementCedexProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ComplementCedex");
            ComplementBoitePostaleProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ComplementBoitePostale");
            ComplementVilleProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ComplementVille");
            ComplementCodePostalProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("ComplementCodePostal");
            CodeInseeProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("CodeInsee");
            ProvinceProperty = new EntityValueProperty<ParticipationAdresseUI, ParticipationAdresseUIView, string>("Province");
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(PaysCodeIsoProperty)).IsNullable = false;
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(CodePostalProperty)).MaxLength = 8;
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(CodePostalProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(VilleProperty)).MaxLength = 30;
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(VilleProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(CodeInseeProperty)).FilterChar = "0123456789AB";
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(ComplementVilleProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(ComplementCodePostalProperty)).MaxLength = 8;
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(ComplementCodePostalProperty)).FilterChar = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ_+-";
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(RueProperty)).MaxLength = 75;
            ((ValuePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(ComplementProperty)).MaxLength = 75;
            ParticipationAdresseUIViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<ParticipationAdresseUI, ParticipationAdresseUIView>>(ParticipationAdresseUIViewInstance_Initialized);
            ParticipationAdresseUIViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParticipationAdresseUI, ParticipationAdresseUIView>>(AdresseViewInstance_SetDefaultValues);
            ((UpdatablePropertyDescriptor<ParticipationAdresseUI, ParticipationAdresseUIView, string>)(IdCodePostalProperty)).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<ParticipationAdresseUI, ParticipationAdresseUIView, string>>(IdCodePostalProperty_Changed);
        }
        
        private static void ParticipationAdresseUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParticipationAdresseUI, ParticipationAdresseUIView> e) {
            e.EntityView.BeginAggregateBusinessResult();
            try {
                global::Lanlavik.Data.BusinessResult businessResult;
                e.EntityView.IdCodePostal = e.EntityView.Module.InstanceFor<global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).DonneIdCodePostal(e.EntityView.CodePostal, out businessResult);
                e.EntityView.CheckBusinessResult(businessResult);
                e.EntityView.IdVille = e.EntityView.Module.InstanceFor<global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(e.EntityView.Ville, out businessResult);
                e.EntityView.CheckBusinessResult(businessResult);
                e.EntityView.ComplementIdCodePostal = e.EntityView.Module.InstanceFor<global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).DonneIdCodePostal(e.EntityView.ComplementCodePostal, out businessResult);
                e.EntityView.CheckBusinessResult(businessResult);
                e.EntityView.ComplementIdVille = e.EntityView.Module.InstanceFor<global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).DonneIdCommune(e.EntityView.ComplementVille, out businessResult);
                e.EntityView.CheckBusinessResult(businessResult);
                e.EntityView.ProvinceId = e.EntityView.Module.InstanceFor<global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).DonneIdProvince(e.EntityView.Departement, out businessResult);
                e.EntityView.CheckBusinessResult(businessResult);
            } finally {
                e.EntityView.EndAggregateBusinessResult();
            }
        }
        
        private static void IdCodePostalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParticipationAdresseUI, ParticipationAdresseUIView, string> e) {
            if (string.Equals(e.EntityView.PaysCodeIso, global::Lanlavik.Data.EnumHelper.GetDataValue<global::Lanlavik.Progiciel.Data.PostalAddress.TargetCountries>(global::Lanlavik.Progiciel.Data.PostalAddress.TargetCountries.France), StringComparison.OrdinalIgnoreCase)) {
                global::Lanlavik.Data.BusinessResult businessResult;
                global::Lanlavik.Progiciel.Data.PostalAddress.City communeRecherchee = e.EntityView.Module.InstanceFor<global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider>(global::Lanlavik.CFGIP.General.Parametres.Tiers.CFGIPAdresseDataProvider.AppDescription).GetCity(new global::Lanlavik.Progiciel.Data.PostalAddress.LocationFilter {
                            CityId = e.CurrentValue,}, out businessResult);
                if (e.EntityView.CheckBusinessResult(businessResult)) {
                    e.EntityView.Departement = (communeRecherchee != null ? communeRecherchee.RegionLevel2Code : string.Empty);
                }
            }
        }
        
        private static void AdresseViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParticipationAdresseUI, ParticipationAdresseUIView> e) {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.AdresseSiegeSocialId = Guid.NewGuid();
            MasterInformations master = global::Lanlavik.Progiciel.Windows.Application.Current.MasterInformations;
            if ((master != null) && (master.CountryCode != null)) {
                Lanlavik.Progiciel.Data.PostalAddress.TargetCountries country = Lanlavik.Compta.ComptaGenerale.Administrations.Licence.LicenceRules.DonneTargetCountriesDeLicence(master.CountryCode);
                e.NewEntity.PaysCodeIso = country.ToString();
            } else {
                e.NewEntity.PaysCodeIso = Lanlavik.Data.EnumHelper.GetDataValue(Lanlavik.Progiciel.Data.PostalAddress.TargetCountries.France);
            }
        }
        
        /// <summary>
        /// Id code postal
        /// </summary>
        public string IdCodePostal {
            get {
                return this.GetValue<string>(IdCodePostalProperty);
            }
            set {
                this.SetValue<string>(IdCodePostalProperty, value);
            }
        }
        
        /// <summary>
        /// Id Ville
        /// </summary>
        public string IdVille {
            get {
                return this.GetValue<string>(IdVilleProperty);
            }
            set {
                this.SetValue<string>(IdVilleProperty, value);
            }
        }
        
        /// <summary>
        /// Id Ville complement
        /// </summary>
        public string ComplementIdVille {
            get {
                return this.GetValue<string>(ComplementIdVilleProperty);
            }
            set {
                this.SetValue<string>(ComplementIdVilleProperty, value);
            }
        }
        
        /// <summary>
        /// Id complement code postal
        /// </summary>
        public string ComplementIdCodePostal {
            get {
                return this.GetValue<string>(ComplementIdCodePostalProperty);
            }
            set {
                this.SetValue<string>(ComplementIdCodePostalProperty, value);
            }
        }
        
        /// <summary>
        /// ID Province
        /// </summary>
        public string ProvinceId {
            get {
                return this.GetValue<string>(ProvinceIdProperty);
            }
            set {
                this.SetValue<string>(ProvinceIdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit Id.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id {
            get {
                return this.GetValue<global::System.Guid>(IdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(IdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit AdresseSiegeSocialId.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid AdresseSiegeSocialId {
            get {
                return this.GetValue<global::System.Guid>(AdresseSiegeSocialIdProperty);
            }
            set {
                this.SetValue<global::System.Guid>(AdresseSiegeSocialIdProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit Rue.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Rue {
            get {
                return this.GetValue<string>(RueProperty);
            }
            set {
                this.SetValue<string>(RueProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit Complement.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Complement {
            get {
                return this.GetValue<string>(ComplementProperty);
            }
            set {
                this.SetValue<string>(ComplementProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit Ville.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Ville {
            get {
                return this.GetValue<string>(VilleProperty);
            }
            set {
                this.SetValue<string>(VilleProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit CodePostal.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostal {
            get {
                return this.GetValue<string>(CodePostalProperty);
            }
            set {
                this.SetValue<string>(CodePostalProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit Departement.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Departement {
            get {
                return this.GetValue<string>(DepartementProperty);
            }
            set {
                this.SetValue<string>(DepartementProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit PaysCodeIso.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string PaysCodeIso {
            get {
                return this.GetValue<string>(PaysCodeIsoProperty);
            }
            set {
                this.SetValue<string>(PaysCodeIsoProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit ComplementCedex.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementCedex {
            get {
                return this.GetValue<string>(ComplementCedexProperty);
            }
            set {
                this.SetValue<string>(ComplementCedexProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit ComplementBoitePostale.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementBoitePostale {
            get {
                return this.GetValue<string>(ComplementBoitePostaleProperty);
            }
            set {
                this.SetValue<string>(ComplementBoitePostaleProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit ComplementVille.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementVille {
            get {
                return this.GetValue<string>(ComplementVilleProperty);
            }
            set {
                this.SetValue<string>(ComplementVilleProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit ComplementCodePostal.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ComplementCodePostal {
            get {
                return this.GetValue<string>(ComplementCodePostalProperty);
            }
            set {
                this.SetValue<string>(ComplementCodePostalProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit CodeInsee.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInsee {
            get {
                return this.GetValue<string>(CodeInseeProperty);
            }
            set {
                this.SetValue<string>(CodeInseeProperty, value);
            }
        }
        
        /// <summary>
        /// Obtient ou définit Province.
        /// </summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Province {
            get {
                return this.GetValue<string>(ProvinceProperty);
            }
            set {
                this.SetValue<string>(ProvinceProperty, value);
            }
        }
    }
}
