using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.Plateforme.Accesseurs.Transverses
{
    public class PlateformeWebApiHelperTests
    {
        // Une erreur d'appel à la plateforme est dépliée (AggregateException, HttpRequestException)
        // jusqu'à sa cause : une connexion impossible a son propre type d'erreur, le reste devient une
        // autre erreur portant le message de l'exception.
        [Fact]
        public void ManageException_DeplieJusquALaCauseEtDistingueLaConnexionImpossible()
        {
            var connexion = new BusinessResult();
            PlateformeWebApiHelper.ManageException(
                new AggregateException(new HttpRequestException("envoi", new WebException("injoignable", WebExceptionStatus.ConnectFailure))), connexion);

            var autre = new BusinessResult();
            PlateformeWebApiHelper.ManageException(new AggregateException(new HttpRequestException("requête refusée")), autre);

            Assert.Equal(COBusinessErrorKinds.Echanges.Plateforme.ConnectFailure, connexion.AllErrors().Single().ErrorKind);
            Assert.Equal("injoignable", connexion.AllErrors().Single().IdResource.Single());
            Assert.Equal(COBusinessErrorKinds.Echanges.Plateforme.OtherError, autre.AllErrors().Single().ErrorKind);
            Assert.Equal("requête refusée", autre.AllErrors().Single().IdResource.Single());
        }
    }
}
