using System;
using System.Collections.Generic;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public class RulesEchangeBasiqueTests
    {
        private static bool Remontee(ParametrageDroitsEchangeBasique droits, int domaineDemandeur)
        {
            return RulesEchangeBasique.EstRemonteeEchangePossible(droits, domaineDemandeur, false);
        }

        // Un échange se remonte dans son domaine source ; après un transfert de propriété, seul le
        // domaine cible le peut ; restreint à des domaines autorisés, seuls ceux-là le peuvent ;
        // sans restriction, tout domaine le peut.
        [Fact]
        public void EstRemonteeEchangePossible_FollowsOwnershipTransferAndAuthorisedDomains()
        {
            Assert.True(Remontee(null, 8));
            Assert.True(Remontee(new ParametrageDroitsEchangeBasique { DomaineSourceEchange = 5 }, 8));

            var transfert = new ParametrageDroitsEchangeBasique
            {
                DomaineSourceEchange = 5,
                EstTransfertPropriete = true,
                DomaineCibleTransfertPropriete = 7,
                EstRemonteePourDomainesAutorises = true,
                DomainesAutorises = new List<int> { 8 }
            };
            Assert.True(Remontee(transfert, 5));
            Assert.True(Remontee(transfert, 7));
            Assert.False(Remontee(transfert, 8));

            var autorises = new ParametrageDroitsEchangeBasique { DomaineSourceEchange = 5, EstRemonteePourDomainesAutorises = true, DomainesAutorises = new List<int> { 8 } };
            Assert.True(Remontee(autorises, 8));
            Assert.False(Remontee(autorises, 9));
            Assert.False(Remontee(new ParametrageDroitsEchangeBasique { DomaineSourceEchange = 5, EstRemonteePourDomainesAutorises = true }, 8));
        }

        // Un paramétrage se remonte dans le domaine courant s'il en vient ; il part au domaine
        // commun (100) quand le domaine courant a un droit sur le périmètre cible, ou, avec création
        // du droit, quand le domaine courant est autorisé par l'échange ; sinon il ne se remonte pas.
        [Fact]
        public void EstRemonteeParametrePossible_ChoosesTheTargetDomainAndScope()
        {
            Guid perimetreCourant = Guid.NewGuid(), perimetreCible = Guid.NewGuid(), perimetreSource = Guid.NewGuid();
            var aucunDroit = new List<DroitPerimetre>();

            RetourEstRemonteeParametrePossible memeDomaine = RulesEchangeBasique.EstRemonteeParametrePossible(null, 8, 8, perimetreCourant, perimetreCible, perimetreSource, aucunDroit);
            Assert.Equal(8, memeDomaine.DomaineIdCible);
            Assert.Equal(perimetreCourant, memeDomaine.PerimetreIdCible);

            var droits = new List<DroitPerimetre> { new DroitPerimetre { PrestatairePerimetreId = perimetreCourant, ParametragePerimetreId = perimetreCible } };
            RetourEstRemonteeParametrePossible parDroit = RulesEchangeBasique.EstRemonteeParametrePossible(null, 8, 5, perimetreCourant, perimetreCible, perimetreSource, droits);
            Assert.Equal(100, parDroit.DomaineIdCible);
            Assert.Equal(perimetreCible, parDroit.PerimetreIdCible);
            Assert.False(parDroit.CreationDroitPerimetre);

            var autorise = new ParametrageDroitsEchangeBasique { DomaineSourceEchange = 5, EstRemonteePourDomainesAutorises = true, DomainesAutorises = new List<int> { 8 } };
            RetourEstRemonteeParametrePossible parAutorisation = RulesEchangeBasique.EstRemonteeParametrePossible(autorise, 8, 5, perimetreCourant, perimetreCible, perimetreSource, aucunDroit);
            Assert.Equal(100, parAutorisation.DomaineIdCible);
            Assert.True(parAutorisation.CreationDroitPerimetre);

            Assert.Null(RulesEchangeBasique.EstRemonteeParametrePossible(autorise, 9, 5, perimetreCourant, perimetreCible, perimetreSource, aucunDroit));
        }
    }
}
