namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
#region Using Directives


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
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieCodeLettrageManuelForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieCodeLettrageManuelFormProxy : UIFormProxy<SaisieCodeLettrageManuelFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieCodeLettrageManuelFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieCodeLettrageManuelForm")
        {
        }

        /// <summary>
        /// Ouvre le formulaire de saisie de code de lettrage en modal
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public DialogResult OuvrirSaisieModale(ContexteSaisieLettrageManuelUI contexte)
        {   
            object[] parameters = new object[] { contexte };
            return (DialogResult)InvokeFunction("OuvrirSaisieModale", parameters);
        }    
    }

#endregion
}
