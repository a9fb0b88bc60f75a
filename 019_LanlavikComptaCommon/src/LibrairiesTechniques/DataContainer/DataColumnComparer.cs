using System;
using System.Data;
using System.Globalization;
using Lanlavik.Data;


namespace Lanlavik.Compta.Common.LibrairiesTechniques.DataContainer
{
    /// <summary>
    /// Classe utilitaire de comparaison de colonnes de données sur leurs propriétés
    /// (nullabilité, incrémentation automatique, type, valeur par défaut, taille maximale et unicité).
    /// </summary>
    public static class DataColumnComparer
    {
        #region Méthodes
        /// <summary>
        /// Compare deux colonnes de données.
        /// </summary>
        /// <param name="premiereColonne">La première colonne à comparer.</param>
        /// <param name="deuxiemeColonne">La deuxième colonne à comparer.</param>
        /// <param name="premierConteneur">Le nom du conteneur parent de la première colonne à comparer.</param>
        /// <param name="deuxiemeConteneur">Le nom du conteneur parent de la deuxième colonne à comparer.</param>
        /// <returns>Le résultat de la comparaison des colonnes passées en paramètres.</returns>
        public static BusinessResult ComparerColonnes(DataColumn premiereColonne, DataColumn deuxiemeColonne, string premierConteneur, string deuxiemeConteneur)
        {
            // Every check runs and all differences are merged, so one call can report several
            // errors rather than stopping at the first.
            BusinessResult resultat = new BusinessResult();
            resultat.Merge(ComparerColonneNullable(premiereColonne, deuxiemeColonne, premierConteneur, deuxiemeConteneur));
            resultat.Merge(ComparerColonneAutoIncrement(premiereColonne, deuxiemeColonne, premierConteneur, deuxiemeConteneur));
            resultat.Merge(ComparerColonneDataType(premiereColonne, deuxiemeColonne, premierConteneur, deuxiemeConteneur));
            resultat.Merge(ComparerColonneDefaultValue(premiereColonne, deuxiemeColonne, premierConteneur, deuxiemeConteneur));
            resultat.Merge(ComparerColonneMaxLength(premiereColonne, deuxiemeColonne, premierConteneur, deuxiemeConteneur));
            resultat.Merge(ComparerColonneUnique(premiereColonne, deuxiemeColonne, premierConteneur, deuxiemeConteneur));
            return resultat;
        }

