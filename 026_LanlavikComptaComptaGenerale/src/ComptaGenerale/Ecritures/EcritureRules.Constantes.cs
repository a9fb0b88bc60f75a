/*
 * Gathers shared values for entry rules: collaborator and site codes, a transfer batch size of
 * 2000 lines, eight-character piece-number and number lengths for input and storage, and a helper
 * that picks an amount's direction from a debit/credit pair.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class EcritureRules
    {
        public static readonly string CollaborateurTRANX = "TRANX";
        public static readonly string SiteCreationTRANX = "TRANX";
        public static readonly string CollaborateurTREXT = "TREXT";
        public static readonly string SiteCreationTREXT = "TREXT";
        //Transfert au pas de 2000
        public static readonly int NbLigneTransfert = 2000;

        public static readonly short TailleSaisieNumeroPiece = 8;
        public static readonly short TailleSauvegardeNumeroPiece = 8;
        public static readonly short TailleSaisieNumero = 8;
        public static readonly short TailleSauvegardeNumero = 8;

        protected enum ContexteControle
        {
            Modification,
            SuppressionMouvement
        }

        /// <summary>
        /// Each rules instance gets its own default balance object, created when the instance is
        /// built.
        /// </summary>
        private readonly SoldeMouvement _soldeMouvementParDefaut = new SoldeMouvement();

        public EcritureRules()
        {
        }
        
        /// <summary>
        /// Returns null when both amounts have values or both are IsNull; otherwise a present debit
        /// gives Debit and anything else gives Credit, e.g. debit 150 with credit null yields
        /// Debit.
        /// </summary>
        public static Enumerations.SensMontant? DeterminerSensMontant(decimal? montantDebit, decimal? montantCredit) => 
            montantDebit.HasValue && montantCredit.HasValue || montantDebit.IsNull() && montantCredit.IsNull() ? null
            : (Enumerations.SensMontant?)(montantDebit.HasValue ? Enumerations.SensMontant.Debit : Enumerations.SensMontant.Credit);
    }
}
