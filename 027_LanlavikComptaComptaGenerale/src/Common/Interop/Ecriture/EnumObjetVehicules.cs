namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Ecriture
{
    /// <summary>
    /// Emetteur à l'origine des écritures.
    /// </summary>
    public enum EnumEmetteurEcriture
    {
        /// <summary>
        /// N'importe quel emetteur
        /// </summary>
        emetIndifferent,
        /// <summary>
        /// Od de cloture d'un emprunt.
        /// </summary>
        emetEmprunt_ODCloture, 
        /// <summary>
        /// Od de remboursement d'un emprunt
        /// </summary>
        emetEmprunt_ODRembt,
        /// <summary>
        /// Od de cloture d'un contrat
        /// </summary>
        emetContrat_ODCloture,
        /// <summary>
        /// Od de loyer d'un contrat
        /// </summary>
        emetContrat_ODLoyer,
        /// <summary>
        /// Od de retrait d'un contrat
        /// </summary>
        emetContrat_ODRetrait
    }
    /// <summary>
    /// Sens d'une ligne d'écriture.
    /// </summary>
    public enum EnumSensMontant
    {
        /// <summary>
        /// Indifférente.
        /// </summary>
        sensIndifferent,
        /// <summary>
        /// Au débit.
        /// </summary>
        sensDebit,
        /// <summary>
        /// Au crédit.
        /// </summary>
        sensCredit
    }
}
