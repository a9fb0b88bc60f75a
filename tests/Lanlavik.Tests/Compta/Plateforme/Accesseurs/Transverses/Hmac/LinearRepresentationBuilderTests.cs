using System;
using System.Globalization;
using System.Net.Http;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac;
using Xunit;

namespace Lanlavik.Tests.Compta.Plateforme.Accesseurs.Transverses.Hmac
{
    public class LinearRepresentationBuilderTests
    {
        // La chaîne signée en HMAC met bout à bout la méthode, le chemin sans la requête, la date UTC
        // à la seconde, l'appelant puis le MD5 du contenu s'il est donné ; sans appelant ni date, rien
        // n'est signé.
        [Fact]
        public void BuildRepresentation_AssembleMethodeCheminDateAppelantEtMD5()
        {
            var builder = new LinearRepresentationBuilder();
            var requete = new HttpRequestMessage(HttpMethod.Put, "https://platform.example/api/dossiers?x=1");
            requete.Headers.Date = new DateTimeOffset(2024, 3, 15, 10, 5, 9, TimeSpan.FromHours(2));
            requete.Headers.Add(ConstantesHmac.HeaderCallerId, "compta");
            requete.Content = new StringContent("{}");
            requete.Content.Headers.ContentMD5 = new byte[] { 1, 2, 3 };

            Assert.Equal("PUT/api/dossiers15/03/2024 08:05:09comptaAQID", builder.BuildRepresentation(requete));

            var sansAppelant = new HttpRequestMessage(HttpMethod.Get, "https://platform.example/api");
            sansAppelant.Headers.Date = DateTimeOffset.UtcNow;
            Assert.Null(builder.BuildRepresentation(sansAppelant));

            var sansDate = new HttpRequestMessage(HttpMethod.Get, "https://platform.example/api");
            sansDate.Headers.Add(ConstantesHmac.HeaderCallerId, "compta");
            Assert.Null(builder.BuildRepresentation(sansDate));
        }

        // La date signée garde « / » et « : » quelle que soit la culture du poste (ici de-DE, où
        // la date s'écrit avec des points), sinon la plateforme ne retrouve pas la même chaîne.
        [Fact]
        public void BuildRepresentation_DateIndependanteDeLaCulture()
        {
            var cultureAvant = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var requete = new HttpRequestMessage(HttpMethod.Get, "https://platform.example/api");
                requete.Headers.Date = new DateTimeOffset(2024, 3, 15, 10, 5, 9, TimeSpan.Zero);
                requete.Headers.Add(ConstantesHmac.HeaderCallerId, "compta");

                Assert.Equal("GET/api15/03/2024 10:05:09compta", new LinearRepresentationBuilder().BuildRepresentation(requete));
            }
            finally
            {
                CultureInfo.CurrentCulture = cultureAvant;
            }
        }
    }
}
