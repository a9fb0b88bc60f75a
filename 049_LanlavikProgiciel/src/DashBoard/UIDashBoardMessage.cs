using System;
using System.Collections.Generic;
using System.Web;
using Lanlavik.Progiciel.Data.DashBoard;

namespace Lanlavik.Progiciel.DashBoard
{
    /// <summary>
    /// Message d'entrée du <see cref="DashBoardMessageDataProviderBase" />.
    /// </summary>
    public class UIDashBoardMessage
    {
        public UIDashBoardMessage()
        {
            
        }

        public UIDashBoardMessage(string id, string title, DateTime sendDate, string content, bool important, DisplayContext displayContext, List<UIDashBoardVisualAction> actions)
        {
            this.Id = id;
            this.Title = title;
            this.SendDate = sendDate;
            this.Content = HttpUtility.HtmlDecode(content);
            this.Important = important;
            this.IsRead = false;
            this.DisplayContext = displayContext;
            this.Actions = actions;
        }

        /// <summary>
        /// Gets the Id.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Gets the Title.
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the send date.
        /// </summary>
        public DateTime SendDate { get; private set; }

        /// <summary>
        /// Gets the content.
        /// </summary>
        public string Content { get; private set; }

        /// <summary>
        /// Gets if the message is important.
        /// </summary>
        public bool Important { get; private set; }

        /// <summary>
        /// Gets if the message has been read.
        /// </summary>
        public bool IsRead { get; set; }

        /// <summary>
        /// Context d'affichage du message
        /// </summary>
        public DisplayContext DisplayContext { get; private set; }
        /// <summary>
        /// Gets the action set of the message.
        /// </summary>
        public List<UIDashBoardVisualAction> Actions { get; private set; }
    }
}
