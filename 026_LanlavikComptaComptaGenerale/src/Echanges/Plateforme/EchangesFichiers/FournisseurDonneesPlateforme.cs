/*
 * Data-access contracts for exchanging files with the platform. A base contract gathers shared
 * lookups: folders by code or id, perimeters, étalon links, general preferences, company and user
 * data, token reading, and report saving. The sending and receiving contracts each extend it with
 * their transfer calls, and both report progress through an INotificationProgression. The
 * publication contract extends the sending one. A separate contract exposes only the FAH mode
 * flag.
 */
using System;

using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;

using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Parametres;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// DonnerDossier and DonnerLiensEtalonDossier each have overloads taking either the folder code
    /// or its Guid.
    /// </summary>
    public interface IFournisseurDonneesEchangePlateformeBase
    {
        BusinessResult EnregistrerRapport(TreatmentReport rapport);
        /// <summary>
        /// The full name picks the compta Dossier over any same-named type from the other imported
        /// namespaces.
        /// </summary>
        BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> DonnerDossier(string codeDossier);
        BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> DonnerDossier(Guid dossierId);
        BusinessResult<Perimetre> DonnerPerimetreDossier(Guid dossierId);
        BusinessResult<Perimetre> DonnerPerimetre(Guid perimetreId);
        BusinessResult<System.Collections.Generic.List<LienDossierEtalon>> DonnerLiensEtalonDossier(Int32 domaineId, Guid dossierId);
        BusinessResult<System.Collections.Generic.List<LienDossierEtalon>> DonnerLiensEtalonDossier(Int32 domaineId, String codeDossier);
        BusinessResult<DossierParamPlateformeIntermediation> DonnerDossierPlateforme(int domaineId, Guid dossierId);
        BusinessResult<CO_PrefGenerale> DonnerPrefGenerale(Guid dossierId);
        BusinessResult EnregistrerPrefGenerale(Guid dossierId, CO_PrefGenerale prefGenerale);
        BusinessResult<EntrepriseDescriptionInfosComptables> DonnerEntrepriseDescriptionInfosComptables(Guid entrepriseTiersId);
        BusinessResult<CFGIP.General.Tiers.Utilisateurs.Utilisateur> DonnerInfosUtilisateur(Guid utilisateurId);
        /// <summary>
        /// Unlike its neighbours, this returns a plain string rather than a BusinessResult.
        /// </summary>
        String ObtenirCheminDossier(String codeDossier);
        BusinessResult<TokenTortaliaLive> LireTokenPlateforme(Int32 domaineId, String token);
    }

    /// <summary>
    /// Sending side: adds the file upload and token retrieval on top of the shared lookups.
    /// </summary>
    public interface IFournisseurDonneesEchangePlateformeEnvoie : IFournisseurDonneesEchangePlateformeBase
    {
        /// <summary>
        /// Progress is pushed through the INotificationProgression passed in.
        /// </summary>
        BusinessResult EnvoyerFichier(Parametrages.ParamEnvoiFichier paramEnvoiFichier, Parametrages.INotificationProgression notificationProgression);
        BusinessResult<String> ObtenirTokenTortaliaLive(Int32 domaineId, Guid dossierId, String codeDossier, String libelleDossier);
    }

    /// <summary>
    /// Receiving side: adds download, listing, acknowledgement and sync-recording calls to the
    /// shared lookups.
    /// </summary>
    public interface IFournisseurDonneesEchangePlateformeReception : IFournisseurDonneesEchangePlateformeBase
    {
        BusinessResult<String> ObtenirFichier(Parametrages.ParamReceptionFichier parametre, Parametrages.INotificationProgression notification);
        BusinessResult<System.Collections.Generic.List<Fichier>> ObtenirListeFichierAReceptionner(Parametrages.ParamListeFichierDossier parametre, Parametrages.INotificationProgression notification);
        /// <summary>
        /// Takes the same ParamReceptionFichier type as ObtenirFichier.
        /// </summary>
        BusinessResult NotifierPlateformeReceptionfichier(Parametrages.ParamReceptionFichier parametre, Parametrages.INotificationProgression notification);
        BusinessResult EntregistrerSynchroFichierRecu(Fichier fichierPlateforme);
        BusinessResult<System.Collections.Generic.List<Fichier>> ListerFichiersEtalon(Parametrages.ParamListeFichierEtalon param);
        BusinessResult<Perimetre> DonnerPerimetreDomaine(Int32 domaineId);
        BusinessResult VerifierEtAjouterLienDomaineCourant(Int32 domaineId, Guid perimetreId);
    }

    /// <summary>
    /// Kept apart from the exchange contracts, it exposes only the FAH mode flag.
    /// </summary>
    public interface IFournisseurDonneesParametrageFAH
    {
        Boolean EstModeFAH { get; }
    }

    /// <summary>
    /// Publication builds on the sending contract, adding notification settings, company DP data
    /// and file-state updates.
    /// </summary>
    public interface IFournisseurDonneesPublicationFichiers : IFournisseurDonneesEchangePlateformeEnvoie
    {
        BusinessResult<ParametresNotificationV1> DonnerParametresNotification();
        BusinessResult<DPEntreprise> DonnerDPEntreprise(Guid entrepriseTiersId);
        BusinessResult ModifierEtatFichier(Parametrages.ParamModifierEtat parametre);
    }

}
