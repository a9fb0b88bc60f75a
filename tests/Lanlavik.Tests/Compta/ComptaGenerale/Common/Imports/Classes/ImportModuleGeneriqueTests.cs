/*
 * Checks the shared error handling of ImportModuleGenerique through a minimal subclass whose
 * overrides return fixed values, so only GererErreur, reached by reflection, decides the outcome.
 */
using System;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;
using Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Common.Imports.Classes
{
    public class ImportModuleGeneriqueTests
    {
        private enum CleTest { Racine }

        // Un module d'import minimal : seul le traitement commun des erreurs est exercé.
        private class ImportModuleTest : ImportModuleGenerique<CleTest>
        {
            public ImportModuleTest() : base("import.csv", false) { }

            public override string NomModule { get { return "Test"; } }
            protected override string MessageResumeImportModule { get { return string.Empty; } }
            protected override bool VerifierVisaModulePose(DateTime dateFinExo, BusinessResult br) { return false; }
            public override void SupprimerModule(BusinessResult br) { }
            public override bool InternalDetecterRupture(ImportTypeLigne objetPrec, ImportTypeLigne objetCourant) { return false; }
            public override bool ControlerEtEnregistrerLot(CleTest cleRupture) { return true; }
            public override bool InternalTraiterInCoherence(int numLigneCourante, ImportGroupeLignes grappe, ImportTypeLigne objetPrec, ImportTypeLigne objetSuivant, string cleSuivante) { return true; }
        }

        // Un avertissement reçu après une erreur laisse le groupe en erreur.
        [Fact]
        public void GererErreur_AvertissementApresErreur_GroupeResteEnErreur()
        {
            var module = new ImportModuleTest();
            var grappe = new ImportGroupeLignes();
            // GererErreur is not public, so it is looked up by name and by its exact parameter
            // list (group, flag, message). If that signature changes, GetMethod returns null and
            // the Invoke call below throws.
            MethodInfo gererErreur = typeof(ImportModuleGenerique<CleTest>).GetMethod("GererErreur", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(ImportGroupeLignes), typeof(bool), typeof(string) }, null);

            // The flag is true for the error and then false for the warning sent to the same
            // group. The assertion holds only if the later warning does not clear the error state.
            gererErreur.Invoke(module, new object[] { grappe, true, "Ligne 2 en erreur" });
            gererErreur.Invoke(module, new object[] { grappe, false, "Ligne 3 : enregistrement inconnu" });

            Assert.True(grappe.IsObjetEnErreur);
        }
    }
}
