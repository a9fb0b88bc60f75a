namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;

    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Tiers;

    using Lanlavik.Data;

    /// <summary>
    /// interface du gestionnaire de base d'import
    /// </summary>
    public interface IGestionnaireMajParametrageEchange
    {
        /// <summary>
        /// Est ce une base de donnee collaborative
        /// </summary>
        /// <param name="domaineId">
        /// id du domaine
        /// </param>
        /// <returns>
        /// remonter le resultat
        /// </returns>
        BusinessResult<bool> EstBaseCollaborative(int domaineId);

        /// <summary>
        /// Lire le perimetre du dossier
        /// </summary>
        /// <param name="domaineId">identifiant du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Le perimetre sinon null</returns>
        BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId);

        /// <summary>
        /// Ajouter Perimetre
        /// </summary>
        /// <param name="perimetre">Le perimetre à ajouter</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult AjouterPerimetre(Perimetre perimetre);

        /// <summary>
        /// Donner un perimetre par domaineId
        /// </summary>
        /// <param name="domaineId">Le domaine Id à charger</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<Perimetre> DonnerPerimetreParDomaineId(int domaineId);

        /// <summary>
        /// Lire un droit perimetre
        /// </summary>
        /// <param name="perimetreDomaineCourantId">Le perimetre du domaine courant</param>
        /// <param name="perimetreDomaineRecuId">Le perimetre du domaine recu</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult<DroitPerimetre> LireDroitPerimetre(Guid perimetreDomaineCourantId, Guid perimetreDomaineRecuId);

        /// <summary>
        /// Ajouter un droit perimetre
        /// </summary>
        /// <param name="droit">Le droit perimetre à ajouter</param>
        /// <returns>Le resultat de la methode</returns>
        BusinessResult AjouterDroitPerimetre(DroitPerimetre droit);

        /// <summary>
        /// Renvoyer une entreprise
        /// </summary>
        /// <param name="id">Id de l'entreprise a lire</param>
        /// <returns>L'entreprise</returns>
        BusinessResult<Entreprise> LireEntreprise(Guid id);

        /// <summary>
        /// Enregistrer une entreprise
        /// </summary>
        /// <param name="entreprise">Entreprise a sauvegarder</param>        
        /// <returns>Le resultat de la methode</returns>
        BusinessResult EnregistrerEntreprise(Entreprise entreprise);

        /// <summary>
        /// Enregistrer un dossier entreprise
        /// </summary>
        /// <param name="dossierEntreprise">Le dossier entreprise a sauvegarder</param>        
        /// <returns>Le resultat de la methode</returns>
        BusinessResult EnregistrerDossierEntp(DossierEntreprise dossierEntreprise);

        /// <summary>
        /// Enregistrer les preferences valeurs
        /// </summary>
        /// <param name="dossierId">dossier</param>
        /// <param name="preference">preferences valeurs passee en reference</param>        
        /// <returns>resultat de l'enregistrement</returns>
        BusinessResult EnregistrerPreferenceValeur(Guid dossierId, CO_PrefGenerale preference);

        /// <summary>
        /// Charger un agregat de preferences valeurs dans le but de les manipuler
        /// </summary>
       /// <param name="contexte">contexte preference</param>        
        /// <returns>agregat de preferences valeurs</returns>
        BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(ContextePreference contexte);

       /// <summary>
       /// Enregistrer les preferences valeurs
       /// </summary>
       /// <param name="contexte">contexte preference</param>
       /// <param name="preference">preferences valeurs passee en reference</param>
       /// <returns>resultat de l'enregistrement</returns>
        BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, CO_PrefGenerale preference);

        /// <summary>
        /// Met à jour la cle de confiance au demarrage d'Cynebex GI
        /// </summary>
        /// <param name="domaineId">domaineId</param>
        /// <param name="dossierId">dossierId</param>
        /// <param name="cleConfiancePrestataireDecrypt">cle de confiance prestataire decryptee</param>
        /// <param name="estPrestataire">true si c'est un domaine prestataire</param>
        /// <returns>resultat de la mise à jour</returns>
        BusinessResult MettreAJourCleConfiance(int domaineId, Guid dossierId, string cleConfiancePrestataireDecrypt, bool estPrestataire);

        /// <summary>
        /// Accesseur sur le flag EstVersionPrestataire de Cynebex GI
        /// </summary>
        bool EstVersionPrestataire { get; }

        /// <summary>
        /// Le type du dossier courant (Etalon ou dossier client)
        /// </summary>
        string TypeDossierCourant { get; }

        /// <summary>
        /// Accesseur sur le dossier courant
        /// </summary>
        Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier DossierCourant { get; }
    }
}
