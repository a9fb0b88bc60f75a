using System;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionQuestionHorsProgTrv;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
	/// <summary>
	/// Module de création et de modification d'une question hors programme de travail, propre au dossier, sous une
	/// question du dossier de contrôle : code, libellé, et spécificité à l'exercice.
	/// </summary>
	public class GestionQuestionHorsProgTrvModule : UIItemModule<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView>
	{
		/// <summary>
		/// Vrai pour une question à créer, faux pour une question existante à modifier.
		/// </summary>
		private bool _estCreation;

		/// <summary>
		/// Les informations enregistrées de la question (code, libellé, spécificité à l'exercice), renseignées
		/// après un enregistrement réussi.
		/// </summary>
		public InfosCommunesQuestionEtDossierControle InfosCommunes { get; private set; }

		public GestionQuestionHorsProgTrvModule()
		{
			BrancheSpecifiqueDossierUIView.BrancheSpecifiqueDossierUIViewInstance.Validating += BrancheSpecifiqueDossierUIViewInstance_Validating;
			this.Manager.SaveExecuted += Manager_SaveExecuted;
		}

		/// <summary>
		/// Charge la question à créer ou à modifier.
		/// </summary>
		/// <param name="question">La question</param>
		/// <param name="estCreation">Vrai pour une question à créer</param>
		public void InitialiserContexte(BrancheSpecifiqueDossierUI question, bool estCreation)
		{
			_estCreation = estCreation;
			InfosCommunes = null;
			OnRequery(question);
		}

		private void BrancheSpecifiqueDossierUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView> e)
		{
			if (!RevisionsRules.ControlerValiditeCodeBranche(e.EntityView.Code))
			{
				e.EntityView.CheckBusinessError<string>(() => e.EntityView.Code, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.GestionQuestionHorsProgTrvForm.CodeObligatoire");
			}
			if (!RevisionsRules.ControlerValiditeLibelleBranche(e.EntityView.Libelle))
			{
				e.EntityView.CheckBusinessError<string>(() => e.EntityView.Libelle, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.GestionQuestionHorsProgTrvForm.LibelleObligatoire");
			}
		}

		/// <summary>
		/// Enregistre la question : ajout de la branche propre au dossier, ou modification de son code, de son libellé
		/// et de sa spécificité à l'exercice.
		/// </summary>
		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			if (CurrentItem == null || !CurrentItem.Validate(CultureInfo.CurrentUICulture))
			{
				e.Success = false;
				return;
			}

			BrancheSpecifiqueDossierUI question = CurrentItem.UpdatedEntity;
			EntreeComptaUIContext contexte = UIContextBase<EntreeComptaUIContext>.GetContext(this);
			BusinessResult resultat;
			if (_estCreation)
			{
				resultat = ServiceProviderHelper<IRevisionService>.Instance.AjouterProgTrvPerioBranche(ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(question, contexte.IdDomaine, contexte.DossierId));
			}
			else
			{
				resultat = ServiceProviderHelper<IRevisionService>.Instance.ModifierProgTrvPerioBranche(contexte.IdDomaine, contexte.DossierId, question.PeriodeId, question.IdFonctionnel, question.Code, question.Libelle, question.EstSpecifiqueExo);
			}

			e.Success = CheckBusinessResult(resultat);
			if (e.Success)
			{
				InfosCommunes = ConsultationDossierControlUIRules.ConstruireInfosCommunesQuestionEtDossierControle(question);
			}
		}
	}
}
