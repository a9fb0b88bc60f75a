using System;
using Lanlavik.CFGIP.General.Parametres.Tiers; using Lanlavik.CFGIP.General.Tiers; using IW = Lanlavik.CFGIP.General.Tiers; 
using Lanlavik.Windows.Data.PropertyDescription;using Lanlavik.Windows.Data;

using System.ServiceModel;namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv {
    using System;
    
    using System;
    
    using System;
    
    using System;
    
    
    /// <summary>Gestion de  l'information: EntrepriseDescriptionInfosFiscalesView</summary>

public class EntrepriseDescriptionInfosFiscalesView: Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales>{

	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView> EntrepriseDescriptionInfosFiscalesViewInstance;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string> RegimeFiscalTVACodeProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>> OptionRegimeFiscalIdProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>> EstEntrepriseRelevantDGEProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string> CodeCDIProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string> CodeServiceImpotsProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<System.DateTime>> DatePassageReelProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>> EstSoumisISProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string> CleProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string> NumeroDeDossierProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string> SIEProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>> EstIntegrationFiscaleActiveProperty;

	
	[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView> IntegrationFiscaleProperty;

	
	
	static EntrepriseDescriptionInfosFiscalesView() {
		EntrepriseDescriptionInfosFiscalesViewInstance=new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView>();
		RegimeFiscalTVACodeProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string>("RegimeFiscalTVACode");
		OptionRegimeFiscalIdProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>("OptionRegimeFiscalId");
		EstEntrepriseRelevantDGEProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>>("EstEntrepriseRelevantDGE");
		
		
		CodeCDIProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string>("CodeCDI");
		CodeServiceImpotsProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string>("CodeServiceImpots");
		DatePassageReelProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<System.DateTime>>("DatePassageReel");
		EstSoumisISProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>>("EstSoumisIS");
		CleProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string>("Cle");
		NumeroDeDossierProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string>("NumeroDeDossier");
		SIEProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, string>("SIE");
		EstIntegrationFiscaleActiveProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>>("EstIntegrationFiscaleActive");
		IntegrationFiscaleProperty=new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView, Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>("IntegrationFiscale");
	}

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public string RegimeFiscalTVACode {
        get {
            return base.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.RegimeFiscalTVACodeProperty);
        }
        set {
            base.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.RegimeFiscalTVACodeProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption> OptionRegimeFiscalId {
        get {
            return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.OptionRegimeFiscalIdProperty);
        }
        set {
            base.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.OptionRegimeFiscalIdProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public System.Nullable<bool> EstEntrepriseRelevantDGE {
        get {
            return base.GetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.EstEntrepriseRelevantDGEProperty);
        }
        set {
            base.SetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.EstEntrepriseRelevantDGEProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public string CodeCDI {
        get {
            return base.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.CodeCDIProperty);
        }
        set {
            base.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.CodeCDIProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public string CodeServiceImpots {
        get {
            return base.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.CodeServiceImpotsProperty);
        }
        set {
            base.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.CodeServiceImpotsProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public System.Nullable<System.DateTime> DatePassageReel {
        get {
            return base.GetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.DatePassageReelProperty);
        }
        set {
            base.SetValue<System.Nullable<System.DateTime>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.DatePassageReelProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public System.Nullable<bool> EstSoumisIS {
        get {
            return base.GetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.EstSoumisISProperty);
        }
        set {
            base.SetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.EstSoumisISProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public string Cle {
        get {
            return base.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.CleProperty);
        }
        set {
            base.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.CleProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public string NumeroDeDossier {
        get {
            return base.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.NumeroDeDossierProperty);
        }
        set {
            base.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.NumeroDeDossierProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public string SIE {
        get {
            return base.GetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.SIEProperty);
        }
        set {
            base.SetValue<string>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.SIEProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public System.Nullable<bool> EstIntegrationFiscaleActive {
        get {
            return base.GetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.EstIntegrationFiscaleActiveProperty);
        }
        set {
            base.SetValue<System.Nullable<bool>>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.EstIntegrationFiscaleActiveProperty, value);
        }
    }

    

    
    
    
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	
 public Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView IntegrationFiscale {
        get {
            return base.GetValue<Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>(Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv.EntrepriseDescriptionInfosFiscalesView.IntegrationFiscaleProperty);
        }
    }

    

}
}
