using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs;
using Lanlavik.Data.Transfer;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class DescripteurConteneurEchangeBasiqueTests
    {
        // Le descripteur d'un conteneur d'échange (ici celui des tableaux de bord) retrouve ses
        // tables quelle que soit la casse, donne leurs noms qualifiés [schéma].[table] et leurs
        // clés, et ne prépare un conteneur que si toutes les tables demandées y sont décrites.
        [Fact]
        public void DonnerConteneurInitialise_DescribesKnownTablesOnly()
        {
            var descripteur = new DescripteurConteneurTbBord();

            Assert.Equal("[CO].[tbborddomaine]", descripteur.NomTableComplet("tbborddomaine"));
            Assert.Equal("[CO].[TbBordDomaine].[EstActif]", descripteur.NomChampComplet("TbBordDomaine", "EstActif"));
            Assert.Equal(new[] { "DomaineId", "TbBordDomaineId", "TbBordId" }, descripteur.DonnerListeNomChampClePrimaire("TBBORDDOMAINE"));
            Assert.Null(descripteur.NomTableComplet("Inconnue"));
            Assert.Null(descripteur.DonnerListeNomChamp("Inconnue"));

            DataTransferContainer conteneur = descripteur.DonnerConteneurInitialise();
            Assert.Equal(5, conteneur.TableCount());
            Assert.True(conteneur.TableExist("TbBordDomaine"));
            Assert.Null(descripteur.DonnerConteneurInitialise(new List<string> { "TbBordDomaine", "Inconnue" }));
        }

        // Les colonnes demandées par nom de table : la colonne domaine de TbBordDomaine est
        // DomaineId comme pour les autres tables, et une table de caractéristiques des états,
        // qui n'a ni code ni type d'état, donne null.
        [Fact]
        public void DonnerColonne_ColonneDeLaTableOuNull()
        {
            Assert.Equal("DomaineId", new DescripteurConteneurTbBord().DonnerColonneDomaineId("TbBordDomaine").ColumnName);

            var descripteurEtat = new DescripteurConteneurGEEtat();
            Assert.Equal("Code", descripteurEtat.DonnerColonneCodeEtat("GEEtat").ColumnName);
            Assert.Null(descripteurEtat.DonnerColonneCodeEtat("GEEtatCaracteristique"));
            Assert.Null(descripteurEtat.DonnerColonneTypeEtat("GEEtatCaracteristique"));
        }
    }
}
