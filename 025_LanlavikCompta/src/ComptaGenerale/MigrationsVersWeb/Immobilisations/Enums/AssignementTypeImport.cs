namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Raison de sortie d'immobilisation
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.AssignementType</remarks>
    public enum AssignementTypeImport
    {
        /// <summary>
        /// Vente
        /// </summary>
        Sale = 0,

        /// <summary>
        /// Auto-production
        /// </summary>
        SelfDelivary = 1,

        /// <summary>
        /// Destruction
        /// </summary>
        Destruction = 2,

        /// <summary>
        /// Virement station à station
        /// </summary>
        StationToStationTransfer = 3,

        /// <summary>
        /// Expropriation
        /// </summary>
        Expropriation = 4,

        /// <summary>
        /// Sinistre
        /// </summary>
        Sinister = 5,

        /// <summary>
        /// Remplacement de composant
        /// </summary>
        ComponentReplacement = 6,

        /// <summary>
        /// Retour dans le privé
        /// </summary>
        ReturnPrivateAssets = 7,

        /// <summary>
        /// Terrain à bâtir
        /// </summary>
        LandToBuild = 8,

        /// <summary>
        /// Echange
        /// </summary>
        Exchange = 9,

        /// <summary>
        /// Apport 150 ou 151 septies A
        /// </summary>
        CentCinquanteEtUnSeptiesA = 10,

        /// <summary>
        /// Sorti totale
        /// </summary>
        TotalAssignement = 11,

        /// <summary>
        /// Corps de métiers cessation d'activité
        /// </summary>
        SaleActivity = 12,

        /// <summary>
        /// Remboursement
        /// </summary>
        Reimbursement,

        /// <summary>
        /// Réduction de moitié de l'impôt
        /// </summary>
        HalfTaxReduction,

        /// <summary>
        /// Vente avec caution
        /// </summary>
        SaleCaution,

        /// <summary>
        /// Vente avec dépôt
        /// </summary>
        SaleDeposit,

        /// <summary>
        /// Vente professionnelle
        /// </summary>
        SalePro,

        /// <summary>
        /// Vente avec TVA
        /// </summary>
        SaleVAT,

        /// <summary>
        /// Échange avec soulte
        /// </summary>
        ExchangeMortgage,

        /// <summary>
        /// Échange sans soulte
        /// </summary>
        ExchangeWithoutMortgage
    }
}
