/*
 * Holds the private state of a partial UIItemModule over EntrepriseUI and EntrepriseUIView: an
 * establishment reference, boolean flags, nullable values, a list of strings and a nullable
 * tree-node type, each starting at false or null.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;

#endregion // Using

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    public partial class SaisieFicheEntrepriseModule : UIItemModule<EntrepriseUI, EntrepriseUIView>
    {
        #region PROPERTIES

        // Etablissement de l'entreprise en cours
        private Lanlavik.CFGIP.General.Tiers.Etablissement _etablissement = null;

        private bool _liaisonElreNexEtatOriginal = false;

        /// <summary>
        /// Nullable, so its starting null stays distinct from both true and false.
        /// </summary>
        private Nullable<bool> _avecSynchronisationAutomatiqueOriginal = null;

        /// <summary>
        /// Starts null, which no TypeFacturationElectroniqueClient value can equal.
        /// </summary>
        private Nullable<TypeFacturationElectroniqueClient> _facturationElectroniqueClientOriginal = null;

        //Contient la liste des mentions calculées pour l'entreprise
        private List<string> _mentionsLegales = null;

        /// <summary>
        /// Starts null, which no TypeNoeudArbreFicheEntreprise value can equal.
        /// </summary>
        private TypeNoeudArbreFicheEntreprise? _noeudCourantSav = null;

        private bool _estControleFacturationAFaireGC = false;

        private bool _estControleFacturationAFaireCO = false;

        #endregion // Properties
    }
}
