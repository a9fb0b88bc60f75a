using Lanlavik.Data;
using Lanlavik.Data.Merge;
using Xunit;

namespace Lanlavik.Tests.Data.Merge
{
    public class MergeWordTests
    {
        // Sans Word sur le poste, le publipostage ne démarre pas : la fusion comme l'édition du modèle
        // signalent le logiciel absent avant de regarder les fichiers, et l'outil se libère sans erreur.
        [Fact]
        public void Merge_WithoutWordInstalled_ReportsTheMissingSoftware()
        {
            using (var fusion = new MergeWord())
            {
                Assert.False(fusion.IsInstalled());
                Assert.Throws<SoftwareNotInstalledException>(() => fusion.Merge("modele.docx", "donnees.csv", out BusinessResult br));
                Assert.Throws<SoftwareNotInstalledException>(() => fusion.EditModel("modele.docx", "donnees.csv", out BusinessResult br));
            }
        }
    }
}
