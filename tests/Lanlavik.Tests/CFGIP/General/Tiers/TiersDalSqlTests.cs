using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Reflection;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Data.SqlClient;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Tiers
{
    public class TiersDalSqlTests
    {
        // Le client SQL refuse une énumération vide de lignes pour un paramètre table : une liste
        // de périmètres vide part comme une valeur nulle (table vide), une liste pleine comme ses lignes.
        [Theory]
        [InlineData(typeof(TiersDalSql))]
        [InlineData(typeof(FournisseurDalSql))]
        [InlineData(typeof(SalarieDalSql))]
        [InlineData(typeof(CooperateurDalSql))]
        public void SetParamListePerimetreId_SendsAnEmptyListAsNull(Type dal)
        {
            MethodInfo methode = dal.GetMethod("SetParamListePerimetreId", BindingFlags.Static | BindingFlags.NonPublic);

            var vide = new DataAccessCommand(null, new SqlCommand());
            methode.Invoke(null, new object[] { vide, new List<Guid>() });
            var pleine = new DataAccessCommand(null, new SqlCommand());
            methode.Invoke(null, new object[] { pleine, new List<Guid> { Guid.NewGuid() } });

            Assert.Null(vide.Parameters["ListePerimetreId"].Value);
            Assert.Single((System.Collections.IEnumerable)pleine.Parameters["ListePerimetreId"].Value);
        }

        // Sans client demandé, la lecture des adhésions au visa fiscal rend une liste vide sans
        // interroger la base.
        [Fact]
        public void LireListeAdhesionVisaFiscalPourTiers_ReturnsAnEmptyListForNoClient()
        {
            var resultat = PartenaireDalSql.LireListeAdhesionVisaFiscalPourTiers(null, new List<Guid>());

            Assert.True(resultat.IsSuccess);
            Assert.Empty(resultat.Value);
        }

        // Deux entreprises relues séparément, aux mentions légales identiques, ont la même
        // description : les listes sont comparées par leur contenu.
        [Fact]
        public void CompareDescriptionEntrepriseNonDatee_ComparesLegalMentionsByContent()
        {
            MethodInfo compare = typeof(EntrepriseDalSql).GetMethod("CompareDescriptionEntrepriseNonDatee", BindingFlags.Static | BindingFlags.NonPublic);
            var enBase = new Entreprise { Siren = "123456789", Description = new EntrepriseDescription { MentionsLegales = new List<string> { "Capital 1000 EUR" } } };
            var saisie = new Entreprise { Siren = "123456789", Description = new EntrepriseDescription { MentionsLegales = new List<string> { "Capital 1000 EUR" } } };

            Assert.True((bool)compare.Invoke(null, new object[] { enBase, saisie }));
            saisie.Description.MentionsLegales = new List<string> { "Capital 2000 EUR" };
            Assert.False((bool)compare.Invoke(null, new object[] { enBase, saisie }));
        }

        // Sans les associés sortis (VoirTiers faux), la liste garde ceux qui n'ont pas de date de
        // sortie ou dont la date de sortie n'est pas encore passée.
        [Fact]
        public void ConstruireDataReaderAssocie_KeepsAssociatesWhoseExitDateIsNotPast()
        {
            MethodInfo construire = typeof(AssociationEntrepriseDalSql).GetMethod("ConstruireDataReaderAssocie", BindingFlags.Static | BindingFlags.NonPublic);
            var commande = new DataAccessCommand(null, new SqlCommand("SELECT TiersId FROM CFGIP.VueAssociationEntrepriseV2 WHERE (DomaineId = @DomaineId)"));

            // Sans session, la lecture échoue une fois la requête composée.
            Assert.ThrowsAny<TargetInvocationException>(() => construire.Invoke(null, new object[] { new CriteresListeCarnetAdresses { VoirClients = true }, commande }));

            Assert.Contains(">= CONVERT(date,GETDATE())", commande.CommandText);
        }
    }
}
