using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Listes
{
    /// <summary>
    /// Module de lookup pour la recherche d'exercices comptables (sans lookup detail).
    /// </summary>
    /// <remarks>
    /// Ce module permet de rechercher et sélectionner un exercice comptable
    /// avec affichage du libellé complet de l'exercice.
    /// </remarks>
    public class ExerciceLibelleLookupModule : ExerciceLookupModule
    {
        /// <summary>
        /// Fournisseur de données pour les exercices.
        /// </summary>
        private ExerciceDataProvider ExerciceProvider
        {
            get
            {
                return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
            }
        }

        /// <summary>
        /// Charge la liste des exercices (Implémentation UILookupModule).
        /// </summary>
        protected override IEnumerable<Exercice> LoadEntities()
        {
            // This override does the same load and sort as the base class but leaves TitreListe
            // alone, so the title keeps whatever value it already has.
            IEnumerable<Exercice> listeExercices = new List<Exercice>();

            BusinessResult<List<Exercice>> brListeExercices = ExerciceProvider.ChargerListeExercice(Params.Entity);

            if (brListeExercices.IsSuccess)
            {
                listeExercices = brListeExercices.Value.OrderByDescending(e => e.DtFin);
            }

            CheckBusinessResult(brListeExercices);

            return listeExercices;
        }

        /// <summary>
        /// Convertit la vue des fiches exercice en valeur texte (Implémentation UILookupModule).
        /// </summary>
        /// <param name="view"></param>
        protected override string ViewToText(ExerciceView view)
        {
            // Example: "2023 - 01/01/2023-31/12/2023", with dates in the current culture's short
            // format. The end date drops its time part, but the start date does not.
            return view.Entity.CodeAlpha + " - " + view.Entity.DtDeb.ToShortDateString() + "-" + view.Entity.DtFin.Date.ToShortDateString();
        }
    }
}
