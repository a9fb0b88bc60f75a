using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    public class FusionneurDossierCompteBancaireTests
    {
        // Sans compte de destination chargé (rien à fusionner), le commentaire du rapport se
        // réduit au titre de réussite, pour que le rapport soit tout de même enregistré.
        [Fact]
        public void CommentaireRapport_SansCompteDestination_TitreSeul()
        {
            object fusionneur = FormatterServices.GetUninitializedObject(typeof(FusionneurDossierCompteBancaire));

            object commentaire = typeof(FusionneurDossierCompteBancaire)
                .GetMethod("ConstruireCommentaireRapportTraitement", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(fusionneur, new object[] { new BusinessResult(), new Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionCompteBancaire() });

            Assert.Equal(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.FusionneurDossierCompteBancaire.SousTitreFusionOK", CultureInfo.CurrentUICulture) + Environment.NewLine, commentaire);
        }
    }
}
