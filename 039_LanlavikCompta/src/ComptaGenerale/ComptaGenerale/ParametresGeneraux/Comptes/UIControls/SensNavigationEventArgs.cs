/*
 * Describes a proposed account move for VerifierCompteCandidat handlers: the direction, the
 * candidate id and whether the user picked the account. ValiderCompte reads CompteId back
 * afterwards, so a handler may replace it.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.Enumerations;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls
{

    public class SensNavigationEventArgs : ExecutedEventArgs
    {
        public NavigationConsultationGL SensNavigation { get; set; }
        /// <summary>
        /// May be null when no neighbouring account exists.
        /// </summary>
        public Guid? CompteId { get; set; }

        public bool EstSelectionManuelle { get; set; }

        public SensNavigationEventArgs(NavigationConsultationGL sens, Guid? compteId, bool estSelectionManuelle)
            : base(null)
        {
            this.SensNavigation = sens;
            this.CompteId = compteId;
            this.EstSelectionManuelle = estSelectionManuelle;
        }
    }

}
