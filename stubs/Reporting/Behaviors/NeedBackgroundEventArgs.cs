// Stand-in for the report engine (Lanlavik.Reporting: description, rendering and behaviours of
// the engine that lays out and prints the reports). The engine itself is not rebuilt: this file
// holds only the members that the project calls, written from its callers.
using System;
using Lanlavik.Data;
using System.IO;

namespace Lanlavik.Reporting.Data.Behaviors.Request
{
    /// <summary>
    /// Demande des images de fond d'une page, une par appel, faite par le moteur.
    /// </summary>
    public class NeedBackgroundEventArgs : EventArgs
    {
        public NeedBackgroundEventArgs(int imageIndex)
        {
            ImageIndex = imageIndex;
            BusinessResult = new BusinessResult();
        }

        /// <summary>
        /// Rang de l'image demandée, à partir de 1.
        /// </summary>
        public int ImageIndex { get; private set; }

        /// <summary>
        /// Image fournie.
        /// </summary>
        public Stream ImageStream { get; set; }

        /// <summary>
        /// Indique si une image suit celle-ci.
        /// </summary>
        public bool HasNextImage { get; set; }

        /// <summary>
        /// Erreurs rencontrées en répondant à la demande.
        /// </summary>
        public BusinessResult BusinessResult { get; private set; }
    }
}
