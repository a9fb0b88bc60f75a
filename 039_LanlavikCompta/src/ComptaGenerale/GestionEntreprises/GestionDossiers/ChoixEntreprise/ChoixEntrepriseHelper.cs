namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Aide de la vue <code>ChoixEntreprise</code> : conserve le dernier filtre utilisé.
    /// </summary>
    public static class ChoixEntrepriseHelper
    {        
        #region variable static globale qui permet de sauvegarder le dernier filtre utilisé par l'utilisateur.
        /// <summary>
        /// Static, so the saved filter is shared by every instance of the view for the life of the
        /// process until cleared.
        /// </summary>
        private static ChoixEntrepriseFiltre _sauvegardeFiltre;

        /// <summary>
        /// Dernier filtre utilisé par l'utilisateur.
        /// </summary>
        public static ChoixEntrepriseFiltre SauvegardeFiltre
        {
            get { return _sauvegardeFiltre; }
            set { _sauvegardeFiltre = value; }
        }

        /// <summary>
        /// Efface la valeur du filtre actuelle.
        /// </summary>
        public static void EffaceSauvegardeFiltre()
        {
            // After this, SauvegardeFiltre returns null, so readers must handle a missing filter.
            _sauvegardeFiltre = null;
        }
        #endregion
    }
}
