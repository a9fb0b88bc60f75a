/*
 * WCF contract that reads two settings of a domain chosen by its int id: the base's System.Version
 * and a bool flag for the collaborative base.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Domaine
{
	[ServiceContract]
	[StandardFaults]
    public interface IParametreService : IServiceBase
    {
        [OperationContract]
        BusinessResult<Version> DonnerVersionBase(int domaineId);

        [OperationContract]
        BusinessResult<bool> DonnerParametreBaseCollaborative(int domaineId);
    }
}
