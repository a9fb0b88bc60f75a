namespace Lanlavik.Compta.ComptaGenerale.Transverses.SortieApplication
{
    using Lanlavik.Windows;


    /// <summary>
    /// Classe proxy associée à <see cref="SortieApplicationForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class SortieApplicationFormProxy : UIFormProxy<SortieApplicationFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public SortieApplicationFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm")
        {
        }
    }
}
