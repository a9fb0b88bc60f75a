/*
 * Pairs a dossier code with a list of EntiteChoixEntreprise entries; the list is null until a
 * caller assigns it.
 */
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public class ChoixEntreeDossierParam
    {
        public string CodeDossier { get; set; }
        public List<EntiteChoixEntreprise> listeEntreprises { get; set; }
    }
}
