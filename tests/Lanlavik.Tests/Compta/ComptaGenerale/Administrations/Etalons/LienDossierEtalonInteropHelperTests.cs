/*
 * Checks that ConstruireEntiteInteropMaj fills the étalon slots of the interop entity according to
 * each link's Ordre value, not its position in the list.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.Etalons
{
    public class LienDossierEtalonInteropHelperTests
    {
        // Le premier lien (ordre 0) donne l'étalon 1, le suivant l'étalon 2, et l'étalon analytique
        // est le premier lien dans l'ordre qui porte ce rôle.
        [Fact]
        public void ConstruireEntiteInteropMaj_PrendLesLiensDansLOrdreCroissant()
        {
            // The list is given in reverse (Ordre 1 first) and both links carry the Analytique
            // role, so a result based on list position would put SECOND in the first slot and in
            // the analytic slot.
            var liens = new List<LienDossierEtalon>
            {
                Lien("SECOND", 1, RoleEtalon.Immos, RoleEtalon.Analytique),
                Lien("PREMIER", 0, RoleEtalon.Immos, RoleEtalon.Analytique),
            };

            LienDossierEtalonInterop entite = LienDossierEtalonInteropHelper.ConstruireEntiteInteropMaj("DOS", liens, null);

            Assert.Equal("PREMIER", entite.Etalon1Code);
            Assert.Equal("SECOND", entite.Etalon2Code);
            Assert.Equal("PREMIER", entite.EtalonAnalytiqueCode);
        }

        /// <summary>
        /// Builds a link with a fresh Guid id; only the code, order and roles differ from one call
        /// to the next.
        /// </summary>
        private static LienDossierEtalon Lien(string code, int ordre, params RoleEtalon[] roles)
        {
            return new LienDossierEtalon
            {
                DossierEtalonId = Guid.NewGuid(),
                DossierEtalonCode = code,
                Ordre = ordre,
                ListeRoleAssocies = new List<RoleEtalon>(roles)
            };
        }
    }
}
