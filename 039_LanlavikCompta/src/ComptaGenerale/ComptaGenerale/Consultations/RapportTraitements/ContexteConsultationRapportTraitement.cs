using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>Contexte d'ouverture de la fenêtre de consultation des rapports de traitements.</summary>
    public class ContexteConsultationRapportTraitement : ContexteInformationBase<FiltreConsultationRapportTraitementUI>
    {
        /// <summary>Constructeur .</summary>
        /// <param name="parametre">Filtre de la consultation.</param>
        public ContexteConsultationRapportTraitement(FiltreConsultationRapportTraitementUI parametre)
          : base(parametre)
        {
        }
    }
}
