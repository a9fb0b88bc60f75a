namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Tables;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="AdministrerVuesForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class AdministrerVuesFormProxy : UIFormProxy<AdministrerVuesFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public AdministrerVuesFormProxy(): 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Transverses.Vues.AdministrerVuesForm")
        {
        }
    }
}
