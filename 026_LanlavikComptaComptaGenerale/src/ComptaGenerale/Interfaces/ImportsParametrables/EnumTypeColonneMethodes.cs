/*
 * Builds, on first request, cached lists that pair values of AnomalieGravite, EtatLigne and
 * EnumTypeColonne with the text of their Description attribute, and looks up that text for
 * EtatLigne and EnumTypeColonne values through extension methods. Each EnumDescription reads its
 * attribute through reflection when it is constructed, so that cost is paid once per list. The
 * GetEnumDescription methods read the list properties rather than the fields, so they build the
 * list themselves and need no prior call. A value missing from a list, or a member lacking a
 * Description attribute, makes the lookup or the list construction throw.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{

    /// <summary>
    /// Holds one static field per enumeration. Each field stays null until its property's first
    /// get, and after that the same list instance is returned to every caller, so a caller that
    /// adds or removes entries changes what all later lookups see.
    /// </summary>
    public static class EnumTypeColonneMethodes
    {
        /// <summary>
        /// Cache behind EnumProprietesAnomalieGravite; null means the list has not been built yet.
        /// </summary>
        private static List<EnumDescription<AnomalieGravite>> listAnomalieGravite;
        /// <summary>
        /// Cache behind EnumProprietesEtatLigne, also read by GetEnumDescription(EtatLigne) through
        /// the property.
        /// </summary>
        private static List<EnumDescription<EtatLigne>> listEtatLigne;
        /// <summary>
        /// Cache behind EnumProprietesTypeColonne, also read by GetEnumDescription(EnumTypeColonne)
        /// through the property.
        /// </summary>
        private static List<EnumDescription<EnumTypeColonne>> listEnumTypeColonne;

        public static List<EnumDescription<AnomalieGravite>> EnumProprietesAnomalieGravite
        {
            get
            {
                // The null check is the only guard, so the list is built once; a list that a
                // caller has emptied is returned as is and is not rebuilt.
                if (listAnomalieGravite == null)
                {
                    listAnomalieGravite = new List<EnumDescription<AnomalieGravite>>();

                    // Entries keep the order they are added in: None, Warning, Error. Each
                    // constructor call reads that member's Description attribute and throws if the
                    // member has none.
                    listAnomalieGravite.Add(new EnumDescription<AnomalieGravite>(AnomalieGravite.None));
                    listAnomalieGravite.Add(new EnumDescription<AnomalieGravite>(AnomalieGravite.Warning));
                    listAnomalieGravite.Add(new EnumDescription<AnomalieGravite>(AnomalieGravite.Error));
                }

                return listAnomalieGravite;
            }
        }

        // Enumération Etatligne
        public static List<EnumDescription<EtatLigne>> EnumProprietesEtatLigne
        {
            get
            {
                // The six entries are built once. The first call to GetEnumDescription(EtatLigne)
                // also arrives here, because it reads the property and not the field.
                if (listEtatLigne == null)
                {
                    listEtatLigne = new List<EnumDescription<EtatLigne>>();

                    listEtatLigne.Add(new EnumDescription<EtatLigne>(EtatLigne.Modifie));
                    listEtatLigne.Add(new EnumDescription<EtatLigne>(EtatLigne.Ok));
                    listEtatLigne.Add(new EnumDescription<EtatLigne>(EtatLigne.Warning));
                    listEtatLigne.Add(new EnumDescription<EtatLigne>(EtatLigne.AvecErreur));
                    listEtatLigne.Add(new EnumDescription<EtatLigne>(EtatLigne.Injecte));
                    listEtatLigne.Add(new EnumDescription<EtatLigne>(EtatLigne.IgnoreImport));

                }

                return listEtatLigne;
            }
        }

        // Obtention de la valeur descriptive pour l'énumération invoquée
        public static string GetEnumDescription(this EtatLigne value)
        {
            // Find scans in insertion order and returns the first entry whose EnumValeur equals
            // value. For example, with EtatLigne.Ok the first call builds six entries, Find stops
            // at the second, and its Description is returned. For a value absent from the list
            // Find returns null, and reading Description then throws NullReferenceException.
            return (EnumProprietesEtatLigne.Find(e => e.EnumValeur == value).Description);
        }


        // Enumération TypeDeColonne
        public static List<EnumDescription<EnumTypeColonne>> EnumProprietesTypeColonne
        {
            get
            {
                // Only the members added below can be described. A member of EnumTypeColonne that
                // is not in this list makes GetEnumDescription throw, so a new column type needs
                // its own Add line here as well as a Description attribute.
                if (listEnumTypeColonne == null)
                {
                    listEnumTypeColonne = new List<EnumDescription<EnumTypeColonne>>();

                    // The first access reflects over every listed member in turn and so pays for
                    // all the attribute reads at once. The order here only sets the order callers
                    // enumerate in and the scan order of Find.
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.CheckBoxColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.CheckBoxColumnEntete));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.CheckBoxAlwaysEditable));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeAlerteColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.DateColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.Entier));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.Text));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.Double));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.DoubleChar));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.BoldTextColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ComboBoxColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ImageColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnNoEdit));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.SelectColonne));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextBoxBoutonAccolade));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.BoutonAccolade));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.CheckBoxColumnNoEdit));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconePaperClipColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.BoolColumnIcone));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.BoolColumnIconeNoEdit));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnLeft));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnRight));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnCenter));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.LigneComptable));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ControleDate));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.SoldeCompteGeneral));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnNavigable));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ControlRubriqueAnalytique));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.HyperLien));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnBolt));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnNavigableNoEdit));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnCompteGeneral));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.BoldTextColumnBolt));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ObjectColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.PourcentageDecimal));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ObjectColumnMontant));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.PourcentageTextColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.CheckBoxColumnPourcentage));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.colDateCalcul));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.DateColumnEditableControleDate));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.BoolColumnIconeNonEditable));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.DateColumnNonEditableControleDate));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.DateColumnEditable));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnCenterBold));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnCenterBolt));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnLeftNoEdit));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeExclamationColumn));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnCenterNoEdit));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.HyperLienVisualisation));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeQuestion));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeValidee));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeLogFichier));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeRouageOrange));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.IconeMapping));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnUserControl));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.ComboBoxColumnEditable));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.TextColumnLeftBold));
                    listEnumTypeColonne.Add(new EnumDescription<EnumTypeColonne>(EnumTypeColonne.HourColumn));
                }

                return listEnumTypeColonne;
            }
        }

        // Obtention de la valeur descriptive pour l'énumération invoquée
        public static string GetEnumDescription(this EnumTypeColonne value)
        {
            // Same lookup as for EtatLigne: a linear scan of the list, which is built first if
            // needed. An EnumTypeColonne value missing from the list throws NullReferenceException
            // when Description is read.
            return (EnumProprietesTypeColonne.Find(e => e.EnumValeur == value).Description);
        }
    }

    /// <summary>
    /// Pairs a value with the text of the DescriptionAttribute on its member, worked out once in
    /// the constructor. T is unconstrained, but the reflection below only finds a member when T has
    /// one named by the value's ToString(), as enums do.
    /// </summary>
    public class EnumDescription<T>
    {
        /// <summary>
        /// The key compared by the GetEnumDescription lookups.
        /// </summary>
        public T EnumValeur { get; set; }
        /// <summary>
        /// Set from the attribute during construction. Both properties have public setters, so a
        /// caller holding a cached entry can change what later lookups return.
        /// </summary>
        public string Description { get; set; }

        // Constructeur
        public EnumDescription(T enumValeur)
        {
            EnumValeur = enumValeur;

            // For a defined enum value, ToString() yields the member name, so GetMember finds that
            // field. An undefined value, such as a cast number, gives digits instead; no member is
            // found and member[0] throws IndexOutOfRangeException.
            var member = typeof (T).GetMember(enumValeur.ToString());
            // Passing false skips inherited attributes, so only a DescriptionAttribute placed
            // directly on the member counts.
            var attributes = member[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
            // attributes[0] throws IndexOutOfRangeException when the member has no
            // DescriptionAttribute. When it has one, the as cast cannot give null, because
            // GetCustomAttributes was filtered to that type.
            Description = (attributes[0] as DescriptionAttribute).Description;
        }
    }
}
