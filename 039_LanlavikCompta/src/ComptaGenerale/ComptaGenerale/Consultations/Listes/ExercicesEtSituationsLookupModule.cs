using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes
{
    /// <summary>
    /// Permet de charger la lookup des Exercices. 
    /// </summary>
    public class ExercicesEtSituationsLookupModule : UICustomLookupModule<ExercicesEtSituationsLookupModule, Exercice, Guid>
	{
		/// <summary>
		/// Permet de charger les entités.
		/// </summary>
		/// <returns>Les entités.</returns>
		protected override IEnumerable<Exercice> LoadEntities()
		{
			// Fiscal years are always those of the file in the default entry context; no other
			// file can be listed here.
			FiltreExercice filtre = new FiltreExercice { DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId };

			var result = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtre);

			// The result is checked before use, but its value is returned regardless of the
			// outcome of the check.
			CheckBusinessResult(result);

			return result.Value;
		}

		/// <summary>
		/// Permet de spécifier le texte lie à une entité, qui sera affichée dans la screentip et le tooltip.
		/// </summary>
		/// <param name="view">La vue à partir de laquelle obtenir le texte.</param>
		/// <returns>Le texte lié à la vue / à l'entité. Ne doit pas retourner null.</returns>
		protected override string ViewToText(EntityViewBase<Exercice> view)
		{
		    // Null view or entity yields an empty string, since this method must not return null.
		    if (view != null && view.Entity != null)
		    {
		        // Shows the period as short dates for the current culture, for example "Du
		        // 01/01/2023 au 31/12/2023".
		        return "Du " + view.Entity.DtDeb.ToShortDateString() + " au " + view.Entity.DtFin.ToShortDateString();
		    }
		    else
		    {
		        return String.Empty;
		    }
		}

		/// <summary>
		/// Permet de créer l'entité correspondant à la clé. 
		/// </summary>
		/// <param name="key">La clé.</param>
		/// <returns>L'entité correspondant à la clé.</returns>
		/// <remarks>L'entité doit être materialisée dans la liste retournée par le DataService.</remarks>
		protected override Exercice KeyToEntity(Guid key)
		{
			// The key is looked up within the current file only, matching the list loaded above.
			var result = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, key);

			CheckBusinessResult(result);

			return result.Value;
		}
	}
}
