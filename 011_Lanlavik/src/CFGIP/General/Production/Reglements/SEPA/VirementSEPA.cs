namespace Lanlavik.CFGIP.General.Production.Reglements.SEPA
{
    /// <summary>
    /// Fichier de virements SEPA : en-tête du fichier et son bordereau
    /// </summary>
    public class VirementSEPA
    {
        /// <summary>
        /// Référence du fichier
        /// </summary>
        public string ReferenceFichier { get; set; }

        /// <summary>
        /// Raison sociale de l'émetteur
        /// </summary>
        public string RaisonSociale { get; set; }

        /// <summary>
        /// Bordereau (lot) des virements du fichier
        /// </summary>
        public BordereauVirement Bordereau { get; set; }
    }
}
