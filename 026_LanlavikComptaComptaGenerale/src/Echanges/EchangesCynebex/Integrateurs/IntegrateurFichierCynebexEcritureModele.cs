#region

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Integrateurs
{
    /// <summary>
    /// Intégrateur pour le fichier des écritures modèles de Cynebex (POST, FMOUV et AFFANALMV)
    /// </summary>
    public class IntegrateurFichierCynebexEcritureModele : IntegrateurFichierEchangeCynebexBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="destination">Fournisseur de support d'un fichier de données des Echanges Cynebex.</param>
        /// <param name="definition">La définition des Echanges Cynebex encrage en cours.</param>
        /// <param name="nomFichier">Nom du fichier dans lequel écrire les données du conteneur.</param>
        public IntegrateurFichierCynebexEcritureModele(FournisseurSupportFichierDonneesEchangeCynebex destination, DefinitionEchangeCynebex definition, string nomFichier)
                        : base(destination, definition, nomFichier)
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Donners the liste ligne a integrer.
        /// </summary>
        /// <param name="container">Le conteneur de donnée échanges Cynebex.</param>
        /// <returns></returns>
        public override IEnumerable<string> DonnerListeLigneAIntegrer(IDataTransferContainer container)
        {
            var listeLignedonnee = new List<string>();
            var echangeEcritureModele = new EchangeCynebexEcritureModele();
            var echangeMouvementModele = new EchangeCynebexMouvementModele();
            var echangeMouvemenAnalytiqueModele = new EchangeCynebexAffectationAnalytiqueModele();
            foreach (var ligne in container[echangeEcritureModele.NomTable])
            {
                // Output order is nested: POST, then for each movement its FMOUV followed by its
                // AFFANALMV lines. For example, one entry with two movements having 2 and 0
                // allocations gives POST, FMOUV, AFF, AFF, FMOUV.
                listeLignedonnee.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligne, Enumerations.TypeLigneCynebex.POST));
                var ligneMouvement = container.GetChildRows(ligne, echangeMouvementModele.NomTable);
                foreach (var ligneFille in ligneMouvement)
                {
                    var ligneAffAnalytique = container.GetChildRows(ligneFille, echangeMouvemenAnalytiqueModele.NomTable);
                    // The count is taken before the FMOUV line is formatted, because that line
                    // must carry it. With the example above, the fields become 2 and then 0.
                    var nombreAffAnalytique = ligneAffAnalytique.IsNullOrEmpty() ? 0 : ligneAffAnalytique.ToList().Count;
                    // This writes back into the container row, so the source data is changed as a
                    // side effect.
                    ligneFille.SetField(echangeMouvementModele.IndicRepartitionAnalytique.InfosChamp.ColumnName, nombreAffAnalytique);
                    listeLignedonnee.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligneFille, Enumerations.TypeLigneCynebex.FMOUV));
                    // Allocation lines follow their own movement right away, so each one stays
                    // next to the FMOUV whose count announces it.
                    foreach (var ligneAff in ligneAffAnalytique)
                    {
                        listeLignedonnee.Add(InterpreteurFormatCynebexHelper.CreerLigneCynebex(ligneAff, Enumerations.TypeLigneCynebex.AFFANALMV));
                    }
                }
            }
            return listeLignedonnee;
        }

        #endregion
    }
}
