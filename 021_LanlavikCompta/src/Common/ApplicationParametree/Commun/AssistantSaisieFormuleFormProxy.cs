namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    using Lanlavik.Data;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe proxy associée à <see cref="AssistantSaisieFormuleForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
    public class AssistantSaisieFormuleFormProxy : UIFormProxy<AssistantSaisieFormuleFormProxy>
    {

        /// <summary>
        /// Constructeur de l'objet.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public AssistantSaisieFormuleFormProxy() :
                base("CO.ComptaGenerale.UI", "Lanlavik.Compta.Common.ApplicationParametree.Commun.AssistantSaisieFormuleForm")
        {
        }

        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'UIFormProxyOpenerTest' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "14.0.2.0")]
        public BusinessResult UIFormProxyOpenerTest()
        {
            // No arguments are sent; the check itself runs in the form's UIFormProxyOpenerTest.
            object[] parameter = new object[0];
            // Same cast rule as the other result calls: a null return casts to null, and a value
            // of another type throws InvalidCastException.
            return ((BusinessResult)(base.InvokeFunction("UIFormProxyOpenerTest", parameter)));
        }
    }
}
