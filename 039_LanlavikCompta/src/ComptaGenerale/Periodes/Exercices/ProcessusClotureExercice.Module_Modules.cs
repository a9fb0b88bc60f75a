/*
 * Declares the resource key prefix and the static descriptors behind the module's bindable values
 * and its launch command. The events part reads and writes these values through GetValue and
 * SetValue. The command descriptor ties LancerClotureCommand to its Execute and CanExecute
 * handlers.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Contextes;
    using Lanlavik.ComponentModel;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;

    /// <summary>
    /// Module de cloture de l'exercice
    /// </summary>
    public partial class ProcessusClotureExerciceModule :
        UIItemModule<ProcessusClotureExerciceUI, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ProcessusClotureExercice.ProcessusClotureExerciceUIView>,
        IContexteInitialiseur<ContexteClotureExercice>
    {
        /// <summary>
        /// Prefix for every resource key of this module, for example RESX + "." +
        /// "TitreClotureExercice".
        /// </summary>
        private const string RESX = "ComptaGenerale.Periodes.Exercices.ProcessusClotureExerciceForm";

        #region Instructions statiques
        // DONNEES
        public static readonly ViewValueProperty<ProcessusClotureExerciceModule, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture?> EtapeProcessusSelectionneProperty = new ViewValueProperty<ProcessusClotureExerciceModule, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtapeProcessusCloture?>("EtapeProcessusSelectionne");
        /// <summary>
        /// Holds the header label built from the exercice start and end dates in
        /// InitialiserContexte.
        /// </summary>
        public static readonly ViewValueProperty<ProcessusClotureExerciceModule, string> LibelleEnteteExerciceProperty = new ViewValueProperty<ProcessusClotureExerciceModule, string>("LibelleEnteteExercice");
        /// <summary>
        /// Holds the window title, picked from the provisional or the definitive closing resource.
        /// </summary>
        public static readonly ViewValueProperty<ProcessusClotureExerciceModule, string> TitreProperty = new ViewValueProperty<ProcessusClotureExerciceModule, string>("Titre");

        // COMMANDES
        public static readonly ViewCommandProperty<ProcessusClotureExerciceModule> LancerClotureCommandProperty = new ViewCommandProperty<ProcessusClotureExerciceModule>("LancerClotureCommand", LancerClotureCommandProperty_Execute, LancerClotureCommandProperty_CanExecute);

        #endregion
    }
}
