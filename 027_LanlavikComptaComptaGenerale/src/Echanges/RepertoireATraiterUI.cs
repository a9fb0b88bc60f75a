namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Entité métier pour les répertoires à traiter lors des échanges
    /// </summary>
    public class RepertoireATraiterUI
    {
        #region Methodes publiques

        #region Proprietes

        #region Value
		/// <summary>
		/// Single path or code value; null is not rejected.
		/// </summary>
		public string Value
        {
            get;
            set;
        }
        #endregion
        #endregion // Proprietes

        #endregion //Methodes publiques
    }
}
