namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// UIEntity d'un compte de relevé bancaire lié au compte en saisie
    /// </summary>
    public class LienCptReleveBancaireCptUI
    {
        /// <summary>
        /// Identifiant affiché du compte bancaire (banque, guichet, numéro de compte ou libellé)
        /// </summary>
        public string Identifiant { get; set; }

        /// <summary>
        /// Libellé du mode de récupération des relevés
        /// </summary>
        public string ModeRecuperation { get; set; }
    }
}