        /// <summary>
        /// Compare deux colonnes de données sur leur champ Nullable
        /// </summary>
        /// <param name="colonne1">La première colonne de la comparaison</param>
        /// <param name="colonne2">La deuxième colonne de la comparaison</param>
        /// <param name="nomConteneur1">Le nom du conteneur de la première colonne</param>
        /// <param name="nomConteneur2">Le nom du conteneur de la deuxième colonne</param>
        /// <returns>Résultat de la comparaison.</returns>
        private static BusinessResult ComparerColonneNullable(DataColumn colonne1, DataColumn colonne2, string nomConteneur1, string nomConteneur2)
        {

            BusinessResult resultat = new BusinessResult();
            // Either column being null throws here, before any error is collected.
            if (!colonne1.AllowDBNull.Equals(colonne2.AllowDBNull))
            {
                // The message names the nullable side's container first, so the argument order is
                // swapped depending on which column allows DBNull.
                if (colonne1.AllowDBNull)
                {
                    // Only this message is formatted here with the invariant culture; the other
                    // checks pass the values to AddError instead.
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneNullable"), nomConteneur1, nomConteneur2));
                }
                else
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneNullable"), nomConteneur2, nomConteneur1));
                }
            }
            return resultat;
        }
        /// <summary>
        /// Compare deux colonnes sur leur type.
        /// </summary>
        /// <param name="colonne1">La première colonne de la comparaison</param>
        /// <param name="colonne2">La deuxième colonne de la comparaison</param>
        /// <param name="nomConteneur1">Le nom du conteneur de la première colonne</param>
        /// <param name="nomConteneur2">Le nom du conteneur de la deuxième colonne</param>
        /// <returns>Résultat de la comparaison.</returns>
        private static BusinessResult ComparerColonneDataType(DataColumn colonne1, DataColumn colonne2, string nomConteneur1, string nomConteneur2)
        {
            BusinessResult resultat = new BusinessResult();
            // Types are compared exactly, so Int32 against Int64 is a difference even though the
            // values would convert.
            if (!colonne1.DataType.Equals(colonne2.DataType))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneType"), nomConteneur1, colonne1.DataType, nomConteneur2, colonne2.DataType);
            }
            return resultat;
        }

        /// <summary>
        /// Compare deux colonnes sur leur valeur par défaut.
        /// </summary>
        /// <param name="colonne1">La première colonne de la comparaison</param>
        /// <param name="colonne2">La deuxième colonne de la comparaison</param>
        /// <param name="nomConteneur1">Le nom du conteneur de la première colonne</param>
        /// <param name="nomConteneur2">Le nom du conteneur de la deuxième colonne</param>
        /// <returns>Résultat de la comparaison.</returns>
        private static BusinessResult ComparerColonneDefaultValue(DataColumn colonne1, DataColumn colonne2, string nomConteneur1, string nomConteneur2)
        {
            BusinessResult resultat = new BusinessResult();
            // Equals on the boxed default values is type-sensitive: 0 as Int32 and 0 as Int64
            // differ, while two DBNull defaults are equal.
            if (!colonne1.DefaultValue.Equals(colonne2.DefaultValue))
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneValeurDefaut"), nomConteneur1, colonne1.DefaultValue, nomConteneur2, colonne2.DefaultValue);
            }
            return resultat;
        }
        /// <summary>
        /// Compare deux colonnes sur leur taille maximale.
        /// </summary>
        /// <param name="colonne1">La première colonne de la comparaison</param>
        /// <param name="colonne2">La deuxième colonne de la comparaison</param>
        /// <param name="nomConteneur1">Le nom du conteneur de la première colonne</param>
        /// <param name="nomConteneur2">Le nom du conteneur de la deuxième colonne</param>
        /// <returns>Résultat de la comparaison.</returns>
        private static BusinessResult ComparerColonneMaxLength(DataColumn colonne1, DataColumn colonne2, string nomConteneur1, string nomConteneur2)
        {
            BusinessResult resultat = new BusinessResult();
            // MaxLength is -1 when no limit is set, so a limited column against an unlimited one
            // is reported.
            if (colonne1.MaxLength != colonne2.MaxLength)
            {
                resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneTailleMax"), nomConteneur1, colonne1.MaxLength, nomConteneur2, colonne2.MaxLength);
            }
            return resultat;
        }

        /// <summary>
        /// Compare deux colonnes sur leur contrainte d'unicité.
        /// </summary>
        /// <param name="colonne1">La première colonne de la comparaison</param>
        /// <param name="colonne2">La deuxième colonne de la comparaison</param>
        /// <param name="nomConteneur1">Le nom du conteneur de la première colonne</param>
        /// <param name="nomConteneur2">Le nom du conteneur de la deuxième colonne</param>
        /// <returns>Résultat de la comparaison.</returns>
        private static BusinessResult ComparerColonneUnique(DataColumn colonne1, DataColumn colonne2, string nomConteneur1, string nomConteneur2)
        {
            BusinessResult resultat = new BusinessResult();
            if (!colonne1.Unique.Equals(colonne2.Unique))
            {
                // The unique side's container is passed first so the message always reads in the
                // same direction.
                if (colonne1.Unique)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneClePrimaire"), nomConteneur1, nomConteneur2);
                }
                else
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneClePrimaire"), nomConteneur2, nomConteneur1);
                }
            }
            return resultat;
        }

        /// <summary>
        /// Compare deux colonnes sur leur incrémentation automatique.
        /// </summary>
        /// <param name="colonne1">La première colonne de la comparaison</param>
        /// <param name="colonne2">La deuxième colonne de la comparaison</param>
        /// <param name="nomConteneur1">Le nom du conteneur de la première colonne</param>
        /// <param name="nomConteneur2">Le nom du conteneur de la deuxième colonne</param>
        /// <returns>Résultat de la comparaison.</returns>
        private static BusinessResult ComparerColonneAutoIncrement(DataColumn colonne1, DataColumn colonne2, string nomConteneur1, string nomConteneur2)
        {
            BusinessResult resultat = new BusinessResult();
            if (!colonne1.AutoIncrement.Equals(colonne2.AutoIncrement))
            {
                // The auto-incremented side's container is passed first, as for the nullable and
                // unique checks.
                if (colonne1.AutoIncrement)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneAutoIncrement"), nomConteneur1, nomConteneur2);
                }
                else
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.DataContainer.DataContainerComparer.ColonneAutoIncrement"), nomConteneur2, nomConteneur1);
                }
            }
            return resultat;
        }
        #endregion
    }
}
