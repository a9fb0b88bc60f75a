using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.General.DashBoardMessage;
using Lanlavik.Compta.Common.Transverses.GestionMessagesSupport;
using Lanlavik.Progiciel.DashBoard;
using Lanlavik.Progiciel.Data.DashBoard;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.Transverses.GestionMessagesSupport
{
    public class CODashBoardMessageDataProviderTests
    {
        // Les messages de l'écran d'accueil qui traitent un fichier applicatif sont laissés au
        // programme de mise à jour : la comptabilité ne les accepte pas et ne traite pas leurs
        // fichiers joints.
        [Fact]
        public void AcceptMessages_LeavesApplicationFileMessagesToTheUpdater()
        {
            var action = new UIDashBoardVisualAction { ActionTypeId = CstMessageEcranAccueilTypeActionId.TraiterFichierApplicatifTypeActionId.ToString() };
            var message = new UIDashBoardMessage(Guid.NewGuid().ToString(), "Mise à jour", DateTime.Today, "Fichier", false, DisplayContext.Domaine, new List<UIDashBoardVisualAction> { action });
            var fournisseur = new CODashBoardMessageDataProvider();

            var acceptes = fournisseur.AcceptMessages(new List<UIDashBoardMessage> { message });

            Assert.True(acceptes.IsSuccess);
            Assert.Empty(acceptes.Value);
            Assert.False(fournisseur.DoProcessAttachedFile("maj.zip", "zip").IsSuccess);
        }
    }
}
