using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Fournisseur des échanges avec le collaboratif complété des données du poste (droits,
    /// préférences de transfert, contrôles du dossier courant).
    /// </summary>
    public interface IFournisseurEchangesCollaboratifUI : IFournisseurEchangesCollaboratif
    {
        /// <summary>
        /// Indique si l'utilisateur a le droit d'administration du collaboratif.
        /// </summary>
        /// <returns>Vrai si l'utilisateur a le droit COLLADMIN</returns>
        bool EstDroitCOLLADMIN();

        /// <summary>
        /// Charge les préférences des transferts poste serveur.
        /// </summary>
        /// <returns>Les préférences des transferts poste serveur</returns>
        BusinessResult<CO_PrefTransfPS> ChargerPrefTransfPS();

        /// <summary>
        /// Indique si l'entreprise a des comptes bancaires en double.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise</param>
        /// <returns>Vrai s'il existe un doublon</returns>
        BusinessResult<bool> ExisteDoublonCompteBancaire(Guid entrepriseId);

        /// <summary>
        /// Indique si le dossier a un exercice clos provisoirement.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Vrai s'il existe un exercice clos provisoirement</returns>
        BusinessResult<bool> ExisteExerciceClotureProvisoire(Guid dossierId);
    }
}
