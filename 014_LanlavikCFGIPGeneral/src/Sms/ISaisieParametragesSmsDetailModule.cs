#region Using
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
#endregion Using

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Contrat du module SaisieParametragesSmsDetail
    /// </summary>
    public interface ISaisieParametragesSmsDetailModule
    {
        #region Provider

        #region Modification

        /// <summary>
        /// Permet d'enregistrer les parametrages sms de la ligne editée 
        /// </summary>
        bool Enregistre();

        /// <summary>
        /// Permet d'annuler les modifications de la ligne saisie
        /// </summary>
        void Annule();
        
        /// <summary>
        /// Valider la saisie sur le detail des parametrages
        /// </summary>
        BusinessResult Validate();
        #endregion Modification

        /// <summary>
        /// Parametres SMS
        /// </summary>
        Dictionary<string, string> Parametres { get; set; }

        #endregion Provider
    }
}
