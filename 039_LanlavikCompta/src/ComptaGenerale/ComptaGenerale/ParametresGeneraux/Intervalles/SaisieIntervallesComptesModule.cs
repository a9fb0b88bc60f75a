/*
 * Edits a list of account intervals passed in from outside and hands them back as one concatenated
 * string. A caller sets ListeIntervalleDetailEnEntree, the manager's load event copies that list
 * into CurrentEntities, and IntervallesComptesConcatRetour turns the current entities back into a
 * string through IntervalleRules. Validating a row checks its bounds for overlap against every
 * unselected row, and the outcome is reported through CheckBusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    public class SaisieIntervallesComptesModule : UIListModule<IntervalleDetail, IntervalleDetailView>
    {
        #region Properties (2)

        /// <summary>
        /// Stays null until a caller assigns it, and it is read only when the manager's load runs,
        /// so it has to be set before loading.
        /// </summary>
        private List<IntervalleDetail> _listeIntervalleDetailEnEntree;
        /// <summary>
        /// Recomputed on every read from CurrentEntities, so it includes edits made after the load.
        /// </summary>
        public string IntervallesComptesConcatRetour => IntervalleRules.ConcateneIntervallesComptes(CurrentEntities);

        public List<IntervalleDetail> ListeIntervalleDetailEnEntree
        {
            get { return _listeIntervalleDetailEnEntree; }
            set
            {
                _listeIntervalleDetailEnEntree = value;
            }
        }

        public RightType SaisieRightType { get; set; }

        #endregion Properties (2)

        #region Constructors (1)

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieIntervallesComptesModule"/>.
        /// </summary>
        public SaisieIntervallesComptesModule()
        {
            Manager.AppendExecutedDefault(this);
            Manager.LoadExecuted += Manager_LoadExecuted;
            // Attached to a static view instance rather than to a per-module view, and this
            // constructor never detaches it.
            IntervalleDetailView.IntervalleDetailViewInstance.Validating += IntervalleDetailViewInstance_Validating;
        }

        #endregion Constructors (1)

        #region Methods (3)

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            this.CurrentEntities.LoadFrom(ListeIntervalleDetailEnEntree);
        }

        private void IntervalleDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IntervalleDetail, IntervalleDetailView> e)
        {
            // Copies only the two bounds from the row being validated, so the overlap rule sees
            // the pending values.
            IntervalleDetail nouvelIntervalle = new IntervalleDetail
            {
                CompteDebut = e.EntityView.CompteDebut,
                CompteFin = e.EntityView.CompteFin
            };
            List<IntervalleDetail> listeIntervallesDetail = new List<IntervalleDetail>();
            // With a selected row A being added and committed rows B and C, only B and C are
            // copied, so A is not compared with itself.
            foreach (var item in CurrentItems)
            {
                //On ne prend pas en compte les intervalles sélectionnés, qui sont les intervalles que l'utilisateur rajoute, car le bouton valider n'a pas encore été appuyé donc rien n'a encore été fait.
                if (!item.IsSelected)
                {
                    var intervalle = new IntervalleDetail()
                    {
                        CompteDebut = item.CompteDebut,
                        CompteFin = item.CompteFin
                    };
                    listeIntervallesDetail.Add(intervalle);
                }
            }
            BusinessResult<bool> resultat = IntervalleRules.ControleChevauchementIntervalles(nouvelIntervalle, listeIntervallesDetail);
            // The overlap result goes through CheckBusinessResult and is not written into the
            // event arguments.
            CheckBusinessResult(resultat);
        }

        #endregion Methods (3)
    }
}
