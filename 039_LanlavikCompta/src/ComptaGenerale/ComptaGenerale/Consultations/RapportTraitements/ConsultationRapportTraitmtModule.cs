/*
 * Drives the report consultation window. OnInitialized gives the module a fresh
 * ConsultRapportTraitmtUI entity with a new Guid key. InitialiserContexte then copies the
 * context's title and report into that entity and begins editing. Two static command properties
 * route print and save-as to private instance methods, which both turn RTF into plain text first.
 * Printing reads the entity's report while saving reads Contexte's, so InitialiserContexte must
 * run before either command.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.IO;
using System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>Module de la fenêtre de consultation d'un rapport.</summary>
    public class ConsultationRapportTraitmtModule : UIItemModule<ConsultRapportTraitmtUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.ConsultationRapportTraitmt.ConsultRapportTraitmtUIView>
    {
        /// <summary>Propriété de la commande d'impression du rapport.</summary>
        public static readonly ViewBase<ItemOfEntity<ConsultRapportTraitmtUI>>.ViewCommandProperty<ConsultationRapportTraitmtModule> ImprimerCommandProperty = new ViewBase<ItemOfEntity<ConsultRapportTraitmtUI>>.ViewCommandProperty<ConsultationRapportTraitmtModule>("ImprimerCommand", new EventHandler<ViewCommandExecutedEventArgs<ConsultationRapportTraitmtModule>>(ImprimerCommandProperty_Execute));

        /// <summary>Propriété de la commande d'enregistrement du rapport.</summary>
        public static readonly ViewBase<ItemOfEntity<ConsultRapportTraitmtUI>>.ViewCommandProperty<ConsultationRapportTraitmtModule> EnregistrerSousCommandProperty = new ViewBase<ItemOfEntity<ConsultRapportTraitmtUI>>.ViewCommandProperty<ConsultationRapportTraitmtModule>("EnregistrerSousCommand", new EventHandler<ViewCommandExecutedEventArgs<ConsultationRapportTraitmtModule>>(EnregistrerSousCommandProperty_Execute));

        /// <summary>Constructeur.</summary>
        public ConsultationRapportTraitmtModule()
          : base(new UIModuleOption[1]
          {
        UIModuleBaseOptions.NotNotifyEditing
          })
        {
        }

        /// <summary> Appelée lorsque l'initialisation du module se fait après la méthode InitializeComponent.</summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // CurrentEntity has to exist here, because InitialiserContexte writes into it without
            // creating it.
            this.CurrentEntity = new ConsultRapportTraitmtUI()
            {
                Key = System.Guid.NewGuid()
            };
        }

        /// <summary>Permet d'initialiser les données de liaison du module de consultation d'un rapport</summary>
        /// <param name="contexte">Information de contexte</param>
        public void InitialiserContexte(ConsultRapportTraitmtContexte contexte)
        {
            // The context is kept because EnregistrerSous reads Contexte.Rapport rather than the
            // entity.
            this.Contexte = contexte;
            this.CurrentEntity.TitreFenetre = contexte.Titre;
            this.CurrentEntity.Rapport = contexte.Rapport;
            // BeginEdit comes after the fields are set, so editing starts with the title and
            // report already in place.
            this.BeginEdit();
        }

        /// <summary>
        /// Contexte lié au module
        /// </summary>
        public ConsultRapportTraitmtContexte Contexte { get; set; }

        private void ImprimerRapport()
        {
            using (PrintDialog printDialog1 = new PrintDialog())
            {
                // Cancelling or closing the print dialog returns without printing.
                if (!printDialog1.ShowDialog().Equals((object)System.Windows.Forms.DialogResult.OK))
                    return;
                string rapport = this.CurrentEntity.Rapport;
                using (SimpleTextPrinter simpleTextPrinter = new SimpleTextPrinter())
                {
                    // RTF text goes through RTFToTextWithLineTags before printing; any other text
                    // is printed as it stands.
                    if (RTFHelper.IsRtf(rapport))
                        simpleTextPrinter.Print(RTFHelper.RTFToTextWithLineTags(rapport));
                    else
                        simpleTextPrinter.Print(rapport);
                }
            }
        }

        private void EnregistrerSous()
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // Two filters are offered, text files and all files; with AddExtension, DefaultExt
                // appends .txt to a name typed without an extension.
                saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.AddExtension = true;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.DefaultExt = ".txt";
                if (!saveFileDialog.ShowDialog().Equals((object)System.Windows.Forms.DialogResult.OK))
                    return;
                // The stream is held outside the using block, so the finally block can dispose it
                // if the StreamWriter constructor throws.
                FileStream fileStream = (FileStream)null;
                try
                {
                    fileStream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write);
                    using (StreamWriter streamWriter = new StreamWriter((Stream)fileStream))
                    {
                        // Once the writer owns the stream, the local is cleared so finally does
                        // not dispose it again; disposing the writer closes the stream.
                        fileStream = (FileStream)null;
                        // Saving uses RTFToText, not the line-tag variant used for printing, and
                        // FileMode.Create truncates a file the user agreed to overwrite.
                        if (RTFHelper.IsRtf(this.Contexte.Rapport))
                            streamWriter.Write(RTFHelper.RTFToText(this.Contexte.Rapport));
                        else
                            streamWriter.Write(this.Contexte.Rapport);
                    }
                }
                finally
                {
                    if (fileStream != null)
                        fileStream.Dispose();
                }
            }
        }

        /// <summary>Commande pour imprimer le rapport.</summary>
        public ViewCommand ImprimerCommand => this.GetValue<ViewCommand>((IInputPropertyDescriptor<ViewCommand>)ImprimerCommandProperty);

        /// <summary>
        /// The static handler gets the module as e.EntityView and forwards to its private method,
        /// letting the shared command property reach instance state.
        /// </summary>
        private static void ImprimerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitmtModule> e) => e.EntityView.ImprimerRapport();

        /// <summary>Commande pour enregistrer sous le rapport.</summary>
        public ViewCommand EnregistrerSousCommand => this.GetValue<ViewCommand>((IInputPropertyDescriptor<ViewCommand>)EnregistrerSousCommandProperty);

        /// <summary>
        /// Same routing as the print command, for save-as.
        /// </summary>
        private static void EnregistrerSousCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitmtModule> e) => e.EntityView.EnregistrerSous();
    }
}
