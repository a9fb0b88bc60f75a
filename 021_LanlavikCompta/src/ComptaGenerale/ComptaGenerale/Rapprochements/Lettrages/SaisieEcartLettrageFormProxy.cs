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
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
#endregion

#region Declarations des proxies

    /// <summary>
    /// Classe représentant le proxy de la vue <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm"/>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class SaisieEcartLettrageFormProxy : UIFormProxy<SaisieEcartLettrageFormProxy>
    {    
        /// <summary>
        /// Constructeur.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public SaisieEcartLettrageFormProxy()
            :base ("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrageForm")
        {
        }

        /// <summary>
        /// Methode permettant d'ouvrir SaisieEcartLettrageForm
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl.ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public Ecriture ShowSaisieEcartLettrage(ContexteSaisieEcartLettrageUI contexte)
        {   
            object[] parameters = new object[] { contexte };
            return (Ecriture)InvokeFunction("ShowSaisieEcartLettrage", parameters);
        }    
    }

#endregion
}
