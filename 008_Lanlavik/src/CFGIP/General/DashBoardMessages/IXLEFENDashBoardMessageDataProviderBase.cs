/*
 * Bridges dashboard message operations to IGestionMessagesEcranAccueilService, passing along the
 * Application that each concrete subclass supplies. AcceptMessages sends every message id with its
 * display context in one call, then keeps only the messages the service answered for and sets
 * their read flag from that answer. The other overrides forward a single message or action
 * straight to the service and return its result unchanged. Message ids are strings that must parse
 * as Guids, because each one is converted with new Guid before it is sent.
 */
using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General;
using Lanlavik.Data;
using Lanlavik.Progiciel.DashBoard;
using Lanlavik.Progiciel.Data.DashBoard;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.DashBoardMessages
{
	public abstract class IXLEFENDashBoardMessageDataProviderBase : DashBoardMessageDataProviderBase
	{
		public abstract Common.Application Application { get; }

		public override BusinessResult<IList<UIDashBoardMessage>> AcceptMessages(IList<UIDashBoardMessage> messages)
		{
			BusinessResult<IList<UIDashBoardMessage>> acceptBR = new BusinessResult<IList<UIDashBoardMessage>>();
			// Value starts as an empty list, so a null or empty input returns an empty list
			// without calling the service.
			acceptBR.Value = new List<UIDashBoardMessage>();

			if (messages.IsNotNullOrEmpty())
			{
				//On remplit un dico avec les messages de la liste et les display context
				Dictionary<Guid, DisplayContext> dicDisplayContext = new Dictionary<Guid, DisplayContext>();
				foreach (UIDashBoardMessage item in messages)
				{
					// Dictionary.Add throws on a second message with the same Id, and new Guid
					// throws when an Id is not Guid-formatted, so either case aborts the whole
					// accept.
					dicDisplayContext.Add(new Guid(item.Id), item.DisplayContext);
				}

				//On appelle notre service
				BusinessResult<Dictionary<Guid, bool>> res = ServiceProviderHelper<IGestionMessagesEcranAccueilService>.Instance.AccepterMessages(this.Application, dicDisplayContext);

				//On merge dans notre accept
				acceptBR.Merge(res);

				//Liste des UIDashBoardMessages
				List<UIDashBoardMessage> listeUIDashBoardMessages = new List<UIDashBoardMessage>();

				// The input is walked a second time so the output keeps the caller's order;
				// messages missing from the service's dictionary are dropped. Example: sending A,
				// B and C and getting back {A: true, C: false} yields [A read, C unread].
				foreach (UIDashBoardMessage item in messages)
				{
					bool estMessageLu;

					//Si le message a été traité :
					if (res.Value.TryGetValue(new Guid(item.Id), out estMessageLu))
					{
						//On met à jour la lecture
						item.IsRead = estMessageLu;

						listeUIDashBoardMessages.Add(item);
					}
				}

				// Replaces the empty list set at the start with only the messages the service
				// answered for.
				acceptBR.Value = listeUIDashBoardMessages;
			}
			return acceptBR;
		}

		public override BusinessResult DeleteMessage(UIDashBoardMessage message)
		{
			return ServiceProviderHelper<IGestionMessagesEcranAccueilService>.Instance.SupprimerMessage(Application, new Guid(message.Id), message.DisplayContext);
		}

		public override BusinessResult<bool> IsExecuted(string messageId, int actionId, DisplayContext displayContext)
		{
			// Only actionId and the display context reach the service; messageId is not passed on.
			return ServiceProviderHelper<IGestionMessagesEcranAccueilService>.Instance.EstActionExecutee(this.Application, actionId, displayContext);
		}

		public override BusinessResult MarkExecutedAction(string messageId, int actionId)
		{
			// As in IsExecuted, the action is identified by actionId alone.
			return ServiceProviderHelper<IGestionMessagesEcranAccueilService>.Instance.MarquerActionCommeExecutee(this.Application, actionId);
		}

		public override BusinessResult MarkReadMessage(UIDashBoardMessage message)
		{
			return ServiceProviderHelper<IGestionMessagesEcranAccueilService>.Instance.MarquerMessageCommeLu(Application, new Guid(message.Id), message.DisplayContext);
		}

		public override BusinessResult MarkUnreadMessage(UIDashBoardMessage message)
		{
			return ServiceProviderHelper<IGestionMessagesEcranAccueilService>.Instance.MarquerMessageCommeNonLu(Application, new Guid(message.Id), message.DisplayContext);
		}
	}
}
