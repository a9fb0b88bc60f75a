namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme {
    
    
    public partial class DossierEtalonPourEnvoiPlateformeUIView {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView> DossierEtalonPourEnvoiPlateformeUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView, string>("Code");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonPourEnvoiPlateformeUI, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.EnvoiEtalonsPlateforme.PublicationEtalonsPlateforme.DossierEtalonPourEnvoiPlateformeUIView, string>("Libelle");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get {
                return this.GetValue<string>(CodeProperty);
            }
            set {
                this.SetValue<string>(CodeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return this.GetValue<string>(LibelleProperty);
            }
            set {
                this.SetValue<string>(LibelleProperty, value);
            }
        }
    }
}
