using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.Data.DashBoard;

namespace Lanlavik.CFGIP.General.DashBoardMessages
{
    /// <summary>
    /// Home-screen message contract. Every operation is scoped by an Application code, and most are
    /// also scoped by a DisplayContext, so the same message id can hold a separate read or deleted
    /// state in each context. AccepterMessages takes a map from message id to context and returns a
    /// map from message id to flag, which lets callers match each answer to its message. Actions
    /// are identified by an int rather than a Guid. MarquerActionCommeExecutee takes no
    /// DisplayContext, but EstActionExecutee does, so the two calls are not scoped the same way.
    /// Every result is wrapped in BusinessResult, so errors come back as data and not as return
    /// values.
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IGestionMessagesEcranAccueilService : Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Accepte la liste des messages pour leur parametrage respectif
        /// </summary>
        /// <param name="application"> code i-series des messages </param>
        /// <param name="messagesinformation"> identifiant des messages et le contexte pour laquelle ils ont été affiché </param>
        [OperationContract]
        Data.BusinessResult<Dictionary<Guid, bool>> AccepterMessages(Lanlavik.CFGIP.Common.Application application, Dictionary<Guid, DisplayContext> messagesinformation);

        /// <summary>
        /// Marque un message comme lu
        /// </summary>
        /// <param name="application"> Code I-Series du message </param>
        /// <param name="messageId"> Identifiant du message non lu </param>
        /// <param name="displayContext"> Contexte d'affichage du message non lu </param>
        [OperationContract]
        Data.BusinessResult MarquerMessageCommeLu(Lanlavik.CFGIP.Common.Application application, Guid messageId, DisplayContext displayContext);

        /// <summary>
        /// Marque un message comme non lu
        /// </summary>
        /// <param name="application"> Code I-Series du message </param>
        /// <param name="messageId"> Identifiant du message non lu </param>
        /// <param name="displayContext"> Contexte d'affichage du message non lu </param>
        [OperationContract]
        Data.BusinessResult MarquerMessageCommeNonLu(Lanlavik.CFGIP.Common.Application application, Guid messageId, DisplayContext displayContext);

        /// <summary>
        /// supprimer un message
        /// </summary>
        /// <param name="application"> Code I-Series du message </param>
        /// <param name="messageId"> Identifiant du message à archiver </param>
        /// <param name="displayContext"> Contexte d'affichage du message à archiver </param>
        [OperationContract]
        Data.BusinessResult SupprimerMessage(Lanlavik.CFGIP.Common.Application application, Guid messageId, DisplayContext displayContext);

        /// <summary>
        /// Marque l'action comme executée
        /// </summary>
        /// <param name="application"> Code I-Series </param>
        /// <param name="idAction"> Identifiant de l'action </param>
        [OperationContract]
        Data.BusinessResult MarquerActionCommeExecutee(Lanlavik.CFGIP.Common.Application application, int idAction);

        /// <summary>
        /// Lit le statut d'une action
        /// </summary>
        /// <param name="application"> Code I-Series de l'action </param>
        /// <param name="idAction"> Identifiant de l'action </param>
        /// <param name="displayContext"> Contexte d'affichage de l'action </param>
        [OperationContract]
        Data.BusinessResult<bool> EstActionExecutee(Lanlavik.CFGIP.Common.Application application, int idAction, DisplayContext displayContext);
    }
}
