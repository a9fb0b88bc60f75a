using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.Updater
{
    /// <summary>
    /// Contrat du service UpdaterService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUpdaterService : IServiceBase
    {
        /// <summary>
        ///ObtientLesFichiersParametres
        /// </summary>
        /// <param name="versionCourante">タイプ "System.Version" のオブジェクト</param>
        /// <param name="droits">タイプ "System.Collections.Generic.List`1[System.Collections.Generic.KeyValuePair`2[System.String,System.Boolean]]" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.Data.BusinessResult`1[System.Collections.Generic.IEnumerable`1[Lanlavik.CFGIP.Common.Updater.ParamUpdate]]" のオブジェクト</returns>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate>> ObtientLesFichiersParametres(System.Version versionCourante, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> droits);

        /// <summary>
        ///TraiteLesFichiersParams
        /// </summary>
        /// <param name="fichiersTraites">タイプ "System.Collections.Generic.IEnumerable`1[Lanlavik.CFGIP.Common.Updater.ParamUpdate]" のオブジェクト</param>
        /// <param name="versionCourante">タイプ "System.Version" のオブジェクト</param>
        /// <param name="estUneListeDeTest">タイプ "System.Boolean" のオブジェクト</param>
        /// <returns>タイプ "Lanlavik.Data.BusinessResult" のオブジェクト</returns>
        [OperationContract]
        Lanlavik.Data.BusinessResult TraiteLesFichiersParams(System.Collections.Generic.IEnumerable<Lanlavik.CFGIP.Common.Updater.ParamUpdate> fichiersTraites, System.Version versionCourante, bool estUneListeDeTest);
    }
}
