#region Imports...
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel;


using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Service des interface de dossier
    /// </summary>
    [ServiceContract(Name = "IInterfaceDossierService")]
    [StandardFaultsAttribute()]
    public interface IInterfaceDossierServiceDynamic_ForWCF
    {
        #region InterfaceDossier


        /// <summary>
        /// Chargement de la liste des interface de communication
        /// </summary>
        /// <param name="dossierId">DossierId</param>
        /// <param name="domaineId">DomaineId</param>
        /// <param name="niveauContenuInterfaceDossier">NiveauContenuInterfaceDossier</param>
        /// <returns>BRInterfaceDossierListe</returns>
        [OperationContract]
        BusinessResult<List<InterfaceDossier>> ChargerListeInterfaceDossier(Guid dossierId, int domaineId, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        /// <summary>
        /// Modifier config interface du dossier
        /// </summary>
        /// <param name="listeInterfaceDossier">ListeInterfaceDossier</param>
        /// <returns>BRInterfaceDossier</returns>
        [OperationContract]
        BusinessResult ModifierOrdreListeInterfaceDossier(List<InterfaceDossierOrdre> listeInterfaceDossier);

        /// <summary>
        /// Modifier l'interface dossier
        /// </summary>
        /// <param name="interfaceDossier">InterfaceDossier</param>
        /// <returns>BRInterface</returns>
        [OperationContract]
        BusinessResult ModifierInterfaceDossier(InterfaceDossier interfaceDossier);

        /// <summary>
        /// Suppression de l'interface dossier
        /// </summary>
        /// <param name="paramCollaboratif">ParamCollaboratif</param>
        /// <returns>BRInterfaceDossier</returns>
        [OperationContract]
        BusinessResult SupprimerInterfaceDossier(ParamCollaboratif paramCollaboratif);

        /// <summary>
        /// Ajout de l'interface dossier
        /// </summary>
        /// <param name="interfaceDossier">InterfaceDossier</param>
        /// <param name="interfaceEtalonDossierId">InterfaceEtalonDossierId</param>
        /// <param name="interfaceEtalonId">InterfaceEtalonId</param>
        /// <param name="interfaceEtalonDomaineId">InterfaceEtalonDomaineId</param>
        [OperationContract]
        BusinessResult AjouterInterfaceDossier(InterfaceDossier interfaceDossier, Guid? interfaceEtalonDossierId, Guid? interfaceEtalonId, int? interfaceEtalonDomaineId);

        /// <summary>
        /// Chargement de l'interface de communication par Id
        /// </summary>
        /// <param name="interfaceDossierId">InterfaceDossierId</param>
        /// <param name="domaineId">DomaineId</param>
        /// <param name="dossierId">DossierId</param>
        /// <param name="niveauContenuInterfaceDossier">NiveauContenuInterfaceDossier</param>
        /// <returns>BRInterfaceDossier</returns>
        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierParId(Guid interfaceDossierId, int domaineId, Guid dossierId, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        /// <summary>
        /// Charger l'interface dossier par ParamId
        /// </summary>
        /// <param name="paramCollaboratif">ParamCollaboratif</param>
        /// <param name="niveauContenuInterfaceDossier">NiveauContenuInterfaceDossier</param>
        /// <returns>BRInterfaceDossier</returns>
        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierParParamId(ParamCollaboratif paramCollaboratif, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        /// <summary>
        /// Charger la liste des interfaceDossier Etalon Par CoupleId
        /// </summary>
        /// <param name="listeCoupleDossierIdDomaineIdEtalon">Liste CoupleId</param>
        /// <param name="niveauContenuInterfaceDossier">NiveauContenuInterfaceDossier</param>
        /// <returns>BRInterfaceDossierListe</returns>
        [OperationContract]
        BusinessResult<List<InterfaceDossier>> ChargerListeInterfaceDossierEtalon(List<Tuple<Guid, int>> listeCoupleDossierIdDomaineIdEtalon, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        /// <summary>
        /// Charger inteface dossier preference
        /// </summary>
        /// <param name="paramCollaboratif">ParamCollaboratif</param>
        /// <param name="niveauContenuInterfaceDossier">NiveauContenuInterfaceDossier</param>
        /// <returns>BRInterfaceDossier</returns>
        [OperationContract]
        BusinessResult<InterfaceDossier> ChargerInterfaceDossierPreference(ParamCollaboratif paramCollaboratif, NiveauContenuInterfaceDossier niveauContenuInterfaceDossier);

        /// <summary>
        /// Récupérer l'état de surcharge d'une table de correspondance
        /// </summary>
        /// <param name="paramImportsDossiers">ParamImportDossier</param>
        /// <returns>Succès</returns>
        [OperationContract]
        BusinessResult<InterfaceDossierSurcharge> EstSurchargerTableCorrespondance(ParamCollaboratif paramImportsDossiers);

        /// <summary>
        /// Modifier le champ Surcharge avec la valeur donnée en param pour le type de la table de correspondance envoyé en param.
        /// </summary>
        /// <param name="dossierId">DossierId</param>
        /// <param name="domaineId">DomaineId</param>
        /// <param name="interfaceDossierId">InterfaceDossierId</param>
        /// <param name="typeTableCorrespondance">TypeTableCorrespondance</param>
        /// <param name="estSurcharge">EstSurcharge</param>
        /// <returns>Succès</returns>
        [OperationContract]
        BusinessResult<InterfaceDossier> ModifierSurchargeCorrespondance(Guid dossierId, int domaineId, Guid interfaceDossierId, TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge);

        /// <summary>
        /// Modifier le champ Surcharge avec la valeur donnée en param pour le type de la table de correspondance envoyé en param.
        /// </summary>
        /// <param name="paramCollaboratif">ParamCollaboratif</param>
        /// <param name="typeTableCorrespondance">TypeTableCorrespondance</param>
        /// <param name="estSurcharge">EstSurcharge</param>
        /// <returns>Succès</returns>
        [OperationContract]
        BusinessResult<InterfaceDossier> ModifierSurchargeCorrespondanceParParamId(ParamCollaboratif paramCollaboratif, TypeTableCorrespondance typeTableCorrespondance, bool estSurcharge);

        #endregion

        #region InterfaceDossierLigne

        /// <summary>
        /// Charger liste import ligne
        /// </summary>
        /// <param name="paramCollaboratif">ParamCollaboratif</param>
        /// <param name="typeInterface">TypeInterface</param>
        /// <returns>BRImportLigne</returns>
        [OperationContract]
        BusinessResult<List<InterfaceDossierColonne>> ChargerListeColonneDossier(ParamCollaboratif paramCollaboratif, TypeInterface typeInterface);

        #endregion

        #region Récupérer la liste des domaine en fonction du domaine de la plateforme

        /// <summary>
        /// Liste des Interface en fonction du domaine de la plateforme
        /// </summary>
        /// <param name="domaineId">Id du domaine de la plateforme</param>
        /// <returns>Liste du type InterfaceDossier</returns>
        [OperationContract]
        BusinessResult<List<InterfaceDossier>> ChargerListeInterfaceDossierDuplication(int domaineId);

        #endregion

        #region Methodes CodeDevise

        /// <summary>
        /// Charger la liste des codes devises
        /// </summary>
        /// <returns>Liste de string code devise</returns>
        [OperationContract]
        BusinessResult<List<string>> ChargerListeCodeDevise();

        #endregion

        #region Méthodes pour Typecol

        /// <summary>
        /// Permet de récupérer la liste des types de colonnes en fonction du type de l’interface de production. Le type d’interface sélectionné est juste un filtre supplémentaire.
        /// </summary>
        /// <param name="interfaceDossier">Interface dossier modifiable</param>
        /// <returns>Renvoie la liste des type Colonnes</returns>
        [OperationContract]
        BusinessResult<List<TypeCol>> ChargerListeTypeColonneInterface(InterfaceDossier interfaceDossier);

        #endregion

        #region DUPLICATION

        /// <summary>
        /// Duplique les paramétrages du dossier + interface dossier speciaux du dossier vers les autres
        /// </summary>
        /// <param name="domaineIdSource">Domaine du dossier source</param>
        /// <param name="dossierIdSource">Dossier ID source</param>
        /// <param name="domaineIdCible">Domaine du dossier cible</param>
        /// <param name="dossierIdCible">Dossier ID cible</param>
        /// <returns>RetCode</returns>
        /// <remarks>Modifie UniqueIP0001062</remarks>
        [OperationContract]
        BusinessResult DupliquerInterfaceDossierVersAutreDossier(int domaineIdSource, Guid dossierIdSource, int domaineIdCible, Guid dossierIdCible);

        #endregion

        /// <summary>
        /// Permet à l'interface de MAJ une interface dossier comme ayant été modifiée par l'utilisateur (Pas au chargement)
        /// </summary>
        /// <returns>Retournera toujours OK</returns>
        [OperationContract]
        BusinessResult MarquerInterfaceDossierEstModifiee(int domaineId, Guid dossierId, Guid interfaceDossierId);
    }
}
