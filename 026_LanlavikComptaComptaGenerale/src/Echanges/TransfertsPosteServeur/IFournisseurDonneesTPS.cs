using System;

using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Fournisseur de données dédié à la synchronisation de dossier
    /// </summary>
    public interface IFournisseurDonneesTPS
    {
        #region PROPRIETES

        /// <summary>
        /// Préférence de de transfert poste serveur
        /// </summary>
        CO_PrefTransfPS PreferenceTransfertPosteServeur { get; set; }

        /// <summary>
        /// Serveur du transfert en cours
        /// </summary>
        ServeurTransfert ServeurSourceTransfert { get; set; }

        /// <summary>
        /// Collaborateur
        /// </summary>
        String CodeCollaborateur { get; set; }

        /// <summary>
        /// Chemin vers le dossier applicatif(c:\program files (x86)\lanlavik\compta\)
        /// </summary>
        String CheminApplicatif { get; set; }

        /// <summary>
        /// Chemin vers le dossier qui contient les dossiers compta
        /// </summary>
        String CheminDossiers { get; set; }
        
        /// <summary>
        /// Chemin du répertoire de base de travail de l'activité
        /// </summary>
        String RepertoireBase { get; set; }

        #endregion PROPRIETES

        #region METHODES

        /// <summary>
        /// Liste des préférences du transfert poste serveur
        /// </summary>
        /// <returns></returns>
        BusinessResult<CO_PrefTransfPS> ObtenirPreferenceTransfertPosteServeur();

        /// <summary>
        /// Liste des paramètres des serveurs source de la synchronisation
        /// </summary>
        /// <returns></returns>
        BusinessResult<ServeurTransfert> ObtenirParametrePosteSourceTransfert(string nomPosteAppelant);

        /// <summary>
        /// retourner répertoire du dossier
        /// </summary>
        /// <param name="codeDossier">le code du dossier</param>
        BusinessResult<String> DonnerRepertoireDossier(String codeDossier);

        /// <summary>
        /// Fournir avec le paramétrage les informations du dossier (code/id)
        /// </summary>
        /// <param name="codeDossier"></param>
        /// <returns></returns>
        BusinessResult<InformationDossierBase> DonnerInformationDossier(string codeDossier);

        /// <summary>
        /// Modifier la date de modification d'un dossier
        /// </summary>
        /// <param name="idDossier">L'id du dossier</param>
        /// <param name="dateModification">La date de modification du dossier</param>
        void ModifierDateModificationDossier(Guid idDossier, DateTime? dateModification);
     
        /// <summary>
        /// Générer les mises à jour en fonction des stream et non des paramètres
        /// </summary>
        /// <returns></returns>
        RetourStockageMiseAJourStream StockerMiseAJour(ParametresStockageMiseAJourStream parametreSrockageMiseAJour);
        
        #endregion METHODES
    }
}
