/*
 * Module behind ContratConsultationResiliationForm: a UIItemModule typed to the
 * ContratConsultationResiliationVisuel entity and its view, adding nothing beyond its base
 * constructor, which the form relies on for CurrentEntity, BeginEdit and ThrowBusinessResult.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationResiliation;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratConsultationResiliationModule : UIItemModule<ContratConsultationResiliationVisuel, ContratConsultationResiliationVisuelView>
    {
        #region Constructeur

        public ContratConsultationResiliationModule()
            : base()
        {
        }

        #endregion

    }
}
