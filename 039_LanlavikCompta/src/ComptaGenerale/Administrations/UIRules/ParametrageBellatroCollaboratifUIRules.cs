using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.UIRules
{
    /// <summary>
    /// Classe de UIRules pour l'admin ParametrageBellatroCollaboratif
    /// </summary>
    public static class ParametrageBellatroCollaboratifUIRules
    {

        /// <summary>
        /// Permet de mettre à jour le ParamCollaboratif à partir de ParametrageBellatroCollaboratifUI
        /// </summary>
        /// <param name="parametrageBellatroCollaboratifUI">ParametrageBellatroCollaboratifUI permettant de mettre à jour le ParamCollaboratif</param>
        /// <param name="logoId">Identifiant du logo</param>
        public static ParamCollaboratif ConvertirParametrageBellatroCollaboratifUIEnParamCollaboratif(ParametrageBellatroCollaboratifUI parametrageBellatroCollaboratifUI, Guid logoId)
        {
            // Création de l'instance de l'entité en fonction de l'UI
            return new()
            {
                MessageAuthentification = parametrageBellatroCollaboratifUI.MessageAuthentificationUI,
                MessageAccueil = parametrageBellatroCollaboratifUI.MessageAcceuilUI,
                EstBaseDediee = parametrageBellatroCollaboratifUI.EstBaseDedieeUI,
                Url = parametrageBellatroCollaboratifUI.UrlUI,
                UrlInterfaceWindows = parametrageBellatroCollaboratifUI.UrlInterfaceWindows,
                ModePropositionOuvertureDossier = parametrageBellatroCollaboratifUI.ModePropositionOuvertureDossierUI,
                ModePropositionFermetureDossier = parametrageBellatroCollaboratifUI.ModePropositionFermetureDossierUI,
                EstSSOActive = parametrageBellatroCollaboratifUI.EstSSOActive,
                EstGestionDateValidationTableauBord = parametrageBellatroCollaboratifUI.EstGestionDateValidationTableauBord,
                LogoId = logoId
            };
        }
    }
}
