using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationAideBranche;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Module de consultation de l'aide d'une branche du dossier de contrôle : code, libellé et type de la branche,
	/// texte d'aide, et libellé complémentaire (pour une feuille de travail, sa version, sa date de modification et
	/// son périmètre).
	/// </summary>
	public class ConsultationAideBrancheModule : UIItemModule<ConsultationAideBrancheUI, ConsultationAideBrancheUIView>
	{
		/// <summary>
		/// Affiche l'aide de la branche donnée.
		/// </summary>
		/// <param name="aideBranche">L'aide de la branche à consulter</param>
		public void Initialiser(ConsultationAideBrancheUI aideBranche)
		{
			// Sans libellé complémentaire donné par l'appelant, une feuille de travail affiche les informations de
			// sa version.
			if (aideBranche != null && string.IsNullOrEmpty(aideBranche.LibelleComplementaire) && aideBranche.TypeBranche == ProgTrvBrancheType.FeuilleTravail)
			{
				BusinessResult<InfosFeuilTrvConsultationAide> infos = ServiceProviderHelper<IRevisionService>.Instance.ChargerInfosFeuilTrvConsultationAide(aideBranche.DossierId, aideBranche.PeriodeId, aideBranche.BrancheId);
				if (CheckBusinessResult(infos) && infos.Value != null)
				{
					aideBranche.LibelleComplementaire = RevisionsRules.InfoBulleInfosFeuilTrvConsultationAide(infos.Value);
				}
			}

			OnRequery(aideBranche);
		}
	}
}
