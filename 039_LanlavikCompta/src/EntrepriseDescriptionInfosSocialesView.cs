using System;
using Lanlavik.CFGIP.General.Parametres.Tiers; using Lanlavik.CFGIP.General.Tiers; using IW = Lanlavik.CFGIP.General.Tiers; 
using Lanlavik.Windows.Data.PropertyDescription;using Lanlavik.Windows.Data;

using System.ServiceModel;namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv {
    using System;
    
    using System;
    
    using System;
    
    using System;
    
    
    /// <summary>Gestion de  l'information: EntrepriseDescriptionInfosSocialesView</summary>

public class EntrepriseDescriptionInfosSocialesView: Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales>{

	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosSocialesView> EntrepriseDescriptionInfosSocialesViewInstance;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosSocialesView, System.Nullable<bool>> EstTenuSurIsapayeProperty;

	
	
	static EntrepriseDescriptionInfosSocialesView() {
		EntrepriseDescriptionInfosSocialesViewInstance=new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosSocialesView>();
		EstTenuSurIsapayeProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosSocialesView, System.Nullable<bool>>("EstTenuSurIsapaye");
	}

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public System.Nullable<bool> EstTenuSurIsapaye {
        get {
            return base.GetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosSocialesView.EstTenuSurIsapayeProperty);
        }
        set {
            base.SetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosSocialesView.EstTenuSurIsapayeProperty, value);
        }
    }

    

}
}
