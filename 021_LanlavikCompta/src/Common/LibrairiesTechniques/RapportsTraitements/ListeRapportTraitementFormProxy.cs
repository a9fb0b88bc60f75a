namespace Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements
{
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Classe proxy associée à <see cref="ListeRapportTraitementForm"/>
    /// </summary>
    /// <remarks>Cette classe régénérée à chaque build est utilisée pour exposer la méthode de connexion à la fenêtre à un autre module sans référence du fichier .cs ni du formulaire complet.
    /// Le formulaire à connecter doit hériter de <see cref="IProxiedWindow"/> pour utiliser les méthodes qui sont implémentées dans la classe de base </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
        "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
    public class ListeRapportTraitementFormProxy : UIFormProxy<ListeRapportTraitementFormProxy>
    {
        
        /// <summary>
        /// Constructeur de al classe
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public ListeRapportTraitementFormProxy() : 
                base("CO.Common.UI", "Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.ListeRapportTraitementForm")
        {
        }
        
        /// <summary>
        /// Code généré automatiquement - Proxy de la fonction 'AfficherListeRapports' de votre
        /// formulaire
        /// </summary>
        /// <remarks> Utilisé pour fonctionner, ne pas effacer</remarks>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.UIFormProxy.CustomTools.Windows.UserControl." +
            "ProxyReferenceCodeGeneratorCodeDom", "12.0.1.0")]
        public void AfficherListeRapports(string titreFenetre, List<Progiciel.Data.Treatment.TreatmentReport> listeRapports)
        {
            // The report list is passed as one array element, so the form gets the list object
            // itself and not its items spread out as separate arguments.
            object[] parameter = new object[] {
                    titreFenetre,
                    listeRapports};
            // This proxy points at the CO.Common.UI module rather than CO.ComptaGenerale.UI, so
            // the form must be looked up there.
            base.InvokeFunction("AfficherListeRapports", parameter);
        }
    }
}
