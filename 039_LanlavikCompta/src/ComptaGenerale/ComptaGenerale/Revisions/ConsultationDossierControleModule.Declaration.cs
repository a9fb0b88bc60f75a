using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Programme de travail module dossier controle
	/// </summary>
	public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
		IFournisseurUtilisateur,
		IPerioBrancheManager<DossierControleBrancheUI>,
		IInfoBrancheConsultation,
		IFournisseurCommentairesCompteUI,
		INotificationModule,
		IContexteInitialiseur<ContexteInformationRevision>,
		IVueModule
	{
	}
}
