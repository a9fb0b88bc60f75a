using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.DashBoardMessage;
using Lanlavik.CFGIP.General.DashBoardMessages;
using Lanlavik.Compta.Common.Enumerations;
using System.IO;
using Lanlavik.Progiciel.DashBoard;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Transverses.GestionMessagesSupport
{
    /// <summary>
    /// Home-screen message provider for the accounting application; messages that update files are
    /// kept away from the dashboard.
    /// </summary>
    public class CODashBoardMessageDataProvider : IXLEFENDashBoardMessageDataProviderBase
    {
        public override Lanlavik.CFGIP.Common.Application Application
        {
            get
            {
                return Lanlavik.CFGIP.Common.Application.Tortalia;
            }
        }

        protected override string PlugInProductId
        {
            get
            {
                // The product id sent for messages depends on the operating mode: "COC" in AF
                // mode, "CPC" otherwise.
                string productId;
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AF)
                {
                    productId = "COC";
                }
                else
                {
                    productId = "CPC";
                }
                return productId;
            }
        }

        protected override string ApplicationInfoV1
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // Without the XML declaration the output is just <Datas Version="1.0" />.
                XmlWriter writer = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true });
                try
                {
                    writer.WriteStartElement("Datas");
                    writer.WriteAttributeString("Version", "1.0");
                    writer.WriteEndElement();
                }
                finally
                {
                    // Closing flushes the writer; without it the StringBuilder could still be
                    // empty when read.
                    writer.Close();
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Avant de traiter un message on vérifie qu'il n'affecte pas la Maj de logiciel
        /// </summary>
        /// <param name="messages"></param>
        /// <returns></returns>
        public override BusinessResult<IList<UIDashBoardMessage>> AcceptMessages(IList<UIDashBoardMessage> messages)
        {
            List<UIDashBoardMessage> messagesAcceptables = new List<UIDashBoardMessage>();
            foreach (UIDashBoardMessage message in messages)
            {
                // Messages with no actions are always kept.
                if (!EnumerableHelper.IsNullOrEmpty(message.Actions))
                {
                    //la method AcceptMessages est apellée 3 fois par l'écran acceuil(en tâch de fonds)
                    //MAIS la méthode DoProcessAttachedFile n'est apellée qu'une seule fois.
                    //Dans le where du controle d'update, le client demande encore la ligne 
                    //à traiter (alors que déjà fait), jusqu'à ce que dans un appel 
                    //ultérieur à cette AcceptMessages, la date protect soit positionnée.
                    //Ce qui produit une exception : 0 row affected dans le where du controle d'update
                    //Constaté en AQTE (défaut 106380) : l'erreur est produite au premier appel synchrone 
                    //de son rafraichissement après l'aboutissement de l'update.
                    if (message.Actions.Any(action => GuidHelper.IsEqual(new Guid(action.ActionTypeId), CstMessageEcranAccueilTypeActionId.TraiterFichierApplicatifTypeActionId)))
                    {
                        continue;
                    }
                }
                messagesAcceptables.Add(message);
            }
            // The base filtering runs only on the messages that were kept.
            return base.AcceptMessages(messagesAcceptables);
        }

        public override BusinessResult DoProcessAttachedFile(string localFilePath, string fileType)
        {
            // Attached files are never processed here; the call always returns an error result.
            return ActionGereeParUpdater();
        }

        private static BusinessResult ActionGereeParUpdater()
        {
            BusinessResult result = new BusinessResult();
            result.AddError(BusinessErrorKinds.Empty, "Common.Transverses.GestionMessagesSupport.ActionGereeParUpdater");
            return result;
        }
    }
}
