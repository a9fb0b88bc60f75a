/*
 * Declares the WCF contract for caisse settings: loading one Caisse by id or all Caisse of a
 * dossier, adding one, duplicating from a ParametrageDuplicationCaisse, and saving modifications
 * and deletions together. Every operation except DupliquerCaisse takes a domaineId int.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="ICaisseService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface ICaisseServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// caisseId comes before dossierId here. Both are Guids, so swapped arguments would still
        /// compile.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> ChargerCaisseParId(global::System.Guid caisseId, global::System.Guid dossierId, int domaineId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult<System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse>> ChargerListCaisse(global::System.Guid dossierId, int domaineId);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult AjouterCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse caisse, int domaineId);
        
        /// <summary>
        /// All duplication inputs travel in the single ParametrageDuplicationCaisse object, with no
        /// separate domaineId.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult DupliquerCaisse(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.ParametrageDuplicationCaisse parametrage);
        
        /// <summary>
        /// listeModif and listeSuppr are sent together in one call, with deviseParDefaut passed as
        /// a string for the whole batch. AjouterCaisse above handles a single new caisse instead.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult EnregistrerListeCaisse(System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeModif, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages.Caisse> listeSuppr, global::System.Guid dossierId, int domaineId, string deviseParDefaut);
    }
}
