namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    using Lanlavik.Windows;

    /// <summary>
    /// Interface d'un module de fenêtre domaine
    /// </summary>
    internal interface IVueModule
    {
        /// <summary>
        /// Code de la fenêtre au sens des Droits pour l'ouvrir en mode domaine
        /// </summary>
        string CodeFenetre { get; }

        /// <summary>
        /// Le module de Fenetre Domaine
        /// </summary>
        VueModule VueModule { get; }
    }
}
