/*
 * Checks the copy of collaborative settings from TransPSParamCollaboratif (v1) to
 * ParamCollaboratif (v2). The opening mode text "SansConfirmation" becomes the enum value
 * SansConfirmation. The closing mode, left unset in v1, keeps the AvecConfirmation value that v2
 * already held.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public class TransfPSPrefRulesTests
    {
        // Un mode de proposition jamais renseigné en v1 laisse la valeur déjà portée par la v2.
        [Fact]
        public void TransfererParamCollaboratifV1VersParamCollaboratif_ModeNonRenseigne_GardeLaValeurV2()
        {
            var v1 = new TransPSParamCollaboratif { ModePropositionOuvertureDossier = "SansConfirmation" };
            var v2 = new ParamCollaboratif { ModePropositionFermetureDossier = ModePropositionEchange.AvecConfirmation };

            TransfPSPrefRules.TransfererParamCollaboratifV1VersParamCollaboratif(v1, v2);

            Assert.Equal(ModePropositionEchange.AvecConfirmation, v2.ModePropositionFermetureDossier);
            Assert.Equal(ModePropositionEchange.SansConfirmation, v2.ModePropositionOuvertureDossier);
        }
    }
}
