using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Data provider for payment methods held in the collaborative file, together with their
    /// exchange rates and the default currency.
    /// </summary>
    public interface IModeReglementCollaboratifFournisseur
    {
        /// <summary>
        /// Enregistre la liste des entites mode de reglement de la vue
        /// </summary>
        /// <param name="listeAjout">Modes de règlements à ajouter</param>
        /// <param name="listeModif">Modes de règlements à modifier</param>
        /// <param name="listeSuppr">Modes de règlements à supprimer</param>
        /// <returns>Le résultat de l'opération</returns>
        BusinessResult EnregistrerModeReglement(IList<ModeReglementCollaboratif> listeAjout, IList<ModeReglementCollaboratif> listeModif, IList<ModeReglementCollaboratif> listeSuppr);
        /// <summary>
        /// Charge la liste des modes de règlement présents dans le dossier Collaboratif
        /// </summary>
        /// <param name="dossierId">L'identitifiant du dossier Collaboratif</param>
        /// <param name="domaineId">L'identifiant du dossier courant</param>
        /// <param name="deviseParDefaut">La devise par défaut</param>
        /// <returns>La liste des mode de règlement présent dans ce dossier</returns>
        BusinessResult<IList<ModeReglementCollaboratif>> ChargerListeModeReglement(Guid dossierId, int domaineId, string deviseParDefaut);

        /// <summary>
        /// Enregistre un taux de change
        /// </summary>
        /// <param name="tauxChangeModeReglement">le taux de change à enregistrer</param>
        BusinessResult EnregistrerTauxChange(TauxChangeModeReglement tauxChangeModeReglement);

        /// <summary>
        /// Charger la devise par défaut
        /// </summary>
        /// <returns>la devise par défaut</returns>
        BusinessResult<Devise> ChargerDeviseParDefaut();
    }
}
