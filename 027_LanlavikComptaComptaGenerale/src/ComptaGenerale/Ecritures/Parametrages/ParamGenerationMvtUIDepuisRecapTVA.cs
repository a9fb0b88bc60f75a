namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Paramètres génération des mouvements depuis un mouvement récap TVA
    /// Utilisation des booléens pour pouvoir garder le controle pour les cas particuliers
    /// </summary>
    #region ParamGenerationMvtUIDepuisRecapTVA
    public class ParamGenerationMvtUIDepuisRecapTVA
    {
        /// <summary>
        /// Both flags default to false, so each behaviour must be switched on explicitly by the
        /// caller.
        /// </summary>
        public bool AjoutFinListe { get; set; }
        public bool GenerationLibelle { get; set; }
    }
    #endregion
}
