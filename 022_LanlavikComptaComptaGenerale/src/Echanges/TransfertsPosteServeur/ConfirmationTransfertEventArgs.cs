/*
 * Carries a resource identifier fixed at construction and a settable Annuler flag that event
 * handlers can change.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class ConfirmationTransfertEventArgs : EventArgs
    {
        public ConfirmationTransfertEventArgs(string ressourceId)
        {
            // Annuler starts false and stays so unless a handler sets it.
            Annuler = false;
            _ressourceId = ressourceId;
        }
        public bool Annuler
        {
            get;
            set;
        }               
        private readonly string _ressourceId;
        public string RessourceId { get { return _ressourceId; } }
    }
}
