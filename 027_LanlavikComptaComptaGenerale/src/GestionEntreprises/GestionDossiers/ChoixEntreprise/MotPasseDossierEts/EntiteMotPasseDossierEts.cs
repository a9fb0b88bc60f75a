/*
 * Pairs a dossier Guid with a password kept as an ordinary string.
 */
using System;
using System.Security;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.MotPasseDossierEts
{
    public class EntiteMotPasseDossierEts
    {
        public Guid DossierId { get; set; }
        public string MotPasse { get; set; }
    }
}
