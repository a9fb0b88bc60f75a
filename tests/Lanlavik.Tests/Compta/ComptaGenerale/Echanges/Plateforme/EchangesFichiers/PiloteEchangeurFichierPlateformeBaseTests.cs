/*
 * Checks that PiloteEchangeurFichierPlateformeBase.Executer keeps going after one file fails.
 * FichierEnEchec records in EstLance that Initialiser ran, and adds an error to the inherited
 * _businessResult at that point. Pilote exposes the protected _listeFichiers so the test can queue
 * two such files. Executer is then expected to return false, while both files report that they
 * were started.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public class PiloteEchangeurFichierPlateformeBaseTests
    {
        private sealed class FichierEnEchec : FichierPlateformeBase
        {
            public bool EstLance { get; private set; }

            protected override IFournisseurDonneesEchangePlateformeBase FournisseurDonnees => null;

            protected override string DonnerTitreRapport() => "Fichier";

            protected override EnumTreatmentType DonnerTypeRapportTraitement() => EnumTreatmentType.Tous;

            /// <summary>
            /// Left empty, because the test only looks at whether Initialiser ran.
            /// </summary>
            protected override void ExecuterTraitementPlateforme(INotificationProgression notifiable)
            {
            }

            protected override void Initialiser()
            {
                EstLance = true;
                // This error is what the test expects to turn the pilot's return value to false.
                _businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Echec");
            }
        }

        private sealed class Pilote : PiloteEchangeurFichierPlateformeBase<IFournisseurDonneesEchangePlateformeBase>
        {
            /// <summary>
            /// The base constructor receives null for all three arguments; files are added directly
            /// through Ajouter instead.
            /// </summary>
            public Pilote() : base(null, null, null)
            {
            }

            public void Ajouter(FichierPlateformeBase fichier)
            {
                _listeFichiers.Add(fichier);
            }
        }

        // Un fichier en échec n'empêche pas le traitement des fichiers suivants du pilote ;
        // le résultat reste en échec.
        [Fact]
        public void Executer_FichierEnEchec_TraiteLesFichiersSuivants()
        {
            var pilote = new Pilote();
            var premier = new FichierEnEchec();
            var second = new FichierEnEchec();
            pilote.Ajouter(premier);
            pilote.Ajouter(second);

            bool resultat = pilote.Executer();

            Assert.False(resultat);
            Assert.True(premier.EstLance);
            // EstLance on the second file shows that processing reached it after the first one
            // failed.
            Assert.True(second.EstLance);
        }
    }
}
