namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesParametrageGE.Descripteurs
{
    using System;
    using System.Data;

    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;

    /// <summary>
    /// Descripteur "allégé" des tables du ge.
    /// </summary>
    public class DescripteurConteneurGEEtat : DescripteurConteneurEchangeBasique
    {
        #region Constantes
        /// <summary>
        /// Nom de la table identifiant les entités déjà positionnées en base
        /// </summary>
        public static readonly string NomTableEntite = "EntiteGEEtat";
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public DescripteurConteneurGEEtat()
        {
            // Tables are registered in this order. The version table comes first, ahead of the
            // report table and its dependent tables.
            this.AjouteTable(new DescripteurTableGEEtatVersion());
            this.AjouteTable(new DescripteurTableGEEtat());
            this.AjouteTable(new DescripteurTableGEEtatHistorique());
            this.AjouteTable(new DescripteurTableGEEtatCommentaire());
            this.AjouteTable(new DescripteurTableGEEtatPersonnalisation());
            this.AjouteTable(new DescripteurTableGEEtatVersionDroitModule());
            this.AjouteTable(new DescripteurTableGEEtatForme());
            this.AjouteTable(new DescripteurTableGEEtatFormeCondition());
            this.AjouteTable(new DescripteurTableGEEtatFormeCriteres());
            this.AjouteTable(new DescripteurTableGEEtatFormeExpression());
            this.AjouteTable(new DescripteurTableGEEtatFormeDestinataire());
            // The characteristic tables derive from DescriptionTableGEEtatCaracteristique and not
            // from DescriptionTableGEEtat. The code, type and version accessors return null for
            // them.
            this.AjouteTable(new DescripteurTableGEEtatCaracteristique());
            // This condition table shares the characteristic base class, so
            // DonnerColonneCaracteristiqueId resolves it to GEEtatCaracteristiqueId.
            this.AjouteTable(new DescripteurTableGEEtatCaracteristiqueCondition());
        }
        #endregion

        #region Impémentation des membres abstraits
        /// <inheritdoc/>
        public override string NomConteneur
        {
            get
            {
                return "ConteneurGEEtat";
            }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// Permet de donner le nom de la colonne contenant un code identifiant  l'état
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneCodeEtat(string nomTable)
        {
            // The table is cast with as. A table that is present but not a
            // DescriptionTableGEEtat, such as a characteristic table, yields null.
            DescriptionTableGEEtat table = EstTablePresente(nomTable) ? DonnerTable(nomTable) as DescriptionTableGEEtat : null;
            return table == null ? null : table.DonnerColonneCodeEtat();
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant le périmètre id dans l'état
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonnePerimetreId(string nomTable)
        {
            // Two unrelated base classes both expose a perimeter column, so each one is tested
            // separately.
            if (this.EstTablePresente(nomTable))
            {
                var table = this.DonnerTable(nomTable);
                if (table is DescriptionTableGEEtat)
                {
                    return (table as DescriptionTableGEEtat).DonnerColonnePerimetreId();
                }
                else if (table is DescriptionTableGEEtatCaracteristique)
                {
                    return (table as DescriptionTableGEEtatCaracteristique).DonnerColonnePerimetreId();
                }

                // A table that is present but matches neither base class has no perimeter column,
                // so null is returned.
                return null;
            }

            return null;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant le type d'état
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneTypeEtat(string nomTable)
        {
            // A table that is present but not a DescriptionTableGEEtat yields null here, the same as
            // DonnerColonneCodeEtat.
            DescriptionTableGEEtat table = EstTablePresente(nomTable) ? DonnerTable(nomTable) as DescriptionTableGEEtat : null;
            return table == null ? null : table.DonnerColonneTypeEtat();
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant le numéro de version de l'état
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneNoVersion(string nomTable)
        {
            if (EstTablePresente(nomTable))
            {
                // Only tables deriving from DescriptionTableGEEtatVersion carry a version number.
                // Any other table yields null.
                DescriptionTableGEEtatVersion table = this.DonnerTable(nomTable) as DescriptionTableGEEtatVersion;
                return table == null ? null : table.DonnerColonneNoVersion();
            }

            return null;
        }

        /// <summary>
        /// Permet de donner le nom de la colonne contenant la caractéristique ID.
        /// </summary>
        /// <param name="nomTable">nom de la table</param>
        /// <returns>retourne le nom de la colonne</returns>
        public DataColumn DonnerColonneCaracteristiqueId(string nomTable)
        {
            if (this.EstTablePresente(nomTable))
            {
                var table = this.DonnerTable(nomTable);

                // Only characteristic tables expose a characteristic id. Report tables yield null.
                var descTable = table as DescriptionTableGEEtatCaracteristique;

                return descTable == null ? null : descTable.DonnerColonneCaracteristiqueId();
            }

            return null;
        }

        /// <summary>
        /// Permet de donner la liste des noms de colonnes de la table des entités GEEtat
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public static string[] NomColonnesTableEntite()
        {
            // The entity table has a single untyped column. Keep the name and type arrays aligned
            // by index with TypeColonnesTableEntite.
            return new string[] { "Entite" };
        }

        /// <summary>
        /// Permet de donner la liste des types de colonnes de la table des entités GEEtat
        /// </summary>
        /// <returns>retourne le nom de la colonne</returns>
        public static Type[] TypeColonnesTableEntite()
        {
            // The index must match NomColonnesTableEntite, which has one column, "Entite".
            return new Type[] { typeof(object) };
        }
        #endregion
    }
}
