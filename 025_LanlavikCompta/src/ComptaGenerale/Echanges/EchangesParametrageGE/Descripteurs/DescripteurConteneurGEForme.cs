namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Data;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur "allégé" des tables du ge.
    /// </summary>
    public class DescripteurConteneurGEForme : DescripteurConteneurEchangeBasique
    {
        #region Constantes
        /// <summary>
        /// Nom de la table identifiant les entités déjà positionnées en base
        /// </summary>
        public static readonly string NomTableEntite = "EntiteGEForme";
        #endregion Constantes

        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public DescripteurConteneurGEForme()
        {
            // The layout version table is registered first, followed by the layout table and its
            // dependent tables.
            this.AjouteTable(new DescripteurTableGEFormeVersion());
            this.AjouteTable(new DescripteurTableGEForme());
            this.AjouteTable(new DescripteurTableGEFormeHistorique());
            this.AjouteTable(new DescripteurTableGEFormeCommentaire());
            this.AjouteTable(new DescripteurTableGEFormeVersionDroitModule());
            this.AjouteTable(new DescripteurTableGEFormeVersionClasseMetier());
            this.AjouteTable(new DescripteurTableGEFormeVersionDescription());
        }
        #endregion Constructeurs

        #region Impémentation des membres abstraits
        /// <inheritdoc/>
        public override string NomConteneur
        {
            get
            {
                return "ConteneurGEForme";
            }
        }
        #endregion Impémentation des membres abstraits

        #region Methodes
        /// <summary>
        /// Permet de donner le nom de la colonne contenant un code identifiant d'une forme
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneCodeForme(string nomTable)
        {
            // The cast is unchecked. A present table that is not a DescriptionTableGEForme throws
            // NullReferenceException instead of returning null.
            return EstTablePresente(nomTable) ? (DonnerTable(nomTable) as DescriptionTableGEForme).DonnerColonneCodeForme() : null;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant le périmètre id de la forme
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonnePerimetreId(string nomTable)
        {
            // A present table that is not a DescriptionTableGEForme throws here.
            return EstTablePresente(nomTable) ? (DonnerTable(nomTable) as DescriptionTableGEForme).DonnerColonnePerimetreId() : null;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant le type de forme
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneTypeForme(string nomTable)
        {
            // A present table that is not a DescriptionTableGEForme throws here.
            return EstTablePresente(nomTable) ? (DonnerTable(nomTable) as DescriptionTableGEForme).DonnerColonneTypeForme() : null;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant le numéro de version de la forme
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneNoVersion(string nomTable)
        {
            if (EstTablePresente(nomTable))
            {
                // Only layout version tables have a version column. Any other table yields null.
                DescriptionTableGEFormeVersion table = this.DonnerTable(nomTable) as DescriptionTableGEFormeVersion;
                return table == null ? null : table.DonnerColonneNoVersion();
            }

            return null;
        }

        /// <summary>
        /// Permet de donner la liste des noms de colonnes de la table des entités GEForme
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public static string[] NomColonnesTableEntite()
        {
            return new string[] { "Entite" };
        }

        /// <summary>
        /// Permet de donner la liste des types de colonnes de la table des entités GEForme
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public static Type[] TypeColonnesTableEntite()
        {
            return new Type[] { typeof(object) };
        }
        #endregion Methodes
    }
}
