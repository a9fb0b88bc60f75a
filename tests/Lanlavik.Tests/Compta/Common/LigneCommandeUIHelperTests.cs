using Lanlavik.Compta;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Configurations;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class LigneCommandeUIHelperTests
    {
        // Au lancement en traitement par lot, la première option trouvée l'emporte : un groupe de
        // tâches complet (fichier et tâche), puis la moulinette automatique, la sauvegarde
        // automatique, une tâche seule ; sans option, l'action est inconnue.
        [Fact]
        public void DonneTypeActionDemandeeTraitementLot_TakesTheFirstBatchOptionInOrder()
        {
            BatchSection batch = LigneCommandeParametres.Default.Batch;
            try
            {
                Assert.Equal(TypeActionLigneCommande.Inconnue, LigneCommandeUIHelper.DonneTypeActionDemandeeTraitementLot());

                batch.Tache = "Sauvegarde";
                batch.GroupeTache.Fichier = "taches.xml";
                Assert.Equal(TypeActionLigneCommande.Tache, LigneCommandeUIHelper.DonneTypeActionDemandeeTraitementLot());

                batch.SauvegardeAuto = true;
                batch.MoulinetteAuto = "CO";
                Assert.Equal(TypeActionLigneCommande.MoulinetteAuto, LigneCommandeUIHelper.DonneTypeActionDemandeeTraitementLot());

                batch.GroupeTache.Tache = "Cloture";
                Assert.Equal(TypeActionLigneCommande.GroupeTache, LigneCommandeUIHelper.DonneTypeActionDemandeeTraitementLot());
            }
            finally
            {
                batch.Tache = null;
                batch.SauvegardeAuto = null;
                batch.MoulinetteAuto = null;
                batch.GroupeTache.Fichier = null;
                batch.GroupeTache.Tache = null;
            }
        }
    }
}
