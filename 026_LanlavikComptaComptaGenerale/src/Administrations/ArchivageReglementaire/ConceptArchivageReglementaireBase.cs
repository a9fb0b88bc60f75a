using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Base of a regulatory-archive concept: the column layout comes from ObtenirStructureConcept
    /// strings of the form "order;name;width;description".
    /// </summary>
    public abstract class ConceptArchivageReglementaireBase
    {
        /// <summary>
        /// Separates the fields of the structure strings, not the exported data; a derived class
        /// may hide it with its own separator for output.
        /// </summary>
        protected static readonly char SeparateurChamp = ';';

        /// <summary>
        /// Nom du concept
        /// </summary>
        protected abstract string NomConcept { get; }

        /// <summary>
        /// Caractéristiques du concept
        /// </summary>
        protected StructureArchivageReglementaire ParametrageConcept { get; set; }

        protected IParamArchivageReglementaire ParamArchivageReglementaire { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="paramArchivageReglementaire">Paramètres spécifiques</param>
        protected ConceptArchivageReglementaireBase(IParamArchivageReglementaire paramArchivageReglementaire)
        {
            this.ParamArchivageReglementaire = paramArchivageReglementaire;
        }

        #region Méthodes abstraites publiques

        /// <summary>
        /// Charger les données du concept archivage réglementaire (à implémenter pour chaque concept)
        /// </summary>
        public abstract BusinessResult ChargerDonnees();

        /// <summary>
        /// Alimenter le flux à partir des données du concept
        /// </summary>
        /// <param name="flux">flux à alimenter</param>
        /// <returns>résultat métier</returns>
        public abstract BusinessResult AlimenterFluxDonnees(Stream flux);

        /// <summary>
        /// Obtenir la structure du concept archivage réglementaire
        /// </summary>
        /// <returns>caractéristiques du concept</returns>
        public abstract List<string> ObtenirStructureConcept();

        #endregion Méthodes abstraites publiques

        #region Méthodes publiques

        /// <summary>
        /// Charger le paramétrage du concept archivage réglementaire
        /// </summary>
        /// <param name="enumConcept">Concept pris en charge</param>
        public BusinessResult ChargerParametrage(EnumConcept enumConcept)
        {
            BusinessResult resultat = new BusinessResult();
            // Rebuilt on each call, so calling it again resets the columns instead of appending
            // duplicates.
            this.ParametrageConcept = new StructureArchivageReglementaire()
            {
                ListeDescriptionColonne = new List<DescriptionStructureArchivageReglementaire>(),
                TypeConcept = enumConcept,
            };
            this.AlimenterParametrageConcept();

            return resultat;
        }

        #endregion Méthodes publiques

        #region Méthodes privées

        /// <summary>
        /// Alimenter le paramétrge du concept pris en charge
        /// </summary>
        private void AlimenterParametrageConcept()
        {
            List<string> structure = this.ObtenirStructureConcept();
            if (structure.IsNotNullOrEmpty())
            {
                foreach (string chaineConcept in structure)
                {
                    string[] decoupageChaine = chaineConcept.Split(SeparateurChamp);
                    // Lines without exactly four fields are skipped silently; a non-numeric order
                    // or width becomes 0.
                    if (decoupageChaine.Any() && decoupageChaine.Count() == 4)
                    {
                        DescriptionStructureArchivageReglementaire concept = new DescriptionStructureArchivageReglementaire()
                        {
                            OrdreColonne = decoupageChaine[0].ConvertStringToInt32().GetValueOrDefault(),
                            NomColonne = decoupageChaine[1],
                            NombreCaracteres = decoupageChaine[2].ConvertStringToInt32().GetValueOrDefault(),
                            DescriptionColonne = decoupageChaine[3]
                        };

                        this.ParametrageConcept.ListeDescriptionColonne.Add(concept);
                    }
                }
            }
        }

        /// <summary>
        /// Obtenir le nom d'une colonne pour un concept donné
        /// </summary>
        /// <param name="colonneARechercher">Colonne à rechercher</param>
        /// <returns>Nom de la colonne</returns>
        protected string ObtenirNomColonne(string colonneARechercher)
        {
            string nomColonne = string.Empty;
            // Exact, case-sensitive match on the name; returns an empty string when the column is
            // not configured.
            var parametrageColonne = this.ParametrageConcept.ListeDescriptionColonne.FirstOrDefault(x => x.NomColonne.Equals(colonneARechercher));
            if (parametrageColonne != null)
                nomColonne = parametrageColonne.NomColonne;

            return nomColonne;
        }

        /// <summary>
        /// Obtenir la largeur d'une colonne pour un concept donné
        /// </summary>
        /// <param name="colonneARechercher">Colonne à rechercher</param>
        /// <returns>Largeur de la colonne</returns>
        protected int ObtenirLargeurColonne(string colonneARechercher)
        {
            int largeurColonne = 0;
            // Returns 0 when the column is not configured.
            var parametrageColonne = this.ParametrageConcept.ListeDescriptionColonne.FirstOrDefault(x => x.NomColonne.Equals(colonneARechercher));
            if (parametrageColonne != null)
                largeurColonne = parametrageColonne.NombreCaracteres;

            return largeurColonne;
        }

        #endregion Méthodes privées
    }
}
