using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Lien d'un dossier vers un dossier étalon, tel qu'échangé avec les autres applications :
    /// étalon, ordre et rôles portés par le lien.
    /// </summary>
    public interface ILienDossierEtalonInterop
    {
        /// <summary>
        /// Identifiant du dossier étalon.
        /// </summary>
        Guid? DossierEtalonId { get; }

        /// <summary>
        /// Code du dossier étalon.
        /// </summary>
        string DossierEtalonCode { get; }

        /// <summary>
        /// Numéro d'ordre du lien.
        /// </summary>
        int NoOrdre { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle immobilisations.
        /// </summary>
        bool PossedeRoleImmos { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle stocks.
        /// </summary>
        bool PossedeRoleStocks { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle analytique.
        /// </summary>
        bool PossedeRoleAnalytique { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle comptes.
        /// </summary>
        bool PossedeRoleComptes { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle emprunts et contrats.
        /// </summary>
        bool PossedeRoleEmpruntsContrats { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle journaux.
        /// </summary>
        bool PossedeRoleJournaux { get; }

        /// <summary>
        /// Vrai si le lien porte le rôle TVA.
        /// </summary>
        bool PossedeRoleTVA { get; }
    }
}
