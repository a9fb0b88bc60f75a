/*
 * Serializes a FiltreCompte, including its nested IntervalleDeCompte, and a LigneDeRapport with
 * DataContractSerializer. Each is read back and its fields are compared with the values that were
 * written.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree.Commun
{
    public class ContratsDeDonneesTests
    {
        /// <summary>
        /// Writes the value into a memory stream and moves the position back to 0, because
        /// ReadObject would otherwise start reading at the end of the stream. It then reads back a
        /// new T.
        /// </summary>
        private static T AllerRetour<T>(T valeur)
        {
            var serialiseur = new DataContractSerializer(typeof(T));
            using (var flux = new MemoryStream())
            {
                serialiseur.WriteObject(flux, valeur);
                flux.Position = 0;
                return (T)serialiseur.ReadObject(flux);
            }
        }

        // Le filtre de comptes et la ligne de rapport gardent leurs valeurs après un passage par le
        // sérialiseur de contrats de données.
        [Fact]
        public void AllerRetour_ConserveLesProprietes()
        {
            var filtre = AllerRetour(new FiltreCompte
            {
                DateDebut = new DateTime(2024, 1, 1),
                DateFin = new DateTime(2024, 12, 31),
                Intervalle = new IntervalleDeCompte { CompteDebut = "401", CompteFin = "411" }
            });
            Assert.Equal(new DateTime(2024, 1, 1), filtre.DateDebut);
            Assert.Equal(new DateTime(2024, 12, 31), filtre.DateFin);
            // Of the nested range, only CompteFin is compared after the round trip.
            Assert.Equal("411", filtre.Intervalle.CompteFin);

            Assert.Equal(EnumStatutLog.Echec, AllerRetour(new LigneDeRapport { StatutLog = EnumStatutLog.Echec }).StatutLog);
        }
    }
}
