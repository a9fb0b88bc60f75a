using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common.Updater
{
    /// <summary>
    /// Contrat du service UpdaterService : les fichiers de paramètres à mettre à jour selon la version du client.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUpdaterService : IServiceBase
    {
        ///<summary>
        ///Fichiers de paramètres à mettre à jour pour la version courante et les droits donnés
        ///</summary>
        [OperationContract]
        BusinessResult<IEnumerable<ParamUpdate>> ObtientLesFichiersParametres(Version versionCourante, List<KeyValuePair<string, bool>> droits);

        ///<summary>
        ///Traite les fichiers de paramètres mis à jour
        ///</summary>
        [OperationContract]
        BusinessResult TraiteLesFichiersParams(IEnumerable<ParamUpdate> fichiersTraites, Version versionCourante, bool estUneListeDeTest);
    }
}
