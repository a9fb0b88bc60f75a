/*
 * Event data that carries the EnumIndexCourant value given to the constructor; after that the
 * value can only be read.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    public class OngletChangedEventArgs : EventArgs
    {
        private EnumIndexCourant _enumIndex;

        public EnumIndexCourant EnumIndex
        {
            get { return _enumIndex; }
        }

        public OngletChangedEventArgs(EnumIndexCourant enumIndex)
        {
            _enumIndex = enumIndex;
        }
    }

}
