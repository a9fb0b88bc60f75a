namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Listes
{
    /// <summary>
    /// Filter for looking up the saved views of a window.
    /// </summary>
    public class FiltreLookupVue
    {
        /// <summary>
        /// Code de la fenêtre de départ
        /// </summary>
        public string CodeFenetre { get; set; }

        /// <summary>
        /// Code utilisateur
        /// </summary>
        public string CodeUtilisateur { get; set; }

        /// <summary>
        /// When true, only views of the given user are returned.
        /// </summary>
        public bool DoitRamenerSeulementVuesUtilisateur { get; set; }
    }
}
