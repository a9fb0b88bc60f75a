namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
#region Using Directives

    using System;

    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class GenerationReglementTiersFormProxy : UIFormProxy<GenerationReglementTiersFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public GenerationReglementTiersFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.GenerationReglementTiersForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir la vue modale GenerationReglementTiersForm
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public Nullable<Guid> ShowModaleGeneration(ParamGenerationReglementTiers param)
        {   
            object[] parameters = new object[] { param };
            return (Nullable<Guid>)InvokeFunction("ShowModaleGeneration", parameters);
        }    

        /// <summary>
        /// Methode permettant d'ouvrir GenerationReglementTiersForm
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {   
            object[] parameters = new object[] { };
            return (BusinessResult)InvokeFunction("UIFormProxyOpenerTest", parameters);
        }    
    }

#endregion
}
