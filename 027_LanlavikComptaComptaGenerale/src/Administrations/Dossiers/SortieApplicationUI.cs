namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Avertissement affiché à la sortie de l'application selon l'ancienneté de la dernière sauvegarde du dossier.
    /// </summary>
    public class SortieApplicationUI
    {
        #region Propriétés publiques

        /// <summary>
        /// Message affiché
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Indique si le bouton Quitter est le bouton par défaut
        /// </summary>
        public bool EstBoutonQuitterDefaut { get; set; }

        /// <summary>
        /// Indique si l'icône de danger doit être affichée
        /// </summary>
        public bool DoitAfficherIconeDanger { get; set; }

        #endregion
    }
}
