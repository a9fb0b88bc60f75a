namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="ProgressionEchangeBasiqueForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
    public class ProgressionEchangeBasiqueFormProxy : UIFormProxy<ProgressionEchangeBasiqueFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public ProgressionEchangeBasiqueFormProxy() : 
                base("CO.Common.UI", "Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.ProgressionEchangeBasiqueForm")
        {
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'MettreAJourBarreProgressionDetail' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void MettreAJourBarreProgressionDetail(int valeur)
        {
            // The int is boxed into the argument array; the form method must take an int for the
            // call to be matched at run time.
            object[] parameter = new object[] {
                    valeur};
            // Updates the detail progress bar; the allowed range of the value is set by the form.
            base.InvokeFunction("MettreAJourBarreProgressionDetail", parameter);
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'MettreAJourTitre' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void MettreAJourTitre(string valeur)
        {
            object[] parameter = new object[] {
                    valeur};
            // Sets the main title of the progress window through the form method of the same name.
            base.InvokeFunction("MettreAJourTitre", parameter);
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'MettreAJourSousTitre' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void MettreAJourSousTitre(string valeur)
        {
            object[] parameter = new object[] {
                    valeur};
            // Sets the subtitle, separate from the main title.
            base.InvokeFunction("MettreAJourSousTitre", parameter);
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'FermerFenetreProgression' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public void FermerFenetreProgression()
        {
            object[] parameter = new object[0];
            // Closes the progress window; calls made after this depend on how the form handles
            // being closed.
            base.InvokeFunction("FermerFenetreProgression", parameter);
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'UIFormProxyOpenerTest' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "15.0.0.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {
            object[] parameter = new object[0];
            // Returns the form's BusinessResult; a null return casts to null, and a value of
            // another type throws InvalidCastException.
            return ((BusinessResult)(base.InvokeFunction("UIFormProxyOpenerTest", parameter)));
        }
    }
}
