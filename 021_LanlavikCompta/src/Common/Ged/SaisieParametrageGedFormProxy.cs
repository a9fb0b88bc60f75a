namespace Lanlavik.Compta.Common.Ged
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="SaisieParametrageGedForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieParametrageGedFormProxy : UIFormProxy<SaisieParametrageGedFormProxy>
    {

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieParametrageGedFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.Ged.SaisieParametrageGedForm")
        {
        }
    }
}
