/*
 * Reception parameters: a DateDebut/DateFin range, both non-nullable, and a RecupererTout flag.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Constantes;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public class ParamDatesReceptionCynebexFact
    {
        public DateTime DateDebut { get; set; }
        public DateTime DateFin { get; set; }
        public Boolean RecupererTout { get; set; }
    }
}
