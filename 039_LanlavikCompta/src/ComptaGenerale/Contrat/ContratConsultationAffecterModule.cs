/*
 * Exposes two row visibilities for the assignment dialog. Each is computed on every read from a
 * flag on the module's current AffectationContratMultiple.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationAffecter;
    using Lanlavik.Windows.Data;
    using System.Windows;

    /// <summary>
    /// Module associé au formulaire ContratConsultationAffecterForm.
    /// </summary>
    public class ContratConsultationAffecterModule : UIItemModule<AffectationContratMultiple, AffectationContratMultipleView>
    {

        public Visibility LigneGroupeVisible
        {
            get
            {
                // A true AfficherGroupe gives Hidden, which keeps the row's layout space, and
                // false gives Visible. CurrentEntity must be set before this is read.
                return (CurrentEntity.AfficherGroupe) ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public Visibility LigneEtablissementVisible
        {
            get
            {
                return (CurrentEntity.AfficherEtablissement) ? Visibility.Hidden : Visibility.Visible;
            }
        }
    }
}
