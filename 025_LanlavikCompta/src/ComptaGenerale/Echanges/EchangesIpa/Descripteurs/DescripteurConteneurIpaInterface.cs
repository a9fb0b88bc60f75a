using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Classe contenant la description du conteneur d'importation Global contenant tous les champs des masques d'importation
    /// </summary>
    public class DescripteurConteneurIpaInterface : DescripteurConteneurIpaInterfaceBase
    {
        /// <summary>
        /// Nom table entite
        /// </summary>
        public static readonly string NomTableEntite = "EntiteIpaInterface";

        /// <summary>
        /// The master table is registered before the detail tables. Keeping it first puts the
        /// parent before its children in the container.
        /// </summary>
        private DescriptionTableIpaInterface _tableMaster = new DescripteurTableIpaInterface();

        /// <summary>
        /// This list sets which detail tables belong to the container and in what order they are
        /// registered. A detail descriptor that is not listed here is left out of the container.
        /// </summary>
        private List<DescriptionTableIpaInterface> _tablesDetail = new List<DescriptionTableIpaInterface>()
        {
            new DescripteurTableIpaSeparateurLigne(),
            new DescripteurTableIpaColonne(),
            new DescripteurTableIpaColonneFin(),
            new DescripteurTableIpaCorrespondanceActivite(),
            new DescripteurTableIpaCorrespondanceCpt(),
            new DescripteurTableIpaCorrespondanceCptAuxiliaire(),
            new DescripteurTableIpaCorrespondanceJnl(),
            new DescripteurTableIpaCorrespondanceTVA(),
            new DescripteurTableIpaCommentaireInterface(),
            new DescripteurTableIpaIgnorerLigneSelonRadical(),
            new DescripteurTableIpaSegment(),
        };

        /// <summary>
        /// Constructeur
        /// </summary>
        public DescripteurConteneurIpaInterface()
        {
            //Construction de la liste des tables appartenant au conteneur
            AjouteTable(_tableMaster);
            // The detail tables are added in list order, right after the master, so reordering the
            // list changes the container's table order.
            foreach (DescriptionTableIpaInterface table in _tablesDetail)
            {
                AjouteTable(table);
            }
        }

        /// <summary>
        /// Description de la Table Master
        /// </summary>
        public DescriptionTableIpaInterface TableMaster
        {
            get
            {
                // This returns the same instance that was registered in the constructor, so it is
                // shared with the container.
                return _tableMaster;
            }
        }

        /// <summary>
        /// Les tables details
        /// </summary>
        public List<DescriptionTableIpaInterface> TablesDetail
        {
            get
            {
                // This returns the live list. Changes made through it after construction do not
                // register new tables in the container.
                return _tablesDetail;
            }
        }

        /// <summary>
        /// Nom conteneur
        /// </summary>
        public override string NomConteneur
        {
            get
            {
                return "ConteneurIpaInterface";
            }
        }

        /// <summary>
        /// Noms des colonnes de la table.
        /// </summary>
        public static string[] NomColonnesTableEntite()
        {
            // The entity table has a single column, Entite, and its type is given at the same
            // index by TypeColonnesTableEntite.
            string[] tabChampsBasiques = new string[] { "Entite" };
            return tabChampsBasiques;
        }
        /// <summary>
        /// Types des colonnes de la table.
        /// </summary>
        public static Type[] TypeColonnesTableEntite()
        {
            // The two arrays must stay the same length and aligned by index: one object type for
            // the Entite column.
            Type[] tabTypesBasiques = new Type[] {  typeof(System.Object) };
            return tabTypesBasiques;
        }
    }
}
