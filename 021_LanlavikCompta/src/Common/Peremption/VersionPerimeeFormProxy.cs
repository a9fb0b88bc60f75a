namespace Lanlavik.Compta.Common.Peremption
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Progiciel.Common;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="VersionPerimeeForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
    public class VersionPerimeeFormProxy : UIFormProxy<VersionPerimeeFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "17.0.1.0")]
        public VersionPerimeeFormProxy() : 
                base("CO.Common.UI", "Lanlavik.Compta.Common.Peremption.VersionPerimeeForm")
        {
        }
    }
}
