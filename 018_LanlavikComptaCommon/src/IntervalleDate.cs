/*
 * Holds two independent DateTime properties; nothing here checks that DateDebut precedes DateFin.
 */
using System;
using System.Xml.Serialization;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Intervalle de date
    /// </summary>
    public class IntervalleDate
    {
        public DateTime DateDebut { get; set; }
        public DateTime DateFin { get; set; }
    }
}
