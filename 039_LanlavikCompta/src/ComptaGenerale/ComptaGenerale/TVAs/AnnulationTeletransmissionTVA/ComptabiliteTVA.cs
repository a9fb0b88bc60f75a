namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA;

public class RubriqueFormulaireTVAView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA>
{
    #region Properties

    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView> RubriqueFormulaireTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView>();
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Code
    {
        get
        {
            return this.GetValue<string>(CodeProperty);
        }

        set
        {
            this.SetValue<string>(CodeProperty, value);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Code");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public string Libelle
    {
        get
        {
            return this.GetValue<string>(LibelleProperty);
        }

        set
        {
            this.SetValue<string>(LibelleProperty, value);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, string>("Libelle");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public int? Ordre
    {
        get
        {
            return this.GetValue<int?>(OrdreProperty);
        }

        set
        {
            this.SetValue<int?>(OrdreProperty, value);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, int?> OrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, int?>("Ordre");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Windows.Data.ListView<LigneFormulaireTVAView> ListeLigneFormulaireTVA
    {
        get
        {
            return this.GetValue<Lanlavik.Windows.Data.ListView<LigneFormulaireTVAView>>(ListeLigneFormulaireTVAProperty);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView> ListeLigneFormulaireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView>("ListeLigneFormulaireTVA");

    #endregion
}

public class TeletransmissionUIView : Lanlavik.Windows.Data.EntityViewBase<TeletransmissionUI>
{
    #region Properties

    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TeletransmissionUI, TeletransmissionUIView> TeletransmissionUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<TeletransmissionUI, TeletransmissionUIView>();
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public DeclarationTVAView DeclarationTVA
    {
        get
        {
            return this.GetValue<DeclarationTVAView>(DeclarationTVAProperty);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, DeclarationTVA, DeclarationTVAView> DeclarationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, DeclarationTVA, DeclarationTVAView>("DeclarationTVA");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public FormulaireTVAView FormulaireTVA
    {
        get
        {
            return this.GetValue<FormulaireTVAView>(FormulaireTVAProperty);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView> FormulaireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<TeletransmissionUI, TeletransmissionUIView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView>("FormulaireTVA");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Collections.Generic.IList<string> ListeDestinataire
    {
        get
        {
            return this.GetValue<System.Collections.Generic.IList<string>>(ListeDestinataireProperty);
        }

        set
        {
            this.SetValue<System.Collections.Generic.IList<string>>(ListeDestinataireProperty, value);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<TeletransmissionUI, TeletransmissionUIView, string> ListeDestinataireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<TeletransmissionUI, TeletransmissionUIView, string>("ListeDestinataire");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public System.Guid CompteBancaireId
    {
        get
        {
            return this.GetValue<System.Guid>(CompteBancaireIdProperty);
        }

        set
        {
            this.SetValue<System.Guid>(CompteBancaireIdProperty, value);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, System.Guid> CompteBancaireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, System.Guid>("CompteBancaireId");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public bool? Estglobal
    {
        get
        {
            return this.GetValue<bool?>(EstglobalProperty);
        }

        set
        {
            this.SetValue<bool?>(EstglobalProperty, value);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, bool?> EstglobalProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<TeletransmissionUI, TeletransmissionUIView, bool?>("Estglobal");
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Windows.Data.ListView<LigneTransfertEDIUIView> ListeLignesEDI
    {
        get
        {
            return this.GetValue<Lanlavik.Windows.Data.ListView<LigneTransfertEDIUIView>>(ListeLignesEDIProperty);
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<TeletransmissionUI, TeletransmissionUIView, LigneTransfertEDIUI, LigneTransfertEDIUIView> ListeLignesEDIProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<TeletransmissionUI, TeletransmissionUIView, LigneTransfertEDIUI, LigneTransfertEDIUIView>("ListeLignesEDI");

    #endregion
}
