/*
 * Binding view over ParametresRenduEdition that exposes the print rendering settings (PDF copy
 * flag, copy count, starting page and print quality) plus two RightType values for the screen. The
 * constructor hooks the Initialized event of the static instance descriptor. The handler ignores
 * events meant for other views and those triggered by SetValues; otherwise it makes the quality
 * control editable.
 */
#region Using directives

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Editions.Views
{
    /// <summary>
    /// Vue de l'entité <see cref="ParametresRenduEdition"/>
    /// </summary>
    public class ParametresRenduEditionView : EntityViewBase<ParametresRenduEdition>
    {
        #region Propriétés de DataBinding

        #region Vues des propriétés d'entrée

        public new static readonly EntityInstanceProperty<ParametresRenduEdition, ParametresRenduEditionView> ParametresRenduEditionViewInstance = new();

        #endregion

        #region Vues des propriétés de sortie

        public static readonly EntityValueProperty<ParametresRenduEdition, ParametresRenduEditionView, bool?> CopiePDFProperty = new(nameof(CopiePDF));

        /// <summary>
        /// NbCopie and NoPageDebut are int? and get no range check in this view, so null, zero or
        /// negative values pass through unchanged.
        /// </summary>
        public static readonly EntityValueProperty<ParametresRenduEdition, ParametresRenduEditionView, int?> NbCopieProperty = new(nameof(NbCopie));

        public static readonly EntityValueProperty<ParametresRenduEdition, ParametresRenduEditionView, int?> NoPageDebutProperty = new(nameof(NoPageDebut));

        public static readonly EntityValueProperty<ParametresRenduEdition, ParametresRenduEditionView, QualiteImpression> QualiteProperty = new(nameof(Qualite));

        public static readonly ViewBase<ParametresRenduEdition>.ViewValueProperty<ParametresRenduEditionView, Rights.RightType> QualiteUIControlRightTypeProperty = new(nameof(QualiteUIControlRightType));

        public static readonly ViewValueProperty<ParametresRenduEdition, ParametresRenduEditionView, Rights.RightType> CopiePDFDansGEDRightTypeProperty = new(nameof(CopiePDFDansGEDRightType));

        #endregion

        #region Propriétés d'entrée

        public bool? CopiePDF
        {
            get => GetValue(CopiePDFProperty);
            set => SetValue(CopiePDFProperty, value);
        }

        public int? NbCopie
        {
            get => GetValue(NbCopieProperty);
            set => SetValue(NbCopieProperty, value);
        }

        public int? NoPageDebut
        {
            get => GetValue(NoPageDebutProperty);
            set => SetValue(NoPageDebutProperty, value);
        }

        public QualiteImpression Qualite
        {
            get => GetValue(QualiteProperty);
            set => SetValue(QualiteProperty, value);
        }

        #endregion

        #region Propriétés de Dependance

        /// <summary>
        /// No code in this class assigns CopiePDFDansGEDRightType, so it holds whatever value is
        /// set through its setter.
        /// </summary>
        public Rights.RightType CopiePDFDansGEDRightType
        {
            get => GetValue(CopiePDFDansGEDRightTypeProperty);
            set => SetValue(CopiePDFDansGEDRightTypeProperty, value);
        }

        public Rights.RightType QualiteUIControlRightType
        {
            get => GetValue(QualiteUIControlRightTypeProperty);
            set => SetValue(QualiteUIControlRightTypeProperty, value);
        }

        #endregion

        #endregion

        #region Constructeurs

        /// <summary>
        /// Each instance subscribes to Initialized on the static descriptor shared by every
        /// ParametresRenduEditionView, which is why the handler checks which view the event is for.
        /// </summary>
        public ParametresRenduEditionView()
        {
            ParametresRenduEditionViewInstance.Initialized += ParametresRenduEditionViewInstance_Initialized;
        }

        #endregion

        #region Gestion des évènements

        private void ParametresRenduEditionViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParametresRenduEdition, ParametresRenduEditionView> e)
        {
            // Initialized is raised for every live view; only the view that was initialized is
            // changed.
            if (e.EntityView != this)
            {
                return;
            }

            // When initialization comes from SetValues, the handler stops and leaves
            // QualiteUIControlRightType as it was; any other trigger falls through to the
            // assignment below.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // This handler is the only place in the class that assigns the quality right, and it
            // only ever sets it to Update.
            QualiteUIControlRightType = Rights.RightType.Update;
        }

        #endregion

    }
}
