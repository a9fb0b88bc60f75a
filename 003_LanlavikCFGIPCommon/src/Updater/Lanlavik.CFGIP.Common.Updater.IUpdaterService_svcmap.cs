/*
 * Declares the WCF contract for update parameter files. One operation returns ParamUpdate files
 * for the current Version and a list of rights given as string and bool pairs. The other takes
 * back fichiersTraites with that Version and a test-list flag.
 */
namespace Lanlavik.CFGIP.Common.Updater {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    [System.ServiceModel.ServiceContractAttribute(Name="IUpdaterService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IUpdaterServiceDynamic_ForWCF {
        
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<ParamUpdate>> ObtientLesFichiersParametres(System.Version versionCourante, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> droits);

        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult TraiteLesFichiersParams(System.Collections.Generic.IEnumerable<ParamUpdate> fichiersTraites, System.Version versionCourante, bool estUneListeDeTest);
    }
}
