/*
 * Declares the contract that QuantiteService_Adapter implements. It joins IQuantiteService and
 * IServiceBase with a list of Quantite operations, each returning a BusinessResult wrapper. Most
 * of them take a dossier id, and many also take an exercice id. Changing a signature here also
 * means changing the matching adapter method, since the adapter implements this interface
 * directly.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale;
    using GI.ExternalEntities;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;

    /// <summary>
    /// Because the interface extends IQuantiteService, one public method in an implementing class
    /// covers a member of both interfaces when the signatures match.
    /// </summary>
    public interface IQuantiteServiceDynamic_ForWCF : IQuantiteService, IServiceBase
    {

        /// <summary>
        /// domaineId is nullable and may be left out, while the dossier and exercice ids are Guid
        /// values that callers always supply.
        /// </summary>
        BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantite(Nullable<System.Int32> domaineId, System.Guid dossierId, System.Guid exerciceId);
        /// <summary>
        /// This overload differs from the next one only by the exerciceId argument, and both take
        /// the entries to remove as a sequence of strings.
        /// </summary>
        BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Collections.Generic.IEnumerable<string> listeASupprimer);
        BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<string> listeASupprimer);
        /// <summary>
        /// Added and modified entries arrive as full Quantite objects, while removed entries arrive
        /// as Guid ids only, all in a single call together with the flag.
        /// </summary>
        BusinessResult EnregistrerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Quantite> quantiteAjoutees, System.Collections.Generic.List<Quantite> quantiteModifiees, System.Collections.Generic.List<System.Guid> quantiteIdSupprimees, Boolean estReportN1);
        BusinessResult<Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId);
        /// <summary>
        /// This is the same lookup as the Guid overload, keyed by a string code instead; overload
        /// resolution picks it when the third argument is a string.
        /// </summary>
        BusinessResult<Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, string quantiteCode);
        BusinessResult<bool> VerifierQuantiteSupprimable(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId);
        BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantiteEtalon(System.Guid dossierId);
        BusinessResult<ResultatCreation> CreerQuantiteDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceCibleId, string codeQuantite, Nullable<System.Guid> dossierEtalonMaitreId, Nullable<System.Int32> domaineEtalonMaitreId);
        BusinessResult<ResultatCreation> CreerQuantiteDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceCibleId, System.Guid quantiteEtalonId, System.Guid dossierEtalonId, System.Int32 domaineEtalonId);
        BusinessResult<Quantite> ChargerQuantiteDepuisEtalonParId(System.Guid dossierEtalonId, System.Int32 domaineEtalonId, System.Guid quantiteId);
        BusinessResult<ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId, System.Guid exerciceN1Id);
    }
}
