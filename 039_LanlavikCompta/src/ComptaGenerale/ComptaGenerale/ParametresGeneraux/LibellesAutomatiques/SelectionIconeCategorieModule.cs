/*
 * Backs the icon picker for transaction categories with a fixed list of icon names, turning each
 * name into a grid row and reporting the chosen name back to the form. The constructor hooks the
 * load and selection handlers, and OnInitialized builds the name list before it triggers the
 * default load, because the load handler iterates that list. InitialiserContexte stores the
 * caller's current name and moves the grid's current row to the matching entry. Selecting a row
 * puts the module into edit mode. The save handler, attached at the end of OnInitialized, copies
 * the current row's name into NomIconeSelectionne, which the form returns after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SelectionIconeCategorie;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.UIEntities;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Module associé à la fenêtre de sélection d'icône des catégories de transactions
    /// </summary>
    public class SelectionIconeCategorieModule : UIListModule<IconeCategorieUI, IconeCategorieUIView>
    {
        /// <summary>
        /// Sélection d'icône
        /// </summary>
        public string NomIconeSelectionne { get; set; }

        /// <summary>
        /// liste des icônes permises
        /// </summary>
        private List<string> _listeNomIcone;



        /// <summary>
        /// constructeur
        /// </summary>
        public SelectionIconeCategorieModule()
        {
            // Manager_LoadExecuted reads _listeNomIcone, which is assigned only in OnInitialized;
            // that method sets the list before it calls LoadExecutedDefault.
            Manager.LoadExecuted += Manager_LoadExecuted;
            // Each change of selection in the grid starts an edit if none is in progress; see
            // CurrentItems_SelectionChanged.
            CurrentItems.SelectionChanged += CurrentItems_SelectionChanged;
        }

        /// <summary>
        /// Traitement après l'init du module
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialisation runs first, before the name list is built or any load is
            // triggered.
            base.OnInitialized();

            // Each string becomes the NomIcone of one grid row, added in this order. If a name
            // appeared twice, it would produce two rows, and InitialiserContexte would move to the
            // first of them. Names are compared exactly and case-sensitively, so a stored category
            // icon name must match an entry here character for character to be preselected.
            _listeNomIcone = new List<string>() {
                "Icone-620AE75",
                "Icone-620AE5D",
                "Icone-620AE40",
                "Icone-620AE9C",
                "Icone-620AC4E",
                "Icone-620AD4D",
                "Icone-620AD13",
                "Icone-620ACE7",
                "Icone-620AD6A",
                "Icone-620ADD6",
                "Icone-620AEB9",
                "Icone-eyedropper",
                "Icone-eye",
                "Icone-expand",
                "Icone-expeditedssl",
                "Icone-exclamation",
                "Icone-exchange",
                "Icone-eur",
                "Icone-eraser",
                "Icone-envira",
                "Icone-ellipsis_h",
                "Icone-envelope_o",
                "Icone-edit",
                "Icone-edge",
                "Icone-dribbble",
                "Icone-dollar",
                "Icone-desktop",
                "Icone-diamond",
                "Icone-database",
                "Icone-dashboard",
                "Icone-cutlery",
                "Icone-cut",
                "Icone-cubes",
                "Icone-credit_card",
                "Icone-cube",
                "Icone-copy",
                "Icone-connectdevelop",
                "Icone-compress",
                "Icone-compass",
                "Icone-comment",
                "Icone-cogs",
                "Icone-columns",
                "Icone-cog",
                "Icone-coffee",
                "Icone-codepen",
                "Icone-code",
                "Icone-code_fork",
                "Icone-close",
                "Icone-cloud",
                "Icone-clone",
                "Icone-clock_o",
                "Icone-clipboard",
                "Icone-circle_o",
                "Icone-child",
                "Icone-chain",
                "Icone-check",
                "Icone-certificate",
                "Icone-cc_visa",
                "Icone-cc_mastercard",
                "Icone-cc_diners_club",
                "Icone-cc_amex",
                "Icone-car",
                "Icone-cart_arrow_down",
                "Icone-camera",
                "Icone-calendar",
                "Icone-calendar_check_o",
                "Icone-calculator",
                "Icone-cab",
                "Icone-bullseye",
                "Icone-bus",
                "Icone-bullhorn",
                "Icone-building_o",
                "Icone-bug",
                "Icone-briefcase",
                "Icone-bookmark",
                "Icone-book",
                "Icone-bluetooth_b",
                "Icone-bolt",
                "Icone-blind",
                "Icone-black_tie",
                "Icone-bitbucket",
                "Icone-birthday_cake",
                "Icone-binoculars",
                "Icone-bell_o",
                "Icone-bicycle",
                "Icone-beer",
                "Icone-wrench",
                "Icone-wpexplorer",
                "Icone-windows",
                "Icone-wifi",
                "Icone-user",
                "Icone-warning",
                "Icone-user_o",
                "Icone-bed",
                "Icone-user_md",
                "Icone-usb",
                "Icone-truck",
                "Icone-umbrella",
                "Icone-trophy",
                "Icone-tree",
                "Icone-trash_o",
                "Icone-train",
                "Icone-tint",
                "Icone-ticket",
                "Icone-battery",
                "Icone-thumbs_o_up",
                "Icone-thumb_tack",
                "Icone-thermometer",
                "Icone-th",
                "Icone-television",
                "Icone-tag",
                "Icone-tags",
                "Icone-tachometer",
                "Icone-tablet",
                "Icone-table",
                "Icone-bath",
                "Icone-sun_o",
                "Icone-subway",
                "Icone-suitcase",
                "Icone-street_view",
                "Icone-sticky_note_o",
                "Icone-stethoscope",
                "Icone-star",
                "Icone-stack_overflow",
                "Icone-spinner",
                "Icone-spoon",
                "Icone-bars",
                "Icone-space_shuttle",
                "Icone-sort",
                "Icone-snowflake_o",
                "Icone-smile_o",
                "Icone-sliders",
                "Icone-line_chart",
                "Icone-lightbulb_o",
                "Icone-lemon_o",
                "Icone-legal",
                "Icone-asterisk",
                "Icone-keyboard_o",
                "Icone-laptop",
                "Icone-key",
                "Icone-institution",
                "Icone-industry",
                "Icone-inbox",
                "Icone-image",
                "Icone-hourglass_start",
                "Icone-hospital_o",
                "Icone-home",
                "Icone-arrow_circle_o_up",
                "Icone-heart",
                "Icone-headphones",
                "Icone-hdd_o",
                "Icone-handshake_o",
                "Icone-group",
                "Icone-graduation_cap",
                "Icone-google",
                "Icone-globe",
                "Icone-glass",
                "Icone-gift",
                "Icone-arrow_circle_o_right",
                "Icone-gavel",
                "Icone-gamepad",
                "Icone-futbol_o",
                "Icone-fort_awesome",
                "Icone-folder_o",
                "Icone-floppy_o",
                "Icone-flask",
                "Icone-flag",
                "Icone-flash",
                "Icone-fire",
                "Icone-arrow_circle_o_left",
                "Icone-filter",
                "Icone-fire_extinguisher",
                "Icone-film",
                "Icone-files_o",
                "Icone-file",
                "Icone-fighter_jet",
                "Icone-female",
                "Icone-feed",
                "Icone-fax",
                "Icone-fa",
                "Icone-arrow_circle_o_down",
                "Icone-area_chart",
                "Icone-archive",
                "Icone-android",
                "Icone-anchor",
                "Icone-american_sign_language_interpreting",
                "Icone-ambulance",
                "Icone-adjust",
                "Icone-address_book_o",
                "Icone-address_card_o",
                "Icone-slideshare",
                "Icone-sitemap",
                "Icone-signing",
                "Icone-signal",
                "Icone-shopping_cart",
                "Icone-barcode",
                "Icone-shopping_bag",
                "Icone-shopping_basket",
                "Icone-ship",
                "Icone-shield",
                "Icone-share",
                "Icone-share_alt",
                "Icone-server",
                "Icone-search",
                "Icone-save",
                "Icone-scissors",
                "Icone-bar_chart_o",
                "Icone-safari",
                "Icone-rss",
                "Icone-rocket",
                "Icone-road",
                "Icone-remove",
                "Icone-repeat",
                "Icone-refresh",
                "Icone-recycle",
                "Icone-random",
                "Icone-ban",
                "Icone-puzzle_piece",
                "Icone-print",
                "Icone-power_off",
                "Icone-plus",
                "Icone-plug",
                "Icone-plane",
                "Icone-phone",
                "Icone-pie_chart",
                "Icone-percent",
                "Icone-balance_scale",
                "Icone-pencil",
                "Icone-pencil_square_o",
                "Icone-paw",
                "Icone-paper_plane_o",
                "Icone-paperclip",
                "Icone-paint_brush",
                "Icone-pagelines",
                "Icone-newspaper_o",
                "Icone-neuter",
                "Icone-automobile",
                "Icone-music",
                "Icone-mouse_pointer",
                "Icone-motorcycle",
                "Icone-moon_o",
                "Icone-money",
                "Icone-mobile",
                "Icone-microphone",
                "Icone-map_signs",
                "Icone-medkit",
                "Icone-map_pin",
                "Icone-map_o",
                "Icone-at",
                "Icone-map_marker",
                "Icone-male",
                "Icone-magnet",
                "Icone-lock",
                "Icone-magic",
                "Icone-list",
                "IconeContexteDossier",
                "IconeResultatFiscalEntreprise",
                "IconeResultatDEnsemble",
                "IconeComplementationEtats",
                "IconeJuridique",
                "IconeLiquidationCVAE",
                "IconeAnalyseEconomiqueEtFinanciere",
                "IconeImprimerEtatFinanciere",
            };
            // This call must come after the list assignment above; the load handler it causes
            // builds the rows from _listeNomIcone.
            Manager.LoadExecutedDefault(this);

            // The save handler is attached only after the initial load, so NomIconeSelectionne is
            // written when the module saves, not when it loads.
            Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Déclencher la sélection de l'icône lors de la sauvegarde
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // With no current row, the result is null. The form's AfficherModale returns
            // NomIconeSelectionne on OK, so an OK with nothing selected also yields null, the same
            // value a cancelled dialog returns.
            if (CurrentItems.CurrentItem != null)
            {
                NomIconeSelectionne = CurrentItems.CurrentItem.NomIcone;
            }
            else
            {
                NomIconeSelectionne = null;
            }
        }

        /// <summary>
        /// Initialisation de la liste au load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Parcours des icones et initialisation de la liste
            var listeIcone = new List<IconeCategorieUI>();
            // Every name yields a fresh IconeCategorieUI with only NomIcone set, and the whole
            // list is handed to CurrentEntities in one LoadFrom call.
            foreach (string nomIcone in _listeNomIcone)
            {
                listeIcone.Add(new IconeCategorieUI() { NomIcone = nomIcone });
            }

            // envoi à la grille
            CurrentEntities.LoadFrom(listeIcone);
        }

        /// <summary>
        /// Semi action sur modification dans la grille
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentItems_SelectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The IsEditing check keeps BeginEdit from being called again while an edit is already
            // open, since selection can change many times before a save.
            if (!IsEditing)
            {
                this.BeginEdit();
            }
        }

        /// <summary>
        /// Initialiser la sélection d'icône
        /// </summary>
        /// <param name="nomIcone"></param>
        public void InitialiserContexte(string nomIcone)
        {
            // The incoming name is stored before searching, so NomIconeSelectionne keeps the
            // caller's value even when it matches no row, until the save handler overwrites it
            // from the current row.
            NomIconeSelectionne = nomIcone;
            // A null or empty name skips the search entirely and leaves the current row as it is.
            if (!NomIconeSelectionne.IsNullOrEmpty())
            {
                // string.Equals on two strings is an ordinal, case-sensitive comparison. For
                // example, "icone-eye" would not find the row "Icone-eye", and iconeModal would
                // stay null.
                var iconeModal = CurrentItems.FirstOrDefault(icone => string.Equals(icone.NomIcone, NomIconeSelectionne));
                // An unknown name leaves the current row unchanged rather than clearing it.
                if (iconeModal != null)
                {
                    CurrentItems.MoveCurrentTo(iconeModal);
                }

            }
        }
    }
}
