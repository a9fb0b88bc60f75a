#region Using
#endregion Using

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Contrat du module SaisieParametrageSms
    /// </summary>
    public interface ISaisieParametragesSmsModule
    {
        #region Provider

        #region Interface

        /// <summary>
        /// Sélection d'une ligne de la liste
        /// </summary>
        void MiseEnEdition();

        /// <summary>
        /// Module enfant
        /// </summary>
        ISaisieParametragesSmsDetailModule ModuleEnfant { get; set; }

        #endregion Interface

        #endregion Provider
    }
}
