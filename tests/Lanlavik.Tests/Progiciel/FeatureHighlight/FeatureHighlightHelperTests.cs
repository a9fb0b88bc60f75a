using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.DashBoard;
using Lanlavik.Progiciel.Data.DashBoard;
using Lanlavik.Progiciel.FeatureHighlight;
using Xunit;

namespace Lanlavik.Tests.Progiciel.FeatureHighlight
{
    public class FeatureHighlightHelperTests
    {
        // Un message de mise en avant porte, balises ôtées, le repère suivi de l'aide de l'écran qu'il vise :
        // il s'affiche sur cet écran (aide identique à la casse près) s'il a un titre, une seule action
        // d'ouverture d'une adresse web, et s'il n'est pas lu ; un message ordinaire n'est pas une mise en avant.
        [Fact]
        public void IsFeatureHighlightMessageAndNotRead_MatchesTheScreenHelpOfAnUnreadValidMessage()
        {
            var ouvrirUrl = new UIDashBoardVisualAction
            {
                ActionTypeId = "{5A03D6F4-A517-46F4-B295-62F0361D1342}",
                Arguments = DataContractSerializerHelper.SerializeObject(new ActionOpenWebUrlArguments { WebUrl = new Uri("https://aide.lanlavik.fr/factures") }),
            };
            string corps = FeatureHighlightHelper.GenerateCodifiedBodyWithHelpString(" SaisieFactures ");
            var message = new UIDashBoardMessage("1", "Nouveau", DateTime.Today, corps, false, DisplayContext.Utilisateur, new List<UIDashBoardVisualAction> { ouvrirUrl });

            Assert.True(FeatureHighlightHelper.TryGetFeatureHighlightMessageHelpString(message, out string aide));
            Assert.Equal("SaisieFactures", aide);
            Assert.True(FeatureHighlightHelper.IsFeatureHighlightMessageAndNotRead(message, "SaisieFactures"));
            Assert.False(FeatureHighlightHelper.IsFeatureHighlightMessageAndNotRead(message, "saisiefactures"));

            var sansAction = new UIDashBoardMessage("2", "Nouveau", DateTime.Today, corps, false, DisplayContext.Utilisateur, new List<UIDashBoardVisualAction>());
            Assert.False(FeatureHighlightHelper.IsMessageValid(sansAction));

            var ordinaire = new UIDashBoardMessage("3", "Info", DateTime.Today, "<p>Maintenance ce soir</p>", false, DisplayContext.Utilisateur, new List<UIDashBoardVisualAction> { ouvrirUrl });
            Assert.True(FeatureHighlightHelper.IsNotFeatureHighlightMessage(ordinaire));
            Assert.False(FeatureHighlightHelper.IsMessageValid(ordinaire));

            message.IsRead = true;
            Assert.False(FeatureHighlightHelper.IsFeatureHighlightMessageAndNotRead(message, "SaisieFactures"));
        }

        // Une action d'ouverture sans adresse web rend le message invalide.
        [Fact]
        public void IsMessageValid_ActionSansAdresse_EstInvalide()
        {
            var sansAdresse = new UIDashBoardVisualAction
            {
                ActionTypeId = "{5A03D6F4-A517-46F4-B295-62F0361D1342}",
                Arguments = DataContractSerializerHelper.SerializeObject(new ActionOpenWebUrlArguments()),
            };
            string corps = FeatureHighlightHelper.GenerateCodifiedBodyWithHelpString("SaisieFactures");
            var message = new UIDashBoardMessage("1", "Nouveau", DateTime.Today, corps, false, DisplayContext.Utilisateur, new List<UIDashBoardVisualAction> { sansAdresse });

            Assert.False(FeatureHighlightHelper.IsMessageValid(message));
        }
    }
}
