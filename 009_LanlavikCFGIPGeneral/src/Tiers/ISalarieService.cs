/*
 * Declares the WCF service contract for Salarie records. Callers can read one by its Guid or by
 * code within a perimeter, and check whether a code is already taken in a perimeter. They can also
 * add, modify or delete a Salarie, and attach one or several of them to an account number. Each
 * operation answers with a BusinessResult, which is generic when a value comes back.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ISalarieService : IServiceBase
    {
        /// <summary>
        /// Keys are Salarie ids and values are perimeter ids, so a Salarie can appear at most once
        /// per call, with a single perimeter.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult MettreAJourSalarieCompte(Dictionary<Guid, Guid> listeSalarieIdEtPerimetreId, string noCpte);
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterListeSalarieCompte(string noCpte, List<Guid> listeSalarieId);
        [OperationContract]
        Lanlavik.Data.BusinessResult<Salarie> LireSalarie(Guid salarieId);
        /// <summary>
        /// A code identifies a Salarie only together with a perimeter, which is why this read and
        /// ExisteSalarieCode both take the perimeter id.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Salarie> LireSalarieSurPerimetre(string codeSalarie, Guid perimetreId);
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterSalarieCompte(Guid salarieId, string noCpte);
        [OperationContract]
        Lanlavik.Data.BusinessResult<bool> ExisteSalarieCode(Guid perimetreId, string codeSalarie);
        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterSalarie(Salarie salarie);
        [OperationContract]
        Lanlavik.Data.BusinessResult ModifierSalarie(Salarie salarie);
        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerSalarie(Guid salarieId);
    }
}
