/*
 * Shows one treatment report in a window. A header stack holds the title, state, start and end
 * times, computer and user, and an optional clickable help link. Below it, a read-only scrolling
 * text box holds the report comment followed by one line per report information, each written as
 * its Id and comment. A missing report is replaced by an empty one, so the layout is built even
 * without data. ShowDialog creates the form, shows it modally with an OK button, and disposes it
 * afterwards.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows.Controls.Treatment
{
    /// <summary>
    /// Écran de détail d'un traitement : son libellé, son état, ses dates, le poste et l'utilisateur, son
    /// commentaire, ses informations et le lien vers l'aide du traitement.
    /// </summary>
    public class TreatmentDetailForm : UIForm
    {
        /// <summary>
        /// Écran du rapport donné par <paramref name="parameters"/>.
        /// </summary>
        public TreatmentDetailForm(TreatmentDetailParameters parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            // A null report becomes an empty TreatmentReport, so every later read of its members
            // has an object to work on.
            TreatmentReport report = parameters.TreatmentReport ?? new TreatmentReport();
            // A non-empty specific label replaces the report title, both for the window and for
            // the bold first header line.
            Title = string.IsNullOrEmpty(parameters.SpecificLabel) ? report.Title : parameters.SpecificLabel;

            StackPanel header = new StackPanel();
            header.Children.Add(new TextBlock { Text = Title, FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap });
            header.Children.Add(new TextBlock { Text = report.TreatmentState.ToString() });
            header.Children.Add(new TextBlock { Text = FormatPeriod(report.StartDate, report.EndDate) });
            // A null or empty computer name or user code is dropped so no dangling separator
            // appears. Only "PC1" shows when the user code is empty, and "PC1 - U1" when both are
            // set.
            header.Children.Add(new TextBlock { Text = string.Join(" - ", new[] { report.ComputerName, report.UserCode }.Where(s => !string.IsNullOrEmpty(s))) });

            if (parameters.TreatmentHelpUrl != null)
            {
                Hyperlink helpLink = new Hyperlink(new Run(parameters.TreatmentHelpUrl.OriginalString)) { NavigateUri = parameters.TreatmentHelpUrl };
                // Outside a navigation host a WPF Hyperlink does not navigate by itself, so this
                // handler opens the absolute URI through the shell.
                helpLink.RequestNavigate += (sender, e) => Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                header.Children.Add(new TextBlock(helpLink));
            }

            // A null comment starts as empty text, so the appends below always have a string to
            // extend.
            string comment = report.Comment == null ? string.Empty : new string(report.Comment);
            if (report.TreatmentReportInformations != null)
            {
                foreach (TreatmentReportInformation information in report.TreatmentReportInformations)
                {
                    // Each information goes on its own line. The Trim below removes the leading
                    // line break that appears when the comment itself is empty.
                    comment += Environment.NewLine + information.Id + " : " + information.Comment;
                }
            }

            TextBox details = new TextBox
            {
                Text = comment.Trim(),
                IsReadOnly = true,
                TextWrapping = TextWrapping.Wrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                MinHeight = 200,
                MinWidth = 500
            };

            // A DockPanel fills with its last child by default, so the header stays docked at the
            // top and the details box takes the remaining space.
            DockPanel panel = new DockPanel { Margin = new Thickness(8) };
            DockPanel.SetDock(header, Dock.Top);
            panel.Children.Add(header);
            panel.Children.Add(details);
            Content = panel;
        }

        /// <summary>
        /// Affiche en modal le détail du traitement.
        /// </summary>
        public static void ShowDialog(TreatmentDetailParameters parameters)
        {
            // The using block disposes the form once the modal dialog returns.
            using (TreatmentDetailForm form = new TreatmentDetailForm(parameters))
            {
                form.ShowDialog(DialogHostButton.OK);
            }
        }

        private static string FormatPeriod(DateTime? startDate, DateTime? endDate)
        {
            // The "G" format gives the short date and long time pattern of the current culture.
            string start = startDate.HasValue ? startDate.Value.ToString("G", CultureInfo.CurrentCulture) : string.Empty;
            string end = endDate.HasValue ? endDate.Value.ToString("G", CultureInfo.CurrentCulture) : string.Empty;
            // With no end date, only the start is shown. With only an end date, the result is " -
            // " followed by the end, since the start part is empty.
            return string.IsNullOrEmpty(end) ? start : start + " - " + end;
        }
    }
}
