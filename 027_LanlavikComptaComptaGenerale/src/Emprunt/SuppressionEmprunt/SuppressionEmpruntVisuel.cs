/*
 * Gathers what identifies a loan for deletion: its Guid, text for number, label, account and
 * exercise, and a non-nullable realisation date.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SuppressionEmprunt
{
    public class SuppressionEmpruntVisuel
    {
        public Guid IdEmprunt { get; set; }
        public string NumeroEmprunt { get; set; }
        public string LibelleEmprunt { get; set; }
        public string NumeroCompteEmprunt { get; set; }
        public string LibelleCompteEmprunt { get; set; }
        public string ExerciceEmprunt { get; set; }
        public DateTime DateRealisationEmprunt { get; set; }
    }
}
