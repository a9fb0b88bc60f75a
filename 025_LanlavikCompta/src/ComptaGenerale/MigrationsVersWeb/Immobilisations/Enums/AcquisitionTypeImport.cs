namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums
{
    /// <summary>
    /// Mode d'acquisition d'immobilisation
    /// </summary>
    /// <remarks>D'après Lanlavik.Prototype.Models.AcquisitionType</remarks>
    public enum AcquisitionTypeImport
    {
        /// <summary>
        /// Achat
        /// </summary>
        Purchase = 0,

        /// <summary>
        /// Crédit bail
        /// </summary>
        Credit = 1,

        /// <summary>
        /// Donation
        /// </summary>
        Granting = 2,

        /// <summary>
        /// Contrats
        /// </summary>
        Contracts = 3,

        /// <summary>
        /// Apport
        /// </summary>
        Bring = 4,

        /// <summary>
        /// Auto-production
        /// </summary>
        SelfDelivary = 5,

        /// <summary>
        /// Virement station à station
        /// </summary>
        StationToStationTransfer = 6,

        /// <summary>
        /// Acquisition en cours
        /// </summary>
        InProgressAcquisition,

        /// <summary>
        /// Regroupement
        /// </summary>
        Aggregation,

        /// <summary>
        /// Immobilisation en cours
        /// </summary>
        ImmobilisationInProgress
    }
}
