using Lanlavik.Data;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Compta.MoteurComptable.Common
{
    /// <summary>
    /// Codes d'erreur métier du moteur comptable, pris dans la base Compta entre les plages
    /// 64391 + 50 et 64541 restées libres.
    /// </summary>
    public class BusinessErrorKindsMoteurComptable : BusinessErrorKinds
    {
        /// <summary>
        /// Le catalogue ne s'instancie pas : ses codes se lisent par les classes imbriquées.
        /// </summary>
        private BusinessErrorKindsMoteurComptable()
        {
        }

        /// <summary>
        /// Erreurs des immobilisations : rang 64441, 10 codes réservés, 3 utilisés.
        /// </summary>
        public static class Immobilisation
        {
            private static readonly int ImmobilisationErrorsBase = GetNewBaseId(ApplicationsBusinessErrorKinds.COBase, 64441, 10);

            public static readonly int MontantAmortissementNonRenseigne = GetNewId(ImmobilisationErrorsBase, 1);
            public static readonly int MontantAmortResiduelDebutNonRenseigne = GetNewId(ImmobilisationErrorsBase, 2);
            public static readonly int MontantAmortirInferieurSommeAmortissements = GetNewId(ImmobilisationErrorsBase, 3);
        }
    }
}
