namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres pour la création d'un modèle d'écriture
    /// </summary>
    #region class CreationModeleEcriParam

    public class CreationModeleEcriParam
    {
        /// <summary>
        /// Ecriture liée au modèle
        /// </summary>
        public Ecriture EcritureLiee { get; set; }
    }

    #endregion
}
