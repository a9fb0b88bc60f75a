/*
 * WCF contract for PartenaireCFGIP partners and the data attached to them. It covers the partners
 * themselves, their links to tiers, the AdhesionVisaFiscal entries of tiers and their numbered
 * registers, SIRET checks, and conventions. Reads return BusinessResult<T> and writes return a
 * plain BusinessResult. Several checks answer with a bool or a string value instead. A register is
 * identified by a partner Guid plus an int number.
 */
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    [ServiceContract]
    [StandardFaults]
    public interface IPartenaireService : IServiceBase
    {
        [OperationContract]
        BusinessResult<PartenaireCFGIP> LirePartenaire(Guid idPartenaire);
        [OperationContract]
        BusinessResult<List<PartenaireCFGIP>> LireListePartenaires(CriteresPartenaire criteres);
        [OperationContract]
        BusinessResult EnregistrerPartenaire(List<PartenaireCFGIP> partenaires);
        [OperationContract]
        BusinessResult SupprimerPartenaire(Guid idPartenaire);
        [OperationContract]
        BusinessResult<bool> VerifieCodePartenaireUtilisee(string codePartenaire);
        [OperationContract]
        BusinessResult<List<ClientConcernePartenaire>> LireListeClientsConcernes(Guid idPartenaire);
        /// <summary>
        /// Changed links and removed links come in two separate lists, so a single call can apply
        /// both kinds of change.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerLienPartenaireTiers(List<PartenaireTiers> partenairesTiersModifies, List<PartenaireTiers> partenairesTiersSupprimes);
        [OperationContract]
        BusinessResult<List<PartenaireTypeConvention>> LireListePartenaireTypeConvention(Guid partenaireId);
        /// <summary>
        /// Takes a set of partners and returns those reported as PartenaireNonSupprimable. A caller
        /// can run this before SupprimerPartenaire or before listing ids for deletion in
        /// EnregistrerListePartenaire.
        /// </summary>
        [OperationContract]
        BusinessResult<List<PartenaireNonSupprimable>> VerificationUtilisationPartenaire(IEnumerable<PartenaireCFGIP> partenaires);
        /// <summary>
        /// Unlike EnregistrerPartenaire, which takes one list, this operation splits additions,
        /// modifications and deletions, with deletions given only by id.
        /// </summary>
        [OperationContract]
        BusinessResult EnregistrerListePartenaire(IEnumerable<PartenaireCFGIP> listePartenaireAjout, IEnumerable<PartenaireCFGIP> listePartenaireModif, IEnumerable<Guid> listeIdPartenaireSuppr);
        [OperationContract]
        BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Guid tiersId);
        /// <summary>
        /// WCF refuses two operations with the same name, so this overload is published as
        /// ListeAdhesionsPlusieursTiers. It runs on a caller-supplied ConnectBase for many tiers at
        /// once, and derniereAdhesion is passed as a flag.
        /// </summary>
        [OperationContract(Name = "ListeAdhesionsPlusieursTiers")]
        BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(ConnectBase connexion, IList<Guid> listeTiersId, bool derniereAdhesion);
        /// <summary>
        /// Answers with a string rather than a bool, as EstSiretUtiliseParPartenaire and its CEC
        /// variant do.
        /// </summary>
        [OperationContract]
        BusinessResult<string> EstNumeroRegistreUtilise(Guid partenaireId, int numeroRegistre);
        [OperationContract]
        BusinessResult<ResultatVerificationNumeroRegistreSuperieur> ExisteNumeroRegistreSuperieur(Guid partenaireId, int numeroRegistre);
        [OperationContract]
        BusinessResult VerifierChronologieRegistreVisaFiscal(AdhesionVisaFiscal adhesionAVerifier);
        [OperationContract]
        BusinessResult<bool> TiersPorteAdhesionVisaFiscalValide(Guid tiersId);
        [OperationContract]
        BusinessResult ValiderRegistreVisaFiscal(Guid partenaireId, int numeroRegistre);
        /// <summary>
        /// Register numbers are ints scoped to one partner. This call and
        /// DonnerDernierNumeroRegistreValide each return one such number for the given partner.
        /// </summary>
        [OperationContract]
        BusinessResult<int> DonnerProchainNumeroRegistreDisponible(Guid partenaireId);
        [OperationContract]
        BusinessResult<string> EstSiretUtiliseParPartenaire(string siret, string codePartenaire);
        [OperationContract]
        BusinessResult<string> EstSiretUtiliseParPartenaireCEC(string siret, string codePartenaire);
        [OperationContract]
        BusinessResult<int> DonnerDernierNumeroRegistreValide(Guid partenaireId);
        /// <summary>
        /// A single convention is addressed by three Guids here and in LireConvention: type
        /// convention, partner-entreprise-tiers link, and tiers. EnregistrerConvention instead
        /// saves whole Convention objects in bulk.
        /// </summary>
        [OperationContract]
        BusinessResult SupprimerConvention(Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId);
        [OperationContract]
        BusinessResult<Convention> LireConvention(Guid typeConventionId, Guid partenaireEntrepriseTiersId, Guid tiersId);
        [OperationContract]
        BusinessResult EnregistrerConvention(IEnumerable<Convention> listeConvention);
        [OperationContract]
        BusinessResult<List<Convention>> LireConventionCriteres(CriteresConvention criteresConvention);
        /// <summary>
        /// Selects the conventions of one dossier for a given TypeFlux and FormatEDI.
        /// </summary>
        [OperationContract]
        BusinessResult<List<Convention>> ChargerListeConvention(Guid dossierId, TypeFlux typeFlux, FormatEDI formatEDI);
        [OperationContract]
        BusinessResult<TypeConvention> ChargerTypeConvention(Guid typeConventionId);
        [OperationContract]
        BusinessResult<PartenaireTiers> ChargerPartenaireTiersOGA(Guid dossierId, Guid partenaireId);
    }
}
