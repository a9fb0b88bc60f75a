/*
 * Event arguments that carry no data, so raising the event signals only that it happened.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class FocusColonneEventArgs : EventArgs
    {
        public FocusColonneEventArgs()
        {
        }
    }
}
