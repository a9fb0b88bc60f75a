namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    /// <summary>
    /// Avancement du contrôle de cohérence sur une liste de dossiers
    /// </summary>
    public class ContexteExecutionCtrlCoherence
    {
        /// <summary>
        /// Nombre total de dossiers à contrôler
        /// </summary>
        public int NbDossiersTotal { get; set; }

        /// <summary>
        /// Nombre de dossiers déjà contrôlés
        /// </summary>
        public int NbDossiersTraites { get; set; }

        /// <summary>
        /// Code du dossier en cours de contrôle
        /// </summary>
        public string CodeDossierCourant { get; set; }
    }
}
