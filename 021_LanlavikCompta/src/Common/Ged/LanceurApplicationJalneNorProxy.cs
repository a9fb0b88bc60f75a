namespace Lanlavik.Compta.Common.Ged
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="LanceurApplicationJalneNor"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class LanceurApplicationJalneNorProxy : UIFormProxy<LanceurApplicationJalneNorProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public LanceurApplicationJalneNorProxy() : 
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.Ged.LanceurApplicationJalneNor")
        {
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'OuvertureJalneNor' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void OuvertureJalneNor()
        {
            // No arguments are needed; the launch itself is done by the form's OuvertureJalneNor
            // method.
            object[] parameter = new object[0];
            // The call is resolved by name at run time, so the form must keep a method named
            // OuvertureJalneNor with no parameters.
            base.InvokeFunction("OuvertureJalneNor", parameter);
        }
    }
}
