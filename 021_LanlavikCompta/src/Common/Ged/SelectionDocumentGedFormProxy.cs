namespace Lanlavik.Compta.Common.Ged
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Compta.Common.Ged.SelectionDocumentGed;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="SelectionDocumentGedForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class SelectionDocumentGedFormProxy : UIFormProxy<SelectionDocumentGedFormProxy>
    {
        
        /// <summary>
        /// Constructeur de l'objet.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public SelectionDocumentGedFormProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.Ged.SelectionDocumentGedForm")
        {
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'AfficherFiltreExcel' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DocumentGedVisuel AfficherFiltreExcel(DocumentGedVisuel documentContexte, bool isFiltreExcel)
        {
            // Argument order must match the form method, context document first and then the Excel
            // filter flag, because the call is resolved at run time.
            object[] parameter = new object[] {
                    documentContexte,
                    isFiltreExcel};
            // The result is cast back to DocumentGedVisuel; a null return casts to null, while any
            // other type would throw InvalidCastException.
            return ((DocumentGedVisuel)(base.InvokeFunction("AfficherFiltreExcel", parameter)));
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'Afficher' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public DocumentGedVisuel Afficher(DocumentGedVisuel documentContexte, string filtre)
        {
            // Argument order must match the form method, context document first and then the
            // filter text.
            object[] parameter = new object[] {
                    documentContexte,
                    filtre};
            // Same cast rule as AfficherFiltreExcel: null passes through and a value of another
            // type throws InvalidCastException.
            return ((DocumentGedVisuel)(base.InvokeFunction("Afficher", parameter)));
        }
    }
}
