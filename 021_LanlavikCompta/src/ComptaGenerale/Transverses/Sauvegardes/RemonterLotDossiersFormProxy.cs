namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.MWC.Tables.Dtos;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="RemonterLotDossiersForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class RemonterLotDossiersFormProxy : UIFormProxy<RemonterLotDossiersFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public RemonterLotDossiersFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.RemonterLotDossiersForm")
        {
        }
        
        /// <summary>
        /// Forwards the closing event to the form by name through the base class, so a caller that
        /// sets Cancel on the arguments passes that same object to the form's OnClosing.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void OnClosing(global::System.ComponentModel.CancelEventArgs e)
        {
            // The array order must match the form method's parameter list, because the call is
            // resolved by name and arguments at run time and not checked at compile time.
            object[] parameter = new object[] {
                    e};
            // The method name is a plain string, so renaming OnClosing on the form breaks this
            // call only at run time.
            base.InvokeFunction("OnClosing", parameter);
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'AfficherModaleSelectionDossiers' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void AfficherModaleSelectionDossiers()
        {
            // An empty array, not null, matches a form method that takes no parameters.
            object[] parameter = new object[0];
            // Opens the folder selection modal on the form; like the other proxy calls, it depends
            // on the form keeping a method with exactly this name.
            base.InvokeFunction("AfficherModaleSelectionDossiers", parameter);
        }
    }
}
