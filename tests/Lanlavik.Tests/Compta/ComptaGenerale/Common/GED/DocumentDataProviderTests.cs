/*
 * Checks that DocumentDataProvider does not call the document service again for an entity it has
 * already read, even after reading an entity that has no documents. A RealProxy registered in the
 * ServiceProvider singleton answers ChargerListeDocumentAssocie from a dictionary and counts each
 * call. The test removes the proxy when done.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common.GED
{
    public class DocumentDataProviderTests
    {
        // Le service des documents : il rend les documents qu'on lui donne pour chaque entité, et compte ses appels.
        private class ServiceDocuments : RealProxy
        {
            public Dictionary<Guid, List<Document>> Documents = new Dictionary<Guid, List<Document>>();
            /// <summary>
            /// Counts the calls that reached the service; the test reads it to tell whether a read
            /// was answered without the service.
            /// </summary>
            public int Appels;

            public ServiceDocuments() : base(typeof(IDocumentService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "ChargerListeDocumentAssocie")
                {
                    throw new NotSupportedException(appel.MethodName);
                }
                Appels++;
                List<Document> documents;
                // The entity id is the second argument. An unknown id leaves documents null, which
                // is answered as an empty list and not as an error; this is how sansDocument gets
                // no document.
                Documents.TryGetValue((Guid)appel.Args[1], out documents);
                var resultat = new BusinessResult<List<Document>> { Value = documents ?? new List<Document>() };
                // The list travels inside the returned BusinessResult, so no out arguments are
                // sent back.
                return new ReturnMessage(resultat, null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Une entité sans document, lue entre deux lectures d'une entité qui en a, ne fait pas recharger celle-ci.
        [Fact]
        public void ChargerListeDocument_EntiteSansDocumentEntreDeuxLectures_NeRechargePasLaPremiere()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceDocuments();
            services[typeof(IDocumentService)] = service.GetTransparentProxy();
            try
            {
                var provider = new DocumentDataProvider();
                Guid dossierId = Guid.NewGuid(), avecDocuments = Guid.NewGuid(), sansDocument = Guid.NewGuid();
                service.Documents[avecDocuments] = new List<Document> { new Document() };

                // Trace: this read makes Appels 1, and the read of sansDocument makes it 2. The
                // third read of avecDocuments must leave it at 2 while still returning its one
                // document.
                provider.ChargerListeDocument(dossierId, avecDocuments, null, TypeAssociationDocument.Compte);
                provider.ChargerListeDocument(dossierId, sansDocument, null, TypeAssociationDocument.Compte);
                var resultat = provider.ChargerListeDocument(dossierId, avecDocuments, null, TypeAssociationDocument.Compte);

                Assert.True(resultat.IsSuccess);
                Assert.Single(resultat.Value);
                Assert.Equal(2, service.Appels);
            }
            finally
            {
                // Removing the entry keeps the proxy out of later tests that use the same
                // singleton.
                services.Remove(typeof(IDocumentService));
            }
        }
    }
}
