/*
 * Runs the .ind file integration on one empty temporary file and checks two things: the report
 * handed to the folder-initialisation service is a success, and no .DNI file is left beside the
 * input. A RealProxy stub replaces IInitialisationDossierService in the ServiceProvider
 * singleton's private map and keeps the report it receives. A subclass limits the file list to the
 * given path and exposes the protected TraiteFichiersInd. The stub and the file are removed in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    public class TraitementIntegrationFichiersINDTests
    {
        // Le service d'initialisation des dossiers : il garde le rapport de traitement enregistré.
        private class ServiceInitialisationDossier : RealProxy
        {
            /// <summary>
            /// Stays null until EnregistrerRapportTraitement is called; a second call overwrites
            /// the first report.
            /// </summary>
            public TreatmentReport Rapport;

            public ServiceInitialisationDossier() : base(typeof(IInitialisationDossierService)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var appel = (IMethodCallMessage)msg;
                if (appel.MethodName != "EnregistrerRapportTraitement")
                {
                    // Any other method of the contract fails the test.
                    throw new NotSupportedException(appel.MethodName);
                }
                Rapport = (TreatmentReport)appel.Args[0];
                // Answers with a new BusinessResult to which no error is added.
                return new ReturnMessage(new BusinessResult(), null, 0, appel.LogicalCallContext, appel);
            }
        }

        // Le traitement sur un fichier .ind donné.
        private class IntegrationFichier : TraitementIntegrationFichiersIND
        {
            private readonly string _fichier;

            public IntegrationFichier(string fichier)
                : base(new DefinitionTraitementOrdonneBase(), new NotifiableTraitementsOrdonnes(null), TypeComportementEnErreur.ArreterAutresTraitements, null)
            {
                _fichier = fichier;
            }

            /// <summary>
            /// If the file no longer exists, the list is empty and nothing is processed.
            /// </summary>
            protected override List<string> InitialiserListeFichiersATraiter()
            {
                return File.Exists(_fichier) ? new List<string> { _fichier } : new List<string>();
            }

            public Guid? Traiter()
            {
                // Exposes the protected run; the test only requires a non-null Guid back.
                return TraiteFichiersInd();
            }
        }

        // Un fichier .ind dont toutes les lignes sont traitées ne laisse pas de .DNI : le rapport est
        // un succès.
        [Fact]
        public void TraiteFichiersInd_SansLigneNonTraitee_RapportEnSucces()
        {
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            var service = new ServiceInitialisationDossier();
            services[typeof(IInitialisationDossierService)] = service.GetTransparentProxy();
            // The treatment runs with an authenticated user set on the client context.
            ClientContext.Current.AuthenticatedUser = new User { Login = "ADMIN" };
            // A unique name in the temp folder, so parallel or repeated runs never share a file.
            string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ind");
            // Empty content means zero lines, so no line can be left untreated.
            File.WriteAllText(fichier, string.Empty);
            try
            {
                Assert.NotNull(new IntegrationFichier(fichier).Traiter());

                // If no report was ever sent, Rapport is null and this line throws instead of
                // asserting.
                Assert.Equal(TreatmentState.Success, service.Rapport.TreatmentState);
                // ChangeExtension gives the same path and name with .DNI in place of .ind.
                Assert.False(File.Exists(Path.ChangeExtension(fichier, ".DNI")));
            }
            finally
            {
                services.Remove(typeof(IInitialisationDossierService));
                File.Delete(fichier);
            }
        }
    }
}
