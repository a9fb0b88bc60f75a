using System;
using System.Xml.Serialization;
using System.Windows;
using Lanlavik.CFGIP.General.Tiers;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.CodeDom.Compiler;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    public class AdresseView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.Adresse> {

        #region Properties

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Adresse,AdresseView> AdresseViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Adresse,AdresseView>();

        #region Id

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, System.Guid> IdProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set {
                this.SetValue(IdProperty,value);
            }
        }

        #endregion Id
        #region Pays

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> PaysProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("Pays");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Pays {
            get {
                return this.GetValue<string>(PaysProperty);
            }
            set {
                this.SetValue(PaysProperty,value);
            }
        }

        #endregion Pays
        #region LibelleAdresse

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> LibelleAdresseProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("LibelleAdresse");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleAdresse {
            get {
                return this.GetValue<string>(LibelleAdresseProperty);
            }
            set {
                this.SetValue(LibelleAdresseProperty,value);
            }
        }

        #endregion LibelleAdresse
        #region Complement

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> ComplementProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("Complement");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Complement {
            get {
                return this.GetValue<string>(ComplementProperty);
            }
            set {
                this.SetValue(ComplementProperty,value);
            }
        }

        #endregion Complement
        #region CodePostal

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> CodePostalProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("CodePostal");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostal {
            get {
                return this.GetValue<string>(CodePostalProperty);
            }
            set {
                this.SetValue(CodePostalProperty,value);
            }
        }

        #endregion CodePostal
        #region Commune

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> CommuneProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("Commune");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commune {
            get {
                return this.GetValue<string>(CommuneProperty);
            }
            set {
                this.SetValue(CommuneProperty,value);
            }
        }

        #endregion Commune
        #region CodeInseeCommune

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> CodeInseeCommuneProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("CodeInseeCommune");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInseeCommune {
            get {
                return this.GetValue<string>(CodeInseeCommuneProperty);
            }
            set {
                this.SetValue(CodeInseeCommuneProperty,value);
            }
        }

        #endregion CodeInseeCommune
        #region Departement

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> DepartementProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("Departement");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Departement {
            get {
                return this.GetValue<string>(DepartementProperty);
            }
            set {
                this.SetValue(DepartementProperty,value);
            }
        }

        #endregion Departement
        #region Province

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> ProvinceProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("Province");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Province {
            get {
                return this.GetValue<string>(ProvinceProperty);
            }
            set {
                this.SetValue(ProvinceProperty,value);
            }
        }

        #endregion Province
        #region BoitePostale

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> BoitePostaleProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("BoitePostale");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string BoitePostale {
            get {
                return this.GetValue<string>(BoitePostaleProperty);
            }
            set {
                this.SetValue(BoitePostaleProperty,value);
            }
        }

        #endregion BoitePostale
        #region CodePostalBureauDistrib

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> CodePostalBureauDistribProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("CodePostalBureauDistrib");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostalBureauDistrib {
            get {
                return this.GetValue<string>(CodePostalBureauDistribProperty);
            }
            set {
                this.SetValue(CodePostalBureauDistribProperty,value);
            }
        }

        #endregion CodePostalBureauDistrib
        #region CommuneBureauDistrib

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> CommuneBureauDistribProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("CommuneBureauDistrib");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CommuneBureauDistrib {
            get {
                return this.GetValue<string>(CommuneBureauDistribProperty);
            }
            set {
                this.SetValue(CommuneBureauDistribProperty,value);
            }
        }

        #endregion CommuneBureauDistrib
        #region Cedex

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string> CedexProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView, string>("Cedex");

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Cedex {
            get {
                return this.GetValue<string>(CedexProperty);
            }
            set {
                this.SetValue(CedexProperty,value);
            }
        }

        #endregion Cedex
        #endregion Properties
    }
}
