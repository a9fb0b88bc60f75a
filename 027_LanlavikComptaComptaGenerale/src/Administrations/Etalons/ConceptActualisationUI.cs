/*
 * Carries a code, a label and a ParametreActualisationConcept value together as one plain settable
 * object, with no checks on any of them.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class ConceptActualisationUI
    {
        public String Code { get; set; }
        public String Libelle { get; set; }
        public ParametreActualisationConcept ConceptActualisationType { get; set; }
    }
}
