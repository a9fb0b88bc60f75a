namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieRecodificationCompte
{
    /// <summary>
    /// UIEntity de la recodification d'un compte
    /// </summary>
    public class RecodificationCompteUI
    {
        /// <summary>
        /// Numéro du compte d'origine
        /// </summary>
        public string NoCompteOrigine { get; set; }

        /// <summary>
        /// Nouveau numéro de compte saisi
        /// </summary>
        public string NoCompteSaisie { get; set; }
    }
}
