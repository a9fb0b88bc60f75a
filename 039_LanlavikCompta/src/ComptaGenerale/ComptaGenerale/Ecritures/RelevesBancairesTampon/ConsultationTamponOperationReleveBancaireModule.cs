/*
 * Backs the buffered-operation list dialog. InitialiserContexte stores the account id, the filter
 * and a window title, then starts the manager's load. The LoadExecuted handler then pages through
 * the service and fills CurrentEntities. CompteBancaireId and Filtre are state shared with that
 * handler, so they must be set before the load runs. After loading, the module enters edit mode.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponOperationReleveBancaire;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	/// <summary>
	/// Classe de ConsultationTamponOperationReleveBancaireModule
	/// </summary>
	public class ConsultationTamponOperationReleveBancaireModule : UIListModule<ReleveBancaireOperationTamponConsultation, ReleveBancaireOperationTamponConsultationView>
	{
		#region View

		public static readonly ViewValueProperty<ConsultationTamponOperationReleveBancaireModule, string> TitreFenetreProperty = new ViewValueProperty<ConsultationTamponOperationReleveBancaireModule, string>("TitreFenetre");
		public string TitreFenetre
		{
			get { return GetValue(TitreFenetreProperty); }
			set { SetValue(TitreFenetreProperty, value); }
		}

		#endregion

		#region Membres

		public Guid CompteBancaireId { get; set; }
		public FiltreReleveBancaireTampon Filtre { get; set; }

		#endregion

		public ConsultationTamponOperationReleveBancaireModule()
		{
			// The handler is attached once per module instance, so every load the manager runs
			// goes through Manager_LoadExecuted.
			this.Manager.LoadExecuted += this.Manager_LoadExecuted;
		}

		#region Overrides
		public override void OnInitialized()
		{
			base.OnInitialized();
		}

		#endregion

		#region Events

		private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
		{
			Wait.EnableWaitStatus();

			#region WCF

			// A null key requests the first page, and each response's NextKey requests the next
			// one. A null NextKey ends the loop. For example, three pages are fetched with keys
			// null, k1 and k2, and the third returns a null NextKey.
			long? key = null;
			PaginatedBusinessResult<long?, List<ReleveBancaireOperationTamponConsultation>> result;
			var totalResult = new BusinessResult<List<ReleveBancaireOperationTamponConsultation>>();

			var resultList = new List<ReleveBancaireOperationTamponConsultation>();

			do
			{
				result = ServiceProviderHelper<IConsultationTamponReleveBancaireService>.Instance.ChargerListeOperationReleveBancaireTampon(this.CompteBancaireId, this.Filtre, key);

				// The result is merged before the success check, so a failing page stops paging
				// but is still reported through totalResult, and its Value is not added.
				totalResult.Merge(result);
				if (!result.IsSuccess) break;

				key = result.NextKey;

				resultList.AddRange(result.Value);
			} while (key != null);

			// Rows are loaded only when every page succeeded and at least one row came back.
			// Otherwise CurrentEntities is left as it was.
			if (this.CheckBusinessResult(totalResult) && !resultList.IsNullOrEmpty())
			{
				this.CurrentEntities.LoadFrom(resultList);
			}

			#endregion
			Wait.DisableWaitStatus();
		}

		/// <summary>
		/// Initialiser le contexte de la fenêtre de consultation des opérations de relevé bancaire tampon
		/// </summary>
		/// <param name="compteBancaireId"></param>
		/// <param name="numeroCompteBancaire"></param>
		public void InitialiserContexte(Guid compteBancaireId, string numeroCompteBancaire, FiltreReleveBancaireTampon filtre)
		{
			StringBuilder strTitreFenetre = new StringBuilder();
			strTitreFenetre.Append(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponOperationReleveBancaireForm.ElementTitre"));
			// The title is the resource text, a space and the account number; for account 12345 it
			// ends with " 12345".
			strTitreFenetre.Append(" ").Append(numeroCompteBancaire);

			this.TitreFenetre = strTitreFenetre.ToString();
			this.CompteBancaireId = compteBancaireId;
			this.Filtre = filtre;

			// The id and filter are assigned first because the load handler reads them.
			this.Manager.LoadExecutedDefault(this);


			this.BeginEdit();
		}

		#endregion
	}
}
