/*
 * Module behind ContratConsultationLeveeOptionForm: a UIItemModule typed to the
 * ContratConsultationLeveeOptionVisuel entity and its view, adding nothing beyond its base
 * constructor, which the form relies on for CurrentEntity, BeginEdit and ThrowBusinessResult.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationLeveeOption;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;


namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratConsultationLeveeOptionModule : UIItemModule<ContratConsultationLeveeOptionVisuel, ContratConsultationLeveeOptionVisuelView>
    {
        #region Constructeur

        public ContratConsultationLeveeOptionModule()
            : base()
        {
        }

        #endregion

    }
}
