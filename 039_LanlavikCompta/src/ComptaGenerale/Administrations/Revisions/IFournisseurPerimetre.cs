namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    using System;

    /// <summary>
    /// Fournit le libellé d'un périmètre pour les rapports de diffusion du paramétrage.
    /// </summary>
    public interface IFournisseurPerimetre
    {
        /// <summary>
        /// Donne le libellé du périmètre d'identifiant donné.
        /// </summary>
        string DonnerLibellePerimetre(Guid perimetreId);
    }
}
