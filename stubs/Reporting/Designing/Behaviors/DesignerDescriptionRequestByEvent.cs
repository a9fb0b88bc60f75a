// Stand-in for the report designer (Lanlavik.Reporting.Designing: the designer program in which a
// user lays out a report form, and its exchanges with the application). The designer itself is
// not rebuilt: this file holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Reporting.Data.Behaviors.Request;

namespace Lanlavik.Reporting.Designing.Behaviors
{
    /// <summary>
    /// Descripteur d'une conception dont les demandes du concepteur (champs, itérations, styles,
    /// enregistrement, interface) sont rendues à l'application par des évènements.
    /// </summary>
    public class DesignerDescriptionRequestByEvent
    {
        /// <summary>
        /// Fichier descripteur des itérations et champs proposés par défaut.
        /// </summary>
        public string FileDescriptor { get; private set; }

        public event EventHandler<NeedFieldInfoEventArgs> NeedChooseField;

        public event EventHandler<NeedFieldInfoEventArgs> NeedFindField;

        public event EventHandler<NeedIterationInfoEventArgs> NeedChooseIteration;

        public event EventHandler<NeedIterationInfoEventArgs> NeedFindIteration;

        public event EventHandler<FormSavedEventArgs> ReportFormSaved;

        public event EventHandler<NeedGraphicStyleEventArgs> ReportGraphicStyles;

        public event EventHandler<NeedDisplayFormatStyleEventArgs> ReportDisplayFormatStyles;

        public void DefineFileDescriptorAsDefault(string fileDescriptor)
        {
            FileDescriptor = fileDescriptor;
        }

        /// <summary>
        /// Interface de conception donnée au concepteur à l'ouverture d'un modèle.
        /// </summary>
        public DesignerInterfaceSettings DefineDesignerInterface(object sender)
        {
            DefineDesignerInterfaceEventArgs e = new DefineDesignerInterfaceEventArgs();
            GetDesignerInterface(sender, e);
            return e.DesignerInterfaceSettings;
        }

        /// <summary>
        /// Règle l'interface de conception ; par défaut le choix d'un champ ne part d'aucune
        /// itération.
        /// </summary>
        protected virtual void GetDesignerInterface(object sender, DefineDesignerInterfaceEventArgs e)
        {
            e.DesignerInterfaceSettings.PrefillCurrentIterationOnChooseField = false;
        }

        public void OnNeedChooseField(object sender, NeedFieldInfoEventArgs e)
        {
            Raise(NeedChooseField, sender, e);
        }

        public void OnNeedFindField(object sender, NeedFieldInfoEventArgs e)
        {
            Raise(NeedFindField, sender, e);
        }

        public void OnNeedChooseIteration(object sender, NeedIterationInfoEventArgs e)
        {
            Raise(NeedChooseIteration, sender, e);
        }

        public void OnNeedFindIteration(object sender, NeedIterationInfoEventArgs e)
        {
            Raise(NeedFindIteration, sender, e);
        }

        public void OnReportFormSaved(object sender, FormSavedEventArgs e)
        {
            Raise(ReportFormSaved, sender, e);
        }

        public void OnReportGraphicStyles(object sender, NeedGraphicStyleEventArgs e)
        {
            Raise(ReportGraphicStyles, sender, e);
        }

        public void OnReportDisplayFormatStyles(object sender, NeedDisplayFormatStyleEventArgs e)
        {
            Raise(ReportDisplayFormatStyles, sender, e);
        }

        private static void Raise<TEventArgs>(EventHandler<TEventArgs> handler, object sender, TEventArgs e) where TEventArgs : EventArgs
        {
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }
}
