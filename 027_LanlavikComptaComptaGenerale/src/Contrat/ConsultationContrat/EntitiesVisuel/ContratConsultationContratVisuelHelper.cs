using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.Entities.Contrat.Caches;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel
{
    /// <summary>
    /// Helper qui permet de creer un visuel a partir de la couche metier.
    /// </summary>
    public static class ContratConsultationContratVisuelHelper
    {
        /// <summary>
        /// A real contract row holds only the id and stamps; the other blocks must be filled
        /// through the extension methods.
        /// </summary>
        public static ContratConsultationContratVisuel Creer(
            Entities.Contrat.Contrat metier)
        {


            var visuel = new ContratConsultationContratVisuel
                         {
                             ContratId = metier.Id,
                             IsContratFictif = false,
                         };
            visuel.Valoriser(metier);
            return visuel;
        }

        /// <summary>
        /// Placeholder row flagged fictitious, given an empty account so account lookups on it do
        /// not hit null.
        /// </summary>
        public static ContratConsultationContratVisuel CreerLigneVide()
        {
            return new ContratConsultationContratVisuel
            {
                Compte = new CompteContrat(),
                Simulation = false,
                IsContratFictif = true,
            };
        }

        /// <summary>
        /// Adds a fictitious row under the given account code to the list passed in and returns it,
        /// so an account with no contract still shows.
        /// </summary>
        public static ContratConsultationContratVisuel LigneVide(List<ContratConsultationContratVisuel> lignes,string compte)
        {
            var visuellist = CreerLigneVide();
            visuellist.Compte = new CompteContrat();
            visuellist.Compte.CaracteristiqueCompteContrat =
                new Lanlavik.Compta.ComptaGenerale.Contrat.CaracteristiqueCompteContrat {Compte = compte};
            lignes.Add(visuellist);
            return visuellist;
        }
    }
}
