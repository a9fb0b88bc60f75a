namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.MWC.Tables.Dtos;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="SaisieSauvegarderLotDossiersForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SaisieSauvegarderLotDossiersFormProxy : UIFormProxy<SaisieSauvegarderLotDossiersFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SaisieSauvegarderLotDossiersFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.SaisieSauvegarderLotDossiersForm")
        {
        }
    }
}
