/*
 * Declares the WCF contract through which clients load, save, recode and purge DossierEtalon
 * records and the LienDossierEtalon links between a dossier and them, and read the authorisations
 * attached to a dossier. Every operation answers with a BusinessResult, either bare or carrying
 * the loaded data, and the StandardFaults attribute covers the whole contract.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Clients see the Name given here, not the C# interface name, so renaming it changes the
    /// contract name and action addresses that existing clients depend on.
    /// </summary>
    [ServiceContract(Name = "IDossierEtalonService")]
    [StandardFaults]
    public interface IDossierEtalonServiceDynamic_ForWCF
    {
        [OperationContractAttribute]
        BusinessResult<DossierEtalon> ChargerDossierEtalon(Guid dossierEtalonId, Int32 domaineId);

        [OperationContractAttribute]
        BusinessResult EnregistrerDossierEtalon(DossierEtalon dossierEtalon);

        [OperationContractAttribute]
        BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalon();

        [OperationContractAttribute]
        BusinessResult<List<DossierEtalon>> ChargerListeDossierEtalonParListe(List<Guid> listeACharger);

        [OperationContractAttribute]
        BusinessResult<Dictionary<Guid, Tuple<string,string>>> ChargerListeIdDossierEtalonRepcta();

        [OperationContractAttribute]
        BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalon(Guid dossierId);

        /// <summary>
        /// Takes the same dossier key as ChargerListeLienDossierEtalon plus a RoleEtalon, so only
        /// links for that role are asked for.
        /// </summary>
        [OperationContractAttribute]
        BusinessResult<List<LienDossierEtalon>> ChargerListeLienDossierEtalonParRole(Guid dossierId, RoleEtalon role);

        [OperationContractAttribute]
        BusinessResult<List<DossierEtalon>> ChargerListeEtalonsAptesPourEnvoiPlateforme();

        /// <summary>
        /// Besides the etalon's Guid and domain, takes a flag for the common domain, the
        /// NiveauContenuDossier to load and a list of roles; the result is Dossier objects, not
        /// links.
        /// </summary>
        [OperationContractAttribute]
        BusinessResult<List<Dossier>> ChargerListeDossierEnLienValideAvecEtalon(Guid dossierEtalonId, Int32 domaineEtalonId, bool traiterDomaineCommun, NiveauContenuDossier niveauContenuDossier, List<RoleEtalon> listeRoleEtalon);

        [OperationContractAttribute]
        BusinessResult VerifierLienDossierEtalon(Guid dossierId);

        [OperationContractAttribute]
        BusinessResult EnregistrerListeLienDossierEtalon(List<LienDossierEtalon> listeLien, Guid dossierId);


        /// <summary>
        /// Unlike EnregistrerListeLienDossierEtalon, takes no dossierId, so the links sent may
        /// belong to several dossiers.
        /// </summary>
        [OperationContractAttribute]
        BusinessResult EnregistrerListeLienDossierEtalonMultiDossier(List<LienDossierEtalon> listeLien);

        [OperationContractAttribute]
        BusinessResult<PropAutorisationEtalon> DonnerAutorisationsEtalon(Guid dossierId);


        [OperationContractAttribute]
        BusinessResult RecodifierDossierEtalon(Guid dossierEtalonId, String nouveauCode);


        [OperationContractAttribute]
        BusinessResult PurgerLiensNonValides(Guid dossierId);

        [OperationContractAttribute]
        BusinessResult<bool> EstDossierEtalonUtiliseParCode(String codeDossierEtalon);

        [OperationContractAttribute]
        BusinessResult SupprimerResidusDossierEtalon(Guid idDossierEtalon, String codeDossier);

    }
}
