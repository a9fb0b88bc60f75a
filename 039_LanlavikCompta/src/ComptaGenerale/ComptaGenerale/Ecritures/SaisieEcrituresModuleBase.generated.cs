/*
 * Computes the rights, display flags and labels that a journal-entry input screen binds to its
 * fields and commands, and runs the command that attaches documents from a bannette to the current
 * entry. Most getters take the dossier, exercice and journal ids from the entry selected in
 * CurrentItems, or from the module's own DossierId, ExerciceId and JournalMaitreId when none is
 * selected. They then ask EcritureStrategieBase for the answer and pass the returned
 * BusinessResult to CheckBusinessResult. Several rights also depend on
 * ContexteSaisieCourant.ModeAffichage, and the general preferences and the online-document flag
 * are loaded once and kept in fields. Attaching documents takes two steps: the command opens a web
 * page and subscribes to its ExecuteToManagedWorld event, and the handler applies the returned
 * document ids and then unsubscribes.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase : Lanlavik.Windows.Data.UIListModule<EcritureUI, EcritureUIView, SaisieEcrituresModuleBaseManager>, ISaisieEcrituresModule, INotificationModule, IVueModule
    {
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Determines whether affiche la récapitulation TVA pour le cas solde automatique.
        /// </summary>
        /// <returns>True si la récapitulation TVA est affichée, false sinon</returns>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI.ListeMouvement) + "." + nameof(Lanlavik.Windows.Data.ListView<MouvementUIView>.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI.ListeMouvement) + "." + nameof(Lanlavik.Windows.Data.ListView<MouvementUIView>.Count))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI.ListeEcritureRecapTVA) + "." + nameof(Lanlavik.Windows.Data.ListView<EcritureRecapTVAView>.IsEmpty))]
        public bool EstRecapTvaAAfficherCasSoldeAuto
        {
            // Returns true only when the TVA recap is enabled by the parameters
            // (EstRecapTVAParametre), a current entry exists and that entry carries an entry mask.
            // In that case the strategy decides from the entry's UpdatingEntity, from whether its
            // state is EnModification, and from the mask value. A failed guard or a rejected
            // business result leaves the value false.
            get
            {
                // This default is what the getter returns on every path where a guard fails, the
                // model case applies or CheckBusinessResult rejects the strategy result.
                var estRecapTvaAAfficher = false;

                // EstRecapTVAParametre is evaluated first, so when it is false neither the list
                // nor the strategy is consulted. IsNullOrEmpty runs before CurrentItem is read, so
                // an empty or missing list also gives false.
                if (this.EstRecapTVAParametre &&
                    !CurrentItems.IsNullOrEmpty() &&
                    CurrentItems.CurrentItem != null)
                {
                    // Ecriture avec masque de saisie affecté
                    if (CurrentItems.CurrentItem.MasqueSaisieEcriture.HasValue)
                    {
                        if (CurrentItems.CurrentItem.MasqueSaisieEcriture.HasValue)
                        {
                            // Cas des écritures modèles avec plusieurs lignes de TVA du même code taux
                            // On ne cherche pas à savoir si la récap TVA doit etre affichée car elle est forcement rensigné, car on ne la masque jamais.
                            // Cas improbable en métropole, mais possible pour le mode DOMCOM (ex: FS+173 paramétré sur 2 lignes d'écranson => recupéré et coché récap TVA
                            if (GuidHelper.IsNullOrEmpty(this.CurrentItems.CurrentItem.ModeleLieId) ||
                                !CurrentItems.CurrentItem.EstEcritureModeleLieAvecPlusieursMvtTVAMemeCodeTaux)
                            {
                                // On cherche à savoir si la récap TVA doit être affichée car pas affichée en "dur"
                                var resultEstAffiche = EcritureStrategieBase.EstRecapTvaAAfficherCasSoldeAuto(this.CurrentItems.CurrentItem.UpdatingEntity, EcritureStrategieBase.DonnerEtatEcriture(this.CurrentItems.CurrentItem) == Enumerations.EtatEcriture.EnModification, this.CurrentItems.CurrentItem.MasqueSaisieEcriture.Value);
                                // The entry's state is worked out with DonnerEtatEcriture and
                                // reduced to a single boolean (is it EnModification). The mask
                                // value can be read with .Value because HasValue was tested above.
                                // The strategy's Value is used only when CheckBusinessResult
                                // reports success.
                                if (this.CheckBusinessResult(resultEstAffiche))
                                {
                                    // This is the only place where the flag can become true. The
                                    // strategy's answer is copied as is.
                                    estRecapTvaAAfficher = resultEstAffiche.Value;
                                }
                            }
                        }
                    }
                }

                // Example: in Ajout mode on a journal where the recap is configured, an entry with
                // a mask and no linked model gets the strategy's answer. The same entry linked to
                // a model that has several TVA movements on the same rate code returns false here
                // without calling the strategy.
                return estRecapTvaAAfficher;
            }
        }

        /// <summary>
        /// Determines whether [est recap TVA parametre].
        /// </summary>
        /// <returns>bool.</returns>
        public bool EstRecapTVAParametre
        {
            // Only the editing modes Modification, Duplication and Ajout, combined with
            // TypeSaisieEcriture.Sur_un_journal, read the dossier parameters. Consultation and
            // every other mode or entry type fall through to false.
            get
            {
                // Saisie normale
                if (this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Modification ||
                    this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Duplication ||
                    this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Ajout)
                {
                    // Entry on a journal is the only entry type for which the parameter is
                    // consulted. Any other type returns false even in an editing mode.
                    if (this.ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.Sur_un_journal)
                    {
                        // On contrôle au niveau des paramètres que la récapitulation TVA doit être affichée
                        var resultEstAffiche = EcritureStrategieBase.EstRecapTvaAAfficherSelonParametres(DossierId);
                        // The lookup uses the module's DossierId, not the current entry's, so the
                        // answer is the same for every entry shown in this module.
                        if (this.CheckBusinessResult(resultEstAffiche))
                        {
                            // The parameter value is returned directly once CheckBusinessResult
                            // accepts the result.
                            return resultEstAffiche.Value;
                        }
                    }
                }
                // Reached for non-editing modes, for other entry types and when the parameter
                // lookup is rejected.
                return false;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>        
        /// Retourne le libellé associé au code Journal
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public String LibelleJournalMaitre
        {
            // Builds the journal label from the current entry's journal, or from the module's
            // master journal when no entry is selected. The DependOn paths name the current
            // position and the entry's JournalId as the inputs of this value.
            get
            {
                // All three ids are taken from the same source, either the selected entry or the
                // module itself, so the dossier, exercice and journal passed on always belong
                // together.
                var dossierId = CurrentItems.CurrentItem == null ? DossierId : CurrentItems.CurrentItem.DossierId;
                var exerciceId = CurrentItems.CurrentItem == null ? ExerciceId : CurrentItems.CurrentItem.ExerciceId;
                var journalId = CurrentItems.CurrentItem == null ? JournalMaitreId : CurrentItems.CurrentItem.JournalId;

                // The strategy resolves the label from the dossier, exercice and journal together,
                // because the journal is looked up within that exercice.
                var result = EcritureStrategieBase.DonnerLibelleJournal(dossierId, exerciceId, journalId);
                // The boolean that CheckBusinessResult returns is not tested here, and
                // result.Value is returned whatever it reports.
                this.CheckBusinessResult(result);

                return result.Value;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>        
        /// Retourne le numéro du compte de Contrepartie associé au journal
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public String NumeroCompteContrepartieMaitre
        {
            // Resolves the counterpart account number in two lookups. The strategy first gives the
            // account id set for the journal, then CompteDataProvider loads that account so its
            // number can be read.
            get
            {
                // Same fallback as LibelleJournalMaitre: the module's ids when no entry is
                // selected, otherwise the selected entry's ids.
                var dossierId = CurrentItems.CurrentItem == null ? DossierId : CurrentItems.CurrentItem.DossierId;
                var exerciceId = CurrentItems.CurrentItem == null ? ExerciceId : CurrentItems.CurrentItem.ExerciceId;
                var journalId = CurrentItems.CurrentItem == null ? JournalMaitreId : CurrentItems.CurrentItem.JournalId;

                // The Value of this result is a nullable Guid, and the test below decides whether
                // there is an account to load.
                var result = EcritureStrategieBase.DonnerCptContrepartieSuivantJnl(dossierId, exerciceId, journalId);
                this.CheckBusinessResult(result);

                // Only a set account id leads to the second lookup. Otherwise the property returns
                // an empty string without touching the data provider.
                if (!GuidHelper.IsNullOrEmpty(result.Value))
                {
                    // InstanceFor obtains the provider by its Description. The account is loaded
                    // in the same dossier and exercice that were used for the journal lookup, with
                    // the unwrapped Guid.
                    var compte = this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(dossierId, exerciceId, result.Value.Value);
                    this.CheckBusinessResult(compte);
                    // The text shown is the account code held in CompteInfosBase.Compte of the
                    // loaded account.
                    return compte.Value.CompteInfosBase.Compte;
                }
                else
                {
                    // An empty string leaves the bound field blank when the journal has no
                    // counterpart account id.
                    return string.Empty;
                }
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>        
        /// Retourne les Droits du compte de Contrepartie associé au journal
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public Rights.RightType CptContrepartieLigneEnteteRightType
        {
            // Right applied to the counterpart account on the header line. It is resolved with the
            // same entry-or-module id fallback as the label and taken as is from
            // DonnerDroitsCptContrepartieLigneEntete.
            get
            {
                var dossierId = CurrentItems.CurrentItem == null ? DossierId : CurrentItems.CurrentItem.DossierId;
                var exerciceId = CurrentItems.CurrentItem == null ? ExerciceId : CurrentItems.CurrentItem.ExerciceId;
                var journalId = CurrentItems.CurrentItem == null ? JournalMaitreId : CurrentItems.CurrentItem.JournalId;

                // The journal's counterpart settings are read within the given dossier and
                // exercice, so a change of selected entry can change the right.
                var result = EcritureStrategieBase.DonnerDroitsCptContrepartieLigneEntete(dossierId, exerciceId, journalId);
                this.CheckBusinessResult(result);

                // Value is returned even when CheckBusinessResult reported a problem, because its
                // boolean is not tested.
                return result.Value;                
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>        
        /// Retourne les Droits du montant de la contrepartie en colonne
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public Rights.RightType MontantContrepartieColonneRightType
        {
            // Unlike the other counterpart rights, this one also passes the entry's
            // ProvenanceEcriture to the strategy. With no selected entry the provenance stays null
            // and the module-level ids are used.
            get
            {
                Guid? dossierId;
                Guid? exerciceId;
                Guid? journalId;
                // Starts as null so that the no-entry branch hands the strategy no provenance at
                // all.
                ProvenanceEcriture? provenanceEcriture = null;
                // The two branches mirror the fallback used by the other header properties,
                // written out because the entry branch also has to capture the provenance.
                if (CurrentItems.CurrentItem == null)
                {
                    dossierId = DossierId;
                    exerciceId = ExerciceId;
                    journalId = JournalMaitreId;                    
                }
                else
                {
                    dossierId = CurrentItems.CurrentItem.DossierId;
                    exerciceId = CurrentItems.CurrentItem.ExerciceId;
                    journalId = CurrentItems.CurrentItem.JournalId;
                    // The provenance exists only on an entry, so it is read only in this branch.
                    provenanceEcriture = CurrentItems.CurrentItem.ProvenanceEcriture;
                }

                // The provenance is the first argument, before the three ids, in the strategy's
                // signature.
                var result = EcritureStrategieBase.DonnerDroitsMontantContrepartieColonne(provenanceEcriture, dossierId, exerciceId, journalId);
                // As in the neighbouring getters, the check's outcome does not change what is
                // returned.
                this.CheckBusinessResult(result);

                return result.Value;
                
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Récupérer la visibilité du récapitulatif TVA
        /// </summary>
        public Visibility RecapTVAVisibilite
        {
            // Returns Collapsed every time in this class, whatever the current entry or the TVA
            // parameters.
            get
            {
                return Visibility.Collapsed;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit sur les entêtes d'écritures
        /// </summary>
        public Rights.RightType EnteteEcritureRightType
        {
            // Turns the comparison of the journal display mode with SurEcran into a right through
            // RightTypeHelper.VisibilityToRightType. The mode comes from
            // DonnerModeAffichageJournal and its Value is read directly, without going through
            // CheckBusinessResult.
            get
            {
                // The boolean passed is true only when the strategy reports
                // ModeAffichageJournal.SurEcran.
                return Lanlavik.Windows.Rights.RightTypeHelper.VisibilityToRightType(this.EcritureStrategieBase.DonnerModeAffichageJournal().Value == Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModeAffichageJournal.SurEcran);
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>        
        /// Retourne les Droits du compte de Contrepartie maitre 
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public Rights.RightType CptContrepartieMaitreRightType
        {
            // Right for the master counterpart account. It uses the same id fallback as the
            // header-line right but asks DonnerDroitsCptContrepartieMaitre instead.
            get
            {
                // With no selected entry, JournalMaitreId stands in for the journal, so the right
                // reflects the module's master journal.
                var dossierId = CurrentItems.CurrentItem == null ? DossierId : CurrentItems.CurrentItem.DossierId;
                var exerciceId = CurrentItems.CurrentItem == null ? ExerciceId : CurrentItems.CurrentItem.ExerciceId;
                var journalId = CurrentItems.CurrentItem == null ? JournalMaitreId : CurrentItems.CurrentItem.JournalId;

                // Dossier, exercice and journal are passed in this order, as for the header-line
                // right.
                var result = EcritureStrategieBase.DonnerDroitsCptContrepartieMaitre(dossierId, exerciceId, journalId);
                this.CheckBusinessResult(result);

                // Value is returned without testing the boolean from CheckBusinessResult.
                return result.Value;                
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit accès à la saisie du numero de piece mouvement
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(EcritureUIView.ProvenanceEcriture))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__DossierId)]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__ExerciceId)]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public Rights.RightType NoPieceMouvementRightType
        {
            // Returns None without calling the strategy when there is no list, no current entry,
            // or when the entry's dossier, exercice or journal id is missing. Otherwise
            // AfficherNoPieceMouvement decides from the entry state, the display mode, the
            // provenance and the three ids.
            get
            {
                // A fresh result lets the guard branch set Value to None without any strategy
                // call. The same variable is then reused for the strategy's answer.
                var result = new BusinessResult<Rights.RightType>();
                // The conditions are evaluated left to right and stop at the first true one, so
                // CurrentItem is read only once CurrentItems is known to be non-null. The ids are
                // tested only once an entry exists.
                if (CurrentItems == null ||
                    CurrentItems.CurrentItem == null ||
                    GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.DossierId) ||
                    GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.ExerciceId) ||
                    GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.JournalId))
                {
                    // Example: a new entry whose JournalId is not yet chosen lands here and gets
                    // None.
                    result.Value = Rights.RightType.None;
                }
                else
                {
                    // The entry state is computed once and passed on together with the current
                    // display mode.
                    var etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem);
                    var mode = ContexteSaisieCourant.ModeAffichage;

                    // The strategy's result replaces the placeholder built above, so its Value is
                    // the one returned.
                    result = EcritureStrategieBase.AfficherNoPieceMouvement(etatEcriture, mode, CurrentItems.CurrentItem.ProvenanceEcriture, CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.JournalId);
                    this.CheckBusinessResult(result);
                }

                // Both branches end here. The guard branch returns None, and the other returns the
                // strategy's Value whatever CheckBusinessResult reported.
                return result.Value;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit accès à la saisie du numero de piece
        /// </summary>        
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(EcritureUIView.ProvenanceEcriture))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__DossierId)]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__ExerciceId)]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__JournalId)]
        public Rights.RightType NoPieceRightType
        {
            // Delegates to DonneDroitNoPiece. Its DependOn list is the same as
            // NoPieceMouvementRightType's, so both name the same entry fields as their inputs.
            get
            {
                // No guard is applied here. Any null or id checks are left to DonneDroitNoPiece.
                return DonneDroitNoPiece();
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit vente d'immobilisation sur une écriture
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI.ListeMouvement) + "." + nameof(Lanlavik.Windows.Data.ListView<MouvementUIView>.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI.ListeMouvement) + "." + nameof(Lanlavik.Windows.Data.ListView<MouvementUIView>.CurrentItem) + "." + nameof(MouvementUIView.CompteId))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + nameof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureUI.ListeMouvement) + "." + nameof(Lanlavik.Windows.Data.ListView<MouvementUIView>.CurrentItem) + "." + nameof(MouvementUIView.MontantCredit))]
        public virtual Rights.RightType CessionImmoCommandRightType
        {
            // Right for the asset-sale command. It is computed from the current movement line of
            // the current entry (its CompteId and MontantCredit), together with the entry's
            // dossier, exercice and state. It is virtual, so a derived module can replace the
            // rule.
            get
            {
                // All six conditions must hold, and they are tested in order. The movement list
                // and its current item have to exist because the account and the credit amount are
                // read from that line.
                if (CurrentItems != null &&
                    CurrentItems.CurrentItem != null &&
                    !GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.DossierId) &&
                    !GuidHelper.IsNullOrEmpty(CurrentItems.CurrentItem.ExerciceId) &&
                    CurrentItems.CurrentItem.ListeMouvement != null &&
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
                {
                    // The entry state is worked out inline with DonnerEtatEcriture, so a change of
                    // state is reflected at the next evaluation.
                    var result = EcritureStrategieBase.DonnerDroitCessionImmo(CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.ListeMouvement.CurrentItem.CompteId, CurrentItems.CurrentItem.ListeMouvement.CurrentItem.MontantCredit, EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem));
                    this.CheckBusinessResult(result);
                    // The strategy's right is returned as is once it has been passed to
                    // CheckBusinessResult.
                    return result.Value;
                }

                // None is returned whenever a prerequisite is missing, for example an entry with
                // no movement line selected or an entry without a dossier id.
                return Rights.RightType.None;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit désactiver la validation auto
        /// </summary>
        [DependOn(nameof(JournalMaitreId))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        public virtual Rights.RightType DesactiverValidationAutoCommandRightType
        {
            // Grants Update only when validating the entry is itself allowed
            // (ValiderEcritureCommandRightType is Update), the entry is not a monthly entry, and
            // DesactivationValidAutoPossible reports true. Every other case gives None.
            get
            {
                // One BusinessResult collects both strategy results through Merge, so a failure in
                // either one stops the chain.
                var result = new BusinessResult();
                // This starts at None, and only the innermost branch raises it to Update.
                Rights.RightType droitDesactiverValidation = Rights.RightType.None;
                // The validation right is tested before CurrentItems, so the remaining checks run
                // only when validating is allowed.
                if (this.ValiderEcritureCommandRightType == Rights.RightType.Update && CurrentItems != null && this.CurrentItems.CurrentItem != null)
                {
                    // The monthly test uses the entry's provenance and its own dossier, exercice
                    // and journal ids.
                    var estEcritureMensuelle = EcritureStrategieBase.EstSaisieMensuelle(CurrentItems.CurrentItem.ProvenanceEcriture, CurrentItems.CurrentItem.DossierId, CurrentItems.CurrentItem.ExerciceId, CurrentItems.CurrentItem.JournalId);
                    result.Merge(estEcritureMensuelle);
                    // When the monthly check fails, the getter returns None without reaching the
                    // CheckBusinessResult call further down.
                    if (result.IsSuccess)
                    {
                        // A monthly entry stops here with None. Only non-monthly entries go on to
                        // the second question.
                        if (!estEcritureMensuelle.Value)
                        {
                            // The same variable now holds the second boolean, which tells whether
                            // automatic validation can be disabled.
                            estEcritureMensuelle = this.EcritureStrategieBase.DesactivationValidAutoPossible();
                            result.Merge(estEcritureMensuelle);
                            if (result.IsSuccess)
                            {
                                if (estEcritureMensuelle.Value)
                                {
                                    // Example: validation allowed, entry not monthly, and
                                    // disabling possible gives Update. The same entry marked
                                    // monthly stays None.
                                    droitDesactiverValidation = Rights.RightType.Update;
                                }
                            }
                            // The merged result is checked whether or not the second call
                            // succeeded, so a failure from DesactivationValidAutoPossible is
                            // reported here.
                            this.CheckBusinessResult(result);
                        }
                    }
                }

                // Returns None unless every condition above held.
                return droitDesactiverValidation;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit charges privées
        /// </summary>
		public virtual Rights.RightType ChargesPriveCommandRightType
        {
            // Always Update in this class. The property is virtual, so a derived module can
            // restrict it.
            get
            {
                // No mode or entry state is consulted for this right.
                return Rights.RightType.Update;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit affecter réglement
        /// </summary>				
        public virtual Rights.RightType AffecterReglementCommandRightType
        {
            // Always Update in this class. Derived modules can override it, as with the other
            // constant command rights.
            get
            {
                // The right does not depend on the current entry or the display mode.
                return Rights.RightType.Update;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit Echéances
        /// </summary>				
        public virtual Rights.RightType EcheancesCommandRightType
        {
            // Always Update in this class, whatever the current entry. The property is virtual so
            // it can be overridden.
            get
            {
                // No DependOn is declared, which matches a value that never changes.
                return Rights.RightType.Update;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Droit solder écriture
        /// </summary>
		public virtual Rights.RightType SolderEcritureCommandRightType
        {
            // Only Consultation mode removes the right. Every other display mode, including Ajout
            // and Duplication, gives Update.
            get
            {
                if (this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Consultation)
                {
                    // Example: opening an entry in Consultation returns None here, while the same
                    // entry opened in Modification returns Update.
                    return Rights.RightType.None;
                }
                else
                {
                    return Rights.RightType.Update;
                }
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase
    {
        /// <summary>        
        /// Gère l'affichage du bouton de consultation        
        /// </summary>
        public virtual Rights.RightType ConsulterDetacherListeDocumentEcritureCommandRightType
        {
            // Returns None when the global input right is not Update, or when the display mode is
            // Consultation, Depuis_une_ecriture_Recurrente, Depuis_une_ecriture_Echeance or Ajout.
            // Otherwise it returns Update.
            get
            {
                // The global right is tested first, so a user without the Update input right gets
                // None in every mode.
                if (this.DroitGlobalSaisie != Rights.RightType.Update ||
                    this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Consultation ||
                    this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Depuis_une_ecriture_Recurrente ||
                    this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Depuis_une_ecriture_Echeance ||
                    this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Ajout)
                {
                    // Example: with the global right at Update, Modification reaches Update below
                    // while Ajout ends here with None.
                    return Rights.RightType.None;
                }
                else
                {
                    // Reached only for the remaining modes, such as Modification and Duplication,
                    // once the global right is Update.
                    return Rights.RightType.Update;
                }
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase
    {
        /// <summary>        
        /// Gère l'affichage du bouton de consultation        
        /// </summary>
        public virtual Rights.RightType AttacherListeDocumentEcritureCommandRightType
        {
            // Applies two gates in turn. The first returns None in Ajout mode, or when online
            // document management is off while ApplicationHelper reports FAH mode and the Saisie
            // operating mode. The second lets the global input right choose between None and
            // Update.
            get
            {
                // EstGestionDocumentEnLigne is evaluated first in this condition, and on first
                // access that can load the general preferences.
                if ((!this.EstGestionDocumentEnLigne && Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH && Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Saisie) ||
                     this.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Ajout)
                {
                    return Rights.RightType.None;
                }

                // The global input right is consulted only after the document and mode gate has
                // passed.
                if (this.DroitGlobalSaisie != Rights.RightType.Update)
                {
                    return Rights.RightType.None;
                }
                else
                {
                    // Example: online documents off, not in FAH mode, Modification, and global
                    // right Update gives Update here.
                    return Rights.RightType.Update;
                }
            }
        }

        /// <summary>
        /// Loads the dossier's general preferences on first access and keeps them in
        /// _preferencesGenerales. The dossier comes from the EntreeComptaUIContext attached to this
        /// module, not from the selected entry.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                // As long as the field is null, the load runs again on every access, including
                // after a rejected result.
                if (_preferencesGenerales == null)
                {
                    // The context is looked up for this module instance, and its DossierId selects
                    // which preferences are summarised.
                    var resultEtat = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this).DossierId);
                    if (this.CheckBusinessResult(resultEtat))
                    {
                        // The field is set only when CheckBusinessResult accepts the result, so a
                        // failed load can be retried later.
                        _preferencesGenerales = resultEtat.Value;
                    }
                }
                // Can return null when the load was rejected. Callers such as
                // EstGestionDocumentEnLigne test for that.
                return _preferencesGenerales;
            }
        }

        /// <summary>
        /// Cached flag derived once by DocumentRules from the general preferences. While the
        /// preferences cannot be loaded, it reads false without being stored.
        /// </summary>
        public bool EstGestionDocumentEnLigne
        {
            get
            {
                // The nullable field marks "not yet computed", so the rules run at most once after
                // the preferences become available.
                if (!_estGestionDocumentEnLigne.HasValue)
                {
                    if (PreferencesGenerales != null)
                    {
                        // Computed from the loaded preferences and stored, so later reads skip
                        // both the preference check and the rule.
                        _estGestionDocumentEnLigne = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.DocumentRules.EstGestionDocumentEnLigne(PreferencesGenerales);
                    }
                    else
                    {
                        // Returns false without caching it, so a later access can still compute
                        // the real value if the preferences load then.
                        return false;
                    }
                }
                // Reached only when the field holds a value, either just computed or from an
                // earlier call.
                return _estGestionDocumentEnLigne.Value;
            }
        }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Windows.Input;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
    using Lanlavik.Windows;

    public abstract partial class SaisieEcrituresModuleBase 
    {
        /// <summary>
        /// Commande pour attacher les fichiers à l'écriture depuis la bannette
        /// </summary>
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentPosition))]
        [DependOn(nameof(CurrentItems) + "." + nameof(CurrentItems.CurrentItem) + "." + EcritureUIView.__DossierId)]
        public virtual Rights.RightType AttacherListeDocumentEcritureDepuisBannetteRightType
        {
            // Returns None when online document management is off or the mode is
            // Depuis_une_ecriture_Recurrente, Depuis_une_ecriture_Echeance or Ajout. Otherwise it
            // returns Update. Unlike the other attach right, it does not look at
            // DroitGlobalSaisie, and Consultation mode is not excluded.
            get
            {
                // Equals on the enum value compares the same way as the == tests used in the other
                // getters.
                if (!this.EstGestionDocumentEnLigne ||
                    this.ContexteSaisieCourant.ModeAffichage.Equals(ModeAffichageSaisieEcriture.Depuis_une_ecriture_Recurrente) ||
                    this.ContexteSaisieCourant.ModeAffichage.Equals(ModeAffichageSaisieEcriture.Depuis_une_ecriture_Echeance) ||
                    this.ContexteSaisieCourant.ModeAffichage.Equals(ModeAffichageSaisieEcriture.Ajout))
                {
                    return Rights.RightType.None;
                }
                else
                {
                    // Example: online documents on and Consultation mode gives Update here, while
                    // Ajout gives None.
                    return Rights.RightType.Update;
                }
            }
        }

        /// <summary>
        /// Created on first access and then reused, so every binding gets the same command
        /// instance. It is built from the command name, the SaisieSurPieceModule type and the
        /// execute handler below.
        /// </summary>
        public DelegateCommand AttacherListeDocumentEcritureDepuisBannetteCommand
        {
            get
            {
                // A null field means the command has not been requested yet.
                if (_attacherListeDocumentEcritureDepuisBannetteCommand == null)
                {
                    _attacherListeDocumentEcritureDepuisBannetteCommand = new DelegateCommand("AttacherListeDocumentEcritureDepuisBannetteCommand", typeof(SaisieSurPieceModule), new Action<object>(AttacherListeDocumentEcritureDepuisBannetteCommandProperty_Execute));
                }
                return _attacherListeDocumentEcritureDepuisBannetteCommand;
            }
        }

        /// <summary>
        /// First step of the attach flow. It checks that documents may be handled for the entry's
        /// dossier, id and period, then opens the bannette attach page and subscribes to its
        /// callback. With no current entry it does nothing.
        /// </summary>
        private void AttacherListeDocumentEcritureDepuisBannetteCommandProperty_Execute(object parameter)
        {
            // The null-conditional chain yields null when CurrentItems or its current item is
            // missing, and the method then returns without doing anything.
            var editableController = this?.CurrentItems?.CurrentItem;
            if (editableController != null)
            {
                // The check is made for the Ecriture association type, the same type used when
                // opening the page.
                var result = this.EstPossibleManipulerDocumentSelonParametrageCourant(editableController.DossierId, editableController.Id, editableController.PeriodeId, Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture);
                // A rejected permission check stops the flow before any page is opened.
                if (CheckBusinessResult(result))
                {
                    // The page is opened for the entry's id and period with the Ecriture
                    // association type.
                    var resultPage = Lanlavik.Compta.ComptaGenerale.Documents.DocumentPageWebHelper.AttacherListeDocumentDepuisBannette(editableController.Id, editableController.PeriodeId, Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument.Ecriture,false);
                    // The page is kept only when the call succeeded and returned a page. Both
                    // conditions are needed before the event can be attached.
                    if (resultPage.IsSuccess && resultPage.Value != null)
                    {
                        // The page is kept in a field so the callback handler can unsubscribe from
                        // it later.
                        _pageAttachementDocumentBannette = resultPage.Value;
                        // This subscription is what links the page to the second step,
                        // AttachementDocumentDepuisBannette_ExecuteToManagedWorld.
                        _pageAttachementDocumentBannette.ExecuteToManagedWorld += AttachementDocumentDepuisBannette_ExecuteToManagedWorld;
                    }
                    else
                    {
                        // A failed call, or a successful one with no page, is reported through
                        // CheckBusinessResult, and no handler is attached.
                        CheckBusinessResult(resultPage);
                    }
                }
            }
        }

        /// <summary>
        /// Second step of the attach flow. It reacts only to the attach command, compared
        /// case-insensitively with _cmdInteropWebAttacherDocuments, when at least one argument is
        /// present. Any other message is ignored and leaves the subscription in place.
        /// </summary>
        private void AttachementDocumentDepuisBannette_ExecuteToManagedWorld(object sender, Lanlavik.Windows.Controls.Web.ExecuteToManagedWorldEventArgs e)
        {
            if (string.Equals(e.Command, _cmdInteropWebAttacherDocuments, StringComparison.OrdinalIgnoreCase) &&
                        !e.Arguments.IsNullOrEmpty())
            {
                // Collects an exception, if one occurs, so it can be reported in the finally
                // block.
                var result = new BusinessResult();
                // Any exception thrown while handling the message becomes an ErreurInattendue
                // error carrying the exception's message instead of propagating to the page.
                try
                {
                    this.TraiterInteropWebAttachementListeDocumentBannette(e.Command, e.Arguments);
                }
                catch (Exception ex)
                {
                    result.AddError(Compta.Common.COBusinessErrorKinds.ErreurInattendue, ex.Message);
                }
                finally
                {
                    // Runs even after an exception, so the error is always reported. The handler
                    // is also always detached, which means one matching message is handled for
                    // each opening of the page.
                    CheckBusinessResult(result);
                    // Unsubscribes from the page kept in the field when the command ran.
                    _pageAttachementDocumentBannette.ExecuteToManagedWorld -= AttachementDocumentDepuisBannette_ExecuteToManagedWorld;
                }
            }
        }

        /// <summary>
        /// Parses the web command into attachment parameters and finds the entry by EntiteId. It
        /// then refreshes that entry's document collection and asks the page helper to update the
        /// page.
        /// </summary>
        private void TraiterInteropWebAttachementListeDocumentBannette(string command, List<string> arguments)
        {
            // The page helper turns the command and its raw string arguments into the entity id
            // and the list of document ids.
            var paramAttachement = Lanlavik.Compta.ComptaGenerale.Documents.DocumentPageWebHelper.DonnerParamAttachementDocumentBannetteInterop(command, arguments);
            // When parsing gives nothing, neither the entry nor the page is touched.
            if (paramAttachement != null)
            {
                // Repositionner appel de commande sur l'écriture courante au cas où il y aurait eu un changement d'écriture pendant le traitement
                var ecrCourant = CurrentItems.FirstOrDefault((ecr => ecr.Id.Equals(paramAttachement.EntiteId)));
                // If the entry has left CurrentItems in the meantime, or no document id came back,
                // neither the entry nor the page is updated.
                if (ecrCourant != null && paramAttachement.ListeDocumentId.IsNotNullOrEmpty())
                {
                    // On met à jour la collection des documents de l'écriture
                    this.ActualiserEcritureCouranteAttachementDocumentDepuisBannette(ecrCourant, paramAttachement.ListeDocumentId);
                    // On active les boutons associés sur la page courante concernant la liste des documents 
                    Lanlavik.Compta.ComptaGenerale.Documents.DocumentPageWebHelper.TraiterInteropWebAttachementListeDocumentBannette(paramAttachement);
                }
            }
        }
    }
}
