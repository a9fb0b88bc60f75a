/*
 * Tracks which home-screen messages a user has been given, has read or has deleted, per
 * application and display context, with each call handed to GestionMessagesEcranAccueilDAL. In
 * AccepterMessages, incoming ids are grouped by display context and the DAL is asked which already
 * exist. The missing ones are inserted inside one data access session, and each kept id is
 * returned with whether it has a read date. The other methods set or clear read and deletion
 * dates, or query and mark executed actions.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.DashBoard;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.DashBoardMessages
{
  public class GestionMessagesEcranAccueilService : ServiceBase, IGestionMessagesEcranAccueilService
  {
    #region Methodes publiques

    /// <summary>
    /// Example: {A→ctx1, B→ctx1, C→ctx2} is grouped as ctx1:[A,B] and ctx2:[C]; if the DAL returns
    /// A unread and C deleted, only B is still unknown, so B is inserted and the result is
    /// {A:false, B:false}, with C left out.
    /// </summary>
    public BusinessResult<Dictionary<Guid, bool>> AccepterMessages(Application application, Dictionary<Guid, DisplayContext> messagesinformation)
    {
      var resultatDeLaFonction = new BusinessResult<Dictionary<Guid, bool>>() { Value = new Dictionary<Guid, bool>() };
      var gestionMessagesEcranAccueilDAL = new GestionMessagesEcranAccueilDAL();

      // Grouper les ids des messages par contexte
      var dictionnaireListeMessagesSelonContexte = CreerDictionnaireListeMessagesSelonContexte(messagesinformation);

      // Parcourir les ids des messages dont l'utilisateur dispose
      var messagesInconnusPourLeMoment = messagesinformation.Keys.ToList();
      var messagesDejaPresentsDansLaBase = new List<MessageEcranAccueil>();
      foreach (var contexteEtListeDesMessages in dictionnaireListeMessagesSelonContexte)
      {
        // Appeler la base pour savoir si les messages sont déjà fournis
        var lireMessagesResult = gestionMessagesEcranAccueilDAL.LireMessages(application, contexteEtListeDesMessages.Key, contexteEtListeDesMessages.Value);
        // Merge carries a DAL failure into the result; the loop stops at the first one, and every
        // later step is skipped because each checks IsSuccess.
        resultatDeLaFonction.Merge(lireMessagesResult);
        if (!resultatDeLaFonction.IsSuccess)
        {
          break;
        }

        // Supprimer ces messages de la liste des nouveux messages
        messagesInconnusPourLeMoment = messagesInconnusPourLeMoment.Except(lireMessagesResult.Value.Select(message => message.Id)).ToList();
        messagesDejaPresentsDansLaBase.AddRange(lireMessagesResult.Value.Where(message => !message.DateSuppression.HasValue));
      }

      // Avec les nouveaux messages, on appelle la BDD pour les mettre à disposition pour l'utilisateur
      if (resultatDeLaFonction.IsSuccess)
      {
        // The session wraps all the inserts and is completed only when every AjouterMessage call
        // succeeded.
        using (var dataAccessSession = new CFGIPDataAccessSession(resultatDeLaFonction))
        {
          foreach (var idDuMessage in messagesInconnusPourLeMoment)
          {
            resultatDeLaFonction.Merge(gestionMessagesEcranAccueilDAL.AjouterMessage(application, idDuMessage));

            // A newly inserted message has no read date, so it is reported as unread (false).
            messagesDejaPresentsDansLaBase.Add(new MessageEcranAccueil() { Id = idDuMessage });

            if (!resultatDeLaFonction.IsSuccess)
            {
              break;
            }
          }
          if (resultatDeLaFonction.IsSuccess)
          {
            dataAccessSession.Complete();
          }
        }
      }

      // On renseigne le dictionnaire des IDs et de la propriété DateLecture
      if (resultatDeLaFonction.IsSuccess)
      {
        // The dictionary is filled only when every read and insert succeeded; otherwise the caller
        // gets the failure with an empty dictionary.
        foreach (var message in messagesDejaPresentsDansLaBase)
        {
          resultatDeLaFonction.Value.Add(message.Id, message.DateLecture.HasValue);
        }
      }

      return resultatDeLaFonction;
    }

    public BusinessResult<bool> EstActionExecutee(Application application, Int32 idAction, DisplayContext displayContext)
    {
      var gestionMessagesEcranAccueilDAL = new GestionMessagesEcranAccueilDAL();
      return gestionMessagesEcranAccueilDAL.EstActionExecutee(idAction, displayContext);
    }

    public BusinessResult MarquerActionCommeExecutee(Application application, Int32 idAction)
    {
      var gestionMessagesEcranAccueilDAL = new GestionMessagesEcranAccueilDAL();
      return gestionMessagesEcranAccueilDAL.MarquerActionCommeExecutee(application, idAction);
    }

    public BusinessResult MarquerMessageCommeLu(Application application, Guid messageId, DisplayContext displayContext)
    {
      var gestionMessagesEcranAccueilDAL = new GestionMessagesEcranAccueilDAL();
      // The current local time becomes the read date; MarquerMessageCommeNonLu passes null to
      // clear it, so AccepterMessages reports the message as unread again.
      return gestionMessagesEcranAccueilDAL.RenseignerDateLectureMessage(displayContext, application, messageId, DateTime.Now);
    }

    public BusinessResult MarquerMessageCommeNonLu(Application application, Guid messageId, DisplayContext displayContext)
    {
      var gestionMessagesEcranAccueilDAL = new GestionMessagesEcranAccueilDAL();
      return gestionMessagesEcranAccueilDAL.RenseignerDateLectureMessage(displayContext, application, messageId, null);
    }

    public BusinessResult SupprimerMessage(Application application, Guid messageId, DisplayContext displayContext)
    {
      var gestionMessagesEcranAccueilDAL = new GestionMessagesEcranAccueilDAL();
      // A deletion date makes AccepterMessages leave the message out of its result without
      // re-inserting it.
      return gestionMessagesEcranAccueilDAL.RenseignerDateSuppressionMessage(displayContext, application, messageId, DateTime.Now);
    }
    #endregion Methodes publiques

    #region Methodes privees
    /// <summary>
    /// Inverts the map into one list of ids per display context, in input enumeration order; a null
    /// input gives an empty dictionary.
    /// </summary>
    private static Dictionary<DisplayContext, List<Guid>> CreerDictionnaireListeMessagesSelonContexte(Dictionary<Guid, DisplayContext> dictionnaireContexteSelonId)
    {
      var dictionnaireTypeMessageSelonDisplayContext = new Dictionary<DisplayContext, List<Guid>>();
      if (dictionnaireContexteSelonId != null)
      {
        foreach (var kvpIdContexte in dictionnaireContexteSelonId)
        {
          if (!dictionnaireTypeMessageSelonDisplayContext.ContainsKey(kvpIdContexte.Value))
          {
            dictionnaireTypeMessageSelonDisplayContext.Add(kvpIdContexte.Value, new List<Guid>());
          }
          dictionnaireTypeMessageSelonDisplayContext[kvpIdContexte.Value].Add(kvpIdContexte.Key);
        }
      }
      return dictionnaireTypeMessageSelonDisplayContext;
    }
    #endregion Methodes privees
  }
}
