// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Reporting.Data.ReportDescription;
using Lanlavik.Reporting.Rendering;

namespace Lanlavik.Reporting.Windows
{
    /// <summary>
    /// Impression d'un état tabulaire : les colonnes décrites par la classe dérivée sont remises au
    /// moteur d'éditions, qui affiche, imprime ou exporte l'état. Le moteur n'est pas présent ici :
    /// chaque rendu demandé échoue avec une erreur, une fois les colonnes décrites.
    /// </summary>
    public abstract class TabularReportManager
    {
        private const string MOTEURABSENT = "Le moteur d'éditions n'est pas installé sur ce poste.";

        protected TabularReportManager(string title, string subTitle)
        {
            Title = title;
            SubTitle = subTitle;
            RenderSettings = new RenderSettings();
        }

        public string Title { get; private set; }

        public string SubTitle { get; private set; }

        public RenderSettings RenderSettings { get; private set; }

        /// <summary>
        /// Décrit les colonnes de l'état.
        /// </summary>
        protected abstract IList<ColumnDescription> GenerateColumnDescriptions();

        public void ShowDialog()
        {
            ShowDialog(null);
        }

        public void ShowDialog(Window owner)
        {
            Render();
        }

        public void ExportToPDF(string fileName)
        {
            Render();
        }

        private void Render()
        {
            GenerateColumnDescriptions();
            throw new InvalidOperationException(MOTEURABSENT);
        }
    }
}
