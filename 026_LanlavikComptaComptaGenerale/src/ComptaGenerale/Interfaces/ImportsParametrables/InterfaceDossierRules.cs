using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Règle concernant les interfaces parametrables.
    /// </summary>
    public class InterfaceDossierRules : IImportParametrable.IInterfaceDossierRules
    {
        #region - Déclaration des constantes.
        /// <summary>
        /// These labels become the LibelleGrille of correspondence columns.
        /// AjouterColonneCaseAffectationCodesTVA finds the VAT destination column by an exact match
        /// on CodeTVADest, so the text must stay the same wherever it is used.
        /// </summary>
        private const string ModeReglementDest = "Mode règlement dest.";
        private const string CodeTVADest = "Code TVA dest.";
        private const string ActiviteDest = "Activité dest.";
        private const string NCompteDest = "N° compte dest.";
        private const string NCompteContrepartieDest = "N° compte contrepartie dest.";
        private const string JournalDest = "Journal dest.";
        #endregion

        #region - Méthodes publiques
        /// <summary>
        /// Méthode pour alimenter les champs relatif à la caractéristique de l'interface Dossier.
        /// </summary>
        /// <param name="interfaceDossier">Interface signifié par l'utilisateur.</param>
        /// <param name="interfaceDossierEtalon">Interface dont est issu l'interface fraîchement créée lors de la réinitialisation.</param>
        public void AlimenterCaracteristiqueInterfaceDepuisEtalon(InterfaceDossier interfaceDossier, InterfaceDossier interfaceDossierEtalon)
        {
            interfaceDossier.InterfaceParametrageId = interfaceDossierEtalon.InterfaceParametrageId;
            interfaceDossier.Libelle = interfaceDossierEtalon.Libelle;
            interfaceDossier.EstCptContrepartieJnl = interfaceDossierEtalon.EstCptContrepartieJnl;
            interfaceDossier.EstCreatJnlAbsentEtalon = interfaceDossierEtalon.EstCreatJnlAbsentEtalon;
            interfaceDossier.EstCreatJnlAbsentEtalonModif = interfaceDossierEtalon.EstCreatJnlAbsentEtalonModif;
            interfaceDossier.EstLibCptFichierPrioSurEtalon = interfaceDossierEtalon.EstLibCptFichierPrioSurEtalon;
            interfaceDossier.EstOrigineParametrage = interfaceDossierEtalon.EstOrigineParametrage;
            interfaceDossier.EstSupprEcriture = interfaceDossierEtalon.EstSupprEcriture;
            interfaceDossier.EstSupprLigneMontantsNuls = interfaceDossierEtalon.EstSupprLigneMontantsNuls;
            interfaceDossier.EstVerrouillerEcriture = interfaceDossierEtalon.EstVerrouillerEcriture;
            interfaceDossier.NoCptContrepartie = interfaceDossierEtalon.NoCptContrepartie;
            interfaceDossier.CodeJournal = interfaceDossierEtalon.CodeJournal;
            interfaceDossier.Memo = interfaceDossierEtalon.Memo;
            interfaceDossier.EstSurchargeCorrTVA = interfaceDossierEtalon.EstSurchargeCorrTVA;
            interfaceDossier.EstSurchargeCorrCompte = interfaceDossierEtalon.EstSurchargeCorrCompte;
            interfaceDossier.EstSurchargeCorrCptAuxiliaire = interfaceDossierEtalon.EstSurchargeCorrCptAuxiliaire;
            interfaceDossier.EstSurchargeCorrActivite = interfaceDossierEtalon.EstSurchargeCorrActivite;
            interfaceDossier.EstSurchargeCorrJournal = interfaceDossierEtalon.EstSurchargeCorrJournal;
            interfaceDossier.IpaInterfaceDomaineId = interfaceDossierEtalon.IpaInterfaceDomaineId;
            interfaceDossier.EstMajLibCptSystematique = interfaceDossierEtalon.EstMajLibCptSystematique;
            interfaceDossier.EstAffectationCodesTVA = interfaceDossierEtalon.EstAffectationCodesTVA;

            // Add is called on the target list, so that list must already exist whenever the
            // reference interface has rows to copy. An empty or null reference list copies
            // nothing.
            if (!interfaceDossierEtalon.ListeCorrespondancCompte.IsNullOrEmpty())
            {
                foreach (var item in interfaceDossierEtalon.ListeCorrespondancCompte)
                {
                    CorrespondanceDossierCompte tableClone = AlimenterTableCorrespondance<CorrespondanceDossierCompte>(item);
                    // The copy is moved to the current interface's domain, dossier and interface.
                    // These assignments must come after the reflection copy, which set them from
                    // the reference row.
                    tableClone.DomaineId = interfaceDossier.DomaineId;
                    tableClone.DossierId = interfaceDossier.DossierId;
                    // A fresh Id is needed so that the copied row does not share the primary key
                    // of the reference row it came from.
                    tableClone.Id = Guid.NewGuid();
                    tableClone.InterfaceDossierId = interfaceDossier.InterfaceDossierId;
                    interfaceDossier.ListeCorrespondancCompte.Add(tableClone);
                }
            }

            if (!interfaceDossierEtalon.ListeCorrespondancCptAuxilaire.IsNullOrEmpty())
            {
                foreach (var item in interfaceDossierEtalon.ListeCorrespondancCptAuxilaire)
                {
                    CorrespondanceDossierCompteAuxiliaire tableClone = AlimenterTableCorrespondance<CorrespondanceDossierCompteAuxiliaire>(item);
                    tableClone.DomaineId = interfaceDossier.DomaineId;
                    tableClone.DossierId = interfaceDossier.DossierId;
                    tableClone.Id = Guid.NewGuid();
                    tableClone.InterfaceDossierId = interfaceDossier.InterfaceDossierId;
                    interfaceDossier.ListeCorrespondancCptAuxilaire.Add(tableClone);
                }
            }

            if (!interfaceDossierEtalon.ListeCorrespondanceDossierActivite.IsNullOrEmpty())
            {
                foreach (var item in interfaceDossierEtalon.ListeCorrespondanceDossierActivite)
                {
                    CorrespondanceDossierActivite tableClone = AlimenterTableCorrespondance<CorrespondanceDossierActivite>(item);
                    tableClone.DomaineId = interfaceDossier.DomaineId;
                    tableClone.DossierId = interfaceDossier.DossierId;
                    tableClone.Id = Guid.NewGuid();
                    tableClone.InterfaceDossierId = interfaceDossier.InterfaceDossierId;
                    interfaceDossier.ListeCorrespondanceDossierActivite.Add(tableClone);
                }
            }

            if (!interfaceDossierEtalon.ListeCorrespondancJnl.IsNullOrEmpty())
            {
                foreach (var item in interfaceDossierEtalon.ListeCorrespondancJnl)
                {
                    CorrespondanceDossierJournal tableClone = AlimenterTableCorrespondance<CorrespondanceDossierJournal>(item);
                    tableClone.DomaineId = interfaceDossier.DomaineId;
                    tableClone.DossierId = interfaceDossier.DossierId;
                    tableClone.Id = Guid.NewGuid();
                    tableClone.InterfaceDossierId = interfaceDossier.InterfaceDossierId;
                    interfaceDossier.ListeCorrespondancJnl.Add(tableClone);
                }
            }

            if (!interfaceDossierEtalon.ListeCorrespondancModeRglt.IsNullOrEmpty())
            {
                foreach (var item in interfaceDossierEtalon.ListeCorrespondancModeRglt)
                {
                    CorrespondanceDossierModeReglement tableClone = AlimenterTableCorrespondance<CorrespondanceDossierModeReglement>(item);
                    tableClone.DomaineId = interfaceDossier.DomaineId;
                    tableClone.DossierId = interfaceDossier.DossierId;
                    tableClone.Id = Guid.NewGuid();
                    tableClone.InterfaceDossierId = interfaceDossier.InterfaceDossierId;
                    interfaceDossier.ListeCorrespondancModeRglt.Add(tableClone);
                }
            }

            if (!interfaceDossierEtalon.ListeCorrespondancTVA.IsNullOrEmpty())
            {
                foreach (var item in interfaceDossierEtalon.ListeCorrespondancTVA)
                {
                    CorrespondanceDossierTva tableClone = AlimenterTableCorrespondance<CorrespondanceDossierTva>(item);
                    tableClone.DomaineId = interfaceDossier.DomaineId;
                    tableClone.DossierId = interfaceDossier.DossierId;
                    tableClone.Id = Guid.NewGuid();
                    tableClone.InterfaceDossierId = interfaceDossier.InterfaceDossierId;
                    interfaceDossier.ListeCorrespondancTVA.Add(tableClone);
                }
            }
        }

        /// <summary>
        /// Méthode retournant le libellé d'une interface.
        /// </summary>
        /// <param name="libelleInterface">Le libellé à insérer</param>
        /// <param name="listeLibelleInterfaceDossier">La liste des libellés d'interfaces dossiers existants dans le dossier.</param>
        public string DeterminerLibelleInterfaceDossier(string libelleInterface, IEnumerable<string> listeLibelleInterfaceDossier)
        {
            // Labels are capped at 50 characters before anything else. A 60-character label keeps
            // only its first 50, and the uniqueness check below runs on that cut value.
            if (libelleInterface.Length > 50)
            {
                libelleInterface = libelleInterface.Remove(50, libelleInterface.Length - 50);
            }

            // The match uses string.Equals, so it is ordinal and case-sensitive. "Ventes" and
            // "ventes" count as different labels. An empty list leaves the label as it is.
            if (listeLibelleInterfaceDossier.Any(p => p.Equals(libelleInterface)))
            {
                int indice = 1;
                // 46 leaves room for a suffix such as " (1)", which is four characters, so the
                // result stays within 50. Example: a 46-character label becomes 50 characters with
                // " (1)".
                if (libelleInterface.Length <= 46)
                {
                    //Du fait que le libellé Exemple (1) peut déjà exister, il est nécessaire de trouver un indice permettant de respecter l'unicité de ce libellé
                    while (listeLibelleInterfaceDossier.Any(p => p.Equals(libelleInterface + " (" + indice.ToString() + ")")))
                    {
                        indice++;
                    }
                }
                else
                {
                    // Labels longer than 46 characters are compared by their 46-character prefix
                    // plus the suffix, because that is the form they will be stored in.
                    while (listeLibelleInterfaceDossier.Any(p => p.Equals((libelleInterface.Remove(46, libelleInterface.Length - 46)) + " (" + indice.ToString() + ")")))
                    {
                        indice++;
                    }
                    // The label is cut only after the loop, because the loop's own comparison
                    // already used the cut prefix.
                    libelleInterface = libelleInterface.Remove(46, libelleInterface.Length - 46);
                }

                // Index 1 means " (1)" was free. Example: if "Ventes" exists but "Ventes (1)" does
                // not, the result is "Ventes (1)".
                if (indice == 1)
                {
                    if (libelleInterface.Length > 46)
                    {
                        libelleInterface = libelleInterface.Remove(46, libelleInterface.Length - 46);
                    }
                    libelleInterface = libelleInterface + " (" + indice.ToString() + ")";
                }
                else if (libelleInterface.Length == 50 && indice > 9)
                {
                    libelleInterface = libelleInterface.Remove(45, 5);
                    libelleInterface = libelleInterface + " (" + indice.ToString() + ")";
                }
                else
                {
                    // The whole label is replaced by itself plus the suffix, which is the same as
                    // appending it. Example: if "Ventes" and "Ventes (1)" exist, the result is
                    // "Ventes (2)".
                    libelleInterface = libelleInterface.Replace(libelleInterface, libelleInterface + " (" + indice.ToString() + ")");
                }
            }
            return libelleInterface;
        }

        /// <summary>
        /// Méthode pour alimenter les champs relatif à la caractéristique de l'interface Dossier.
        /// </summary>
        /// <param name="interfaceDossier">Interface signifié par l'utilisateur.</param>
        /// <param name="interfaceParametrage">Interface paramétrage sélectionné.</param>
        public void AlimenterCaracteristiqueInterfaceDepuisParametrage(InterfaceDossier interfaceDossier, Collaboratif.InterfaceParametrage interfaceParametrage)
        {
            // Settings that come from the catalogue setup are never overrides. Every EstSurcharge
            // flag and EstOrigineParametrage is therefore reset to false, so the catalogue
            // correspondence tables can be applied later.
            interfaceDossier.Libelle = interfaceParametrage.Libelle;
            interfaceDossier.EstCreatJnlAbsentEtalon = interfaceParametrage.EstCreationJnx;
            interfaceDossier.EstCreatJnlAbsentEtalonModif = interfaceParametrage.EstCreerJnxModifiableDossier;
            interfaceDossier.EstLibCptFichierPrioSurEtalon = interfaceParametrage.EstLibCptFichierPrioSurEtalon;
            interfaceDossier.EstOrigineParametrage = false;
            interfaceDossier.EstSupprEcriture = interfaceParametrage.EstSuppressionEcriture;
            interfaceDossier.EstSupprLigneMontantsNuls = interfaceParametrage.EstSupprLigneMontantsNuls;
            interfaceDossier.EstVerrouillerEcriture = interfaceParametrage.EstEcritureVerrouillee;
            interfaceDossier.EstSurchargeCorrActivite = false;
            interfaceDossier.EstSurchargeCorrCompte = false;
            interfaceDossier.EstSurchargeCorrCptAuxiliaire = false;
            interfaceDossier.EstSurchargeCorrJournal = false;
            interfaceDossier.EstSurchargeCorrTVA = false;
            interfaceDossier.NoCptContrepartie = interfaceParametrage.NoCptContrepartie;
            interfaceDossier.EstCptContrepartieJnl = interfaceParametrage.EstCompteContrepartieJournal;
            // Systematic account-label updates always start switched off when the interface is
            // built from a catalogue setup.
            interfaceDossier.EstMajLibCptSystematique = false;
            interfaceDossier.EstAffectationCodesTVA = interfaceParametrage.EstAffectationCodesTVA;
        }

        /// <summary>Méthode pour alimenter une table de correspondance à partir d'une autre table de correspondance.
        /// En entrée on a une table de correspondance catalogue ou dossier et en sortie on a le type de table voulu
        /// avec les propriétés alimentées.</summary>
        /// <param name="tableCorrespondance">Table de correspondance à alimenter.</param>
        /// <typeparam name="T">Type de données à retourner</typeparam>
        public static T AlimenterTableCorrespondance<T>(object tableCorrespondance)
        {
            // Properties are copied by name from any source object, whether a catalogue or a
            // dossier table, into a new T. T must have a public parameterless constructor,
            // otherwise Activator.CreateInstance<T> throws MissingMethodException.
            Type typeTableSource = tableCorrespondance.GetType();
            T tableCorrespondanceCible = Activator.CreateInstance<T>();

            PropertyInfo[] tableau = tableCorrespondanceCible.GetType().GetProperties();
            foreach (PropertyInfo item in tableau)
            {
                if (item.CanRead)
                {
                    // Target properties with no property of the same name on the source keep the
                    // default value set by T's constructor.
                    PropertyInfo info = typeTableSource.GetProperty(item.Name);
                    if (info != null && info.CanWrite)
                    {
                        if (info.GetSetMethod(true) == null || !item.GetSetMethod(true).IsPrivate)
                        {
                            if ((info.GetSetMethod().Attributes & MethodAttributes.Static) == 0)
                            {
                                // A value is copied only when the source property type can be
                                // assigned from the target property type. Properties whose types
                                // differ are left at their default.
                                if (info.PropertyType.IsAssignableFrom(item.PropertyType))
                                {
                                    // This also copies Id, InterfaceDossierId, DossierId and
                                    // DomaineId from the source. Callers must overwrite these
                                    // afterwards if the copy belongs to another interface.
                                    item.SetValue(tableCorrespondanceCible, info.GetValue(tableCorrespondance, null), null);
                                }
                            }
                        }
                    }
                }
            }

            return tableCorrespondanceCible;
        }

        /// <summary>Methode permettant de controller la selectivité des interfacesDossiers</summary>
        /// <param name="interfaceDossier">(in)Objet interfaceDossier</param>
        /// <param name="interfaceParametrage">(in)Objet interfaceParametrage</param>
        public void EstInterfaceDossierSelectionnable(InterfaceDossier interfaceDossier, Collaboratif.InterfaceParametrage interfaceParametrage)
        {
            if (interfaceParametrage != null)
            {
                // Whether the interface can be selected follows the validity of its catalogue
                // setup. With no setup, it is never selectable.
                interfaceDossier.EstSelectionnable = interfaceParametrage.EstValide;
            }
            else
            {
                interfaceDossier.EstSelectionnable = false;
            }
        }

        /// <summary>Méthode pour déterminer si l'interface est supprimable</summary>
        /// <param name="estInterfaceSupprimable">(in)L'interface est-elle supprimable</param>
        public BusinessResult<bool> EstInterfaceDossierSupprimable(bool estInterfaceSupprimable)
        {
            // The result is true by default. It turns false, with an error, only when deletion is
            // refused.
            var retour = new BusinessResult<bool>() { Value = true };
            if (!estInterfaceSupprimable)
            {
                retour.AddError(COBusinessErrorKinds.ErreurInattendue, "Collaboratif.ImportParametrable.InterfaceDossier.SuppressionInterfaceDossierImpossible");
                retour.Value = false;
            }
            return retour;
        }

        /// <summary>
        /// Méthode pour savoir si l'utilisateur a modifié les préférences de l'interface donnée depuis 
        /// la dernière sauvegarde de cette interface en base.
        /// </summary>
        /// <param name="interfaceDossierEnBase">Interface en base.</param>
        /// <param name="interfaceDossier">Interface modifiée par l'utilisateur.</param>
        /// <returns>Booléen répondant à la question.</returns>
        public bool EstPreferenceModifie(InterfaceDossier interfaceDossierEnBase, InterfaceDossier interfaceDossier)
        {
            bool estPreferenceModifie = false;
            if (interfaceDossierEnBase != null)
            {
                // Account numbers are compared ignoring case. Only these five preferences are
                // compared; changes to any other field are not detected. When no saved interface
                // is given, the result is false.
                if (string.Equals(interfaceDossierEnBase.NoCptContrepartie, interfaceDossier.NoCptContrepartie, StringComparison.OrdinalIgnoreCase) &&
                   interfaceDossierEnBase.EstCreatJnlAbsentEtalon == interfaceDossier.EstCreatJnlAbsentEtalon &&
                   interfaceDossierEnBase.EstCptContrepartieJnl == interfaceDossier.EstCptContrepartieJnl)
                {
                    if (interfaceDossierEnBase.EstSupprLigneMontantsNuls == interfaceDossier.EstSupprLigneMontantsNuls &&
                        interfaceDossierEnBase.EstAffectationCodesTVA == interfaceDossier.EstAffectationCodesTVA)
                    {
                        // Every compared preference is unchanged, so the method reports no change.
                        return false;
                    }
                    else
                    {
                        estPreferenceModifie = true;
                    }
                }
                else
                {
                    estPreferenceModifie = true;
                }
            }

            return estPreferenceModifie;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour le paramètrage  « Permettre au dossier de définir s’il crée ce journal ou non ».
        /// </summary>
        /// <param name="interfaceDossierCourant">
        /// Interface d'import courante.
        /// </param>
        /// <returns>Voir resultat de la tache.</returns>
        public BusinessResult AlimenterBoolCreationJournaux(InterfaceDossier interfaceDossierCourant)
        {
            BusinessResult retour = new BusinessResult();
            if (interfaceDossierCourant != null)
            {
                // This acts only when the dossier was allowed to decide whether the journal is
                // created. If the catalogue setup has since withdrawn that permission, the dossier
                // takes the catalogue value and loses the right to change it.
                if (interfaceDossierCourant.EstCreatJnlAbsentEtalonModif)
                {
                    if (interfaceDossierCourant.InterfaceParametrage != null)
                    {
                        if (!interfaceDossierCourant.InterfaceParametrage.EstCreerJnxModifiableDossier)
                        {
                            interfaceDossierCourant.EstCreatJnlAbsentEtalon = interfaceDossierCourant.InterfaceParametrage.EstCreationJnx;
                            interfaceDossierCourant.EstCreatJnlAbsentEtalonModif = false;
                        }
                    }
                    else
                    {
                        // Here the dossier holds the permission but has no catalogue setup loaded
                        // to check it against, so an error is reported instead.
                        retour.AddError(COBusinessErrorKinds.ErreurInattendue, "Collaboratif.ImportParametrable.InterfaceDossier.InterfaceParametrageInexistante");
                    }
                }
            }
            else
            {
                retour.AddError(COBusinessErrorKinds.ErreurInattendue, "Collaboratif.ImportParametrable.InterfaceDossier.InterfaceDossierInexistante");
            }
            return retour;
        }

        /// <summary>
        /// Déterminer l'ordre de l'interface dossier courante.
        /// </summary>
        /// <param name="interfaceCourante">L'interface dossier courante.</param>
        /// <param name="listeInterfaceDossier">La liste des interface dossier.</param>
        public void DeterminerOrdreInterfaceDossier(InterfaceDossier interfaceCourante, List<InterfaceDossier> listeInterfaceDossier)
        {
            // An empty or null list gives 0, so the first interface gets order 1. Max on int?
            // skips null orders. If every order is null, the maximum is null and the comparison
            // below is false.
            int? maxOrdre = listeInterfaceDossier.IsNullOrEmpty() ? 0 : listeInterfaceDossier.Max(p => p.Ordre);
            // When the maximum is int.MaxValue or null, Ordre is left unchanged. This avoids
            // overflowing when adding 1.
            if (maxOrdre < int.MaxValue)
            {
                interfaceCourante.Ordre = maxOrdre + 1;
            }
        }

        /// <summary>
        /// Converti une liste de colonne en liste d'interface dossier colonne.
        /// </summary>
        /// <param name="listeColonne">La liste à transformer en liste d'interface dossier colonne.</param>
        /// <returns>Une liste d'interface dossier colonne.</returns>
        public List<InterfaceDossierColonne> ConvertirListeColonneEnListeInterfaceDossierColonne(List<Collaboratif.Colonne> listeColonne)
        {
            var listeinterfaceDossierColonne = new List<InterfaceDossierColonne>();
            foreach (var colonne in listeColonne)
            {
                // The column number is taken from the column type's NoOrdre, not from the position
                // of the column in the list.
                var interfaceCol = new InterfaceDossierColonne()
                {
                    ColonneDossierId = new Guid(),
                    TypeCol = colonne.TypeCol,
                    NumeroColonne = colonne.TypeCol.NoOrdre,
                    FormatDate = colonne.FormatDate,
                    TypeColonneId = colonne.TypeCol.Id,
                    IdColonneDestination = colonne.TypeCol.ColonneDestinationId,
                };
                listeinterfaceDossierColonne.Add(interfaceCol);
            }
            return listeinterfaceDossierColonne;
        }

        /// <summary>
        /// Méthode pour ajouter les colonnes obligatoires, qu'elles existent ou non, dans les colonnes du
        /// fichier dossier ainsi que les colonnes de correspondances s'il y en a, en les ordonnant bien,
        /// puis renvoyer la liste ainsi faite.
        /// </summary>
        /// <param name="listeColonnes">Liste de colonnes lues dans le fichier.</param>
        /// <param name="interfaceDossier">Interface dossier voulue.</param>
        /// <param name="typeInterface">Type d'interface voulue.</param>
        /// <returns>La liste de colonnes du fichier dossier.</returns>
        public List<InterfaceDossierColonne> ReconstruireListeColonneDossier(List<InterfaceDossierColonne> listeColonnes, 
            InterfaceDossier interfaceDossier, TypeInterface typeInterface)
        {
            var listeTypeColonneInterface = interfaceDossier.ListeTypeColonne;
            var listeColonnesFichierDossier = new List<InterfaceDossierColonne>();

            // Interface types other than these three return an empty list.
            switch (typeInterface)
            {
                case TypeInterface.JOURNAL:
                    listeColonnesFichierDossier = ReconstruireListeColonneDossierJournal(listeColonnes, listeTypeColonneInterface, interfaceDossier.EstAffectationCodesTVA);
                    break;
                case TypeInterface.BALANCE:
                    listeColonnesFichierDossier = ReconstruireListeColonneDossierBalance(listeColonnes, listeTypeColonneInterface);
                    break;
                case TypeInterface.PLAN_COMPTABLE:
                    listeColonnesFichierDossier = ReconstruireListeColonneDossierPlanComptable(listeColonnes, listeTypeColonneInterface);
                    break;
            }

            return listeColonnesFichierDossier;
        }

        /// <summary>Méthode pour alimenter une liste de correspondance de l'interface dépuis la liste de correspondance du paramètrage.</summary>
        /// <param name="interfaceDossier">L'interface dossier courant.</param>
        /// <param name="interfaceParametrage">L'interface paramètrage courant.</param>
        /// <param name="niveauContenu">Les niveaux de contenues des couches de l'interface dossier.</param>
        /// <param name="dossierId">L'id du dossier courant.</param>
        /// <param name="interfaceDossierId">L'id de l'interface dossier courant.</param>
        /// <param name="domaineId">L'id du domaine.</param>
        public void AlimenterEtTransformerListesCorrespondanceDepuisParametrage(InterfaceDossier interfaceDossier, Collaboratif.InterfaceParametrage interfaceParametrage,
            NiveauContenuInterfaceDossier niveauContenu, Guid dossierId, Guid interfaceDossierId, int domaineId)
        {
            // Gestion de la correspondance d'activité 

            if (niveauContenu.HasFlag(NiveauContenuInterfaceDossier.CORRESPONDANCE_ACTIVITE))
            {
                // A dossier that has overridden its table keeps its own rows. An empty or null
                // catalogue list also leaves the dossier list unchanged. Otherwise the dossier
                // list is replaced as a whole.
                if (interfaceDossier.EstSurchargeCorrActivite == false && !interfaceParametrage.ListeCorrespondanceActivite.IsNullOrEmpty())
                {
                    interfaceDossier.ListeCorrespondanceDossierActivite = TransformerDepuisParametrage(interfaceParametrage.ListeCorrespondanceActivite,
                        dossierId, interfaceDossierId, domaineId);
                }
            }

            // Gestion de la correspondance de compte

            if (niveauContenu.HasFlag(NiveauContenuInterfaceDossier.CORRESPONDANCE_COMPTE))
            {
                if (interfaceDossier.EstSurchargeCorrCompte == false && !interfaceParametrage.ListeCorrespondanceCompte.IsNullOrEmpty())
                {
                    interfaceDossier.ListeCorrespondancCompte = TransformerDepuisParametrage(interfaceParametrage.ListeCorrespondanceCompte,
                        dossierId, interfaceDossierId, domaineId);
                }
            }

            // Gestion de la correspondance de compte auxiliaire

            if (niveauContenu.HasFlag(NiveauContenuInterfaceDossier.CORRESPONDANCE_COMPTE_AUXILIAIRE))
            {
                if (interfaceDossier.EstSurchargeCorrCptAuxiliaire == false && !interfaceParametrage.ListeCorrespondanceCptAuxilaire.IsNullOrEmpty())
                {
                    interfaceDossier.ListeCorrespondancCptAuxilaire = TransformerDepuisParametrage(interfaceParametrage.ListeCorrespondanceCptAuxilaire,
                        dossierId, interfaceDossierId, domaineId);
                }
            }

            // Gestion de la correspondance de journal

            if (niveauContenu.HasFlag(NiveauContenuInterfaceDossier.CORRESPONDANCE_JOURNAL))
            {
                if (interfaceDossier.EstSurchargeCorrJournal == false && !interfaceParametrage.ListeCorrespondanceJnl.IsNullOrEmpty())
                {
                    interfaceDossier.ListeCorrespondancJnl = TransformerDepuisParametrage(interfaceParametrage.ListeCorrespondanceJnl,
                        dossierId, interfaceDossierId, domaineId);
                }
            }

            // Gestion de la correspondance de TVA

            if (niveauContenu.HasFlag(NiveauContenuInterfaceDossier.CORRESPONDANCE_TAUX_TVA))
            {
                if (interfaceDossier.EstSurchargeCorrTVA == false && !interfaceParametrage.ListeCorrespondanceTVA.IsNullOrEmpty())
                {
                    interfaceDossier.ListeCorrespondancTVA = TransformerDepuisParametrage(interfaceParametrage.ListeCorrespondanceTVA,
                        dossierId, interfaceDossierId, domaineId);
                }
            }
        }

        /// <summary>
        /// Méthode pour dupliquer la liste d'interface Dossier de l'entrée vers la sortie en attribuant un nouvel id, encore non utilisé dans la base, à l'interface dossier ainsi que ses tables de correspondances.
        /// </summary>
        /// <param name="listeInterfaceDossier">Liste d'interface Dossier.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <returns>Renvoi la liste d'interface Dossier en sortie avec les nouveaux identifiants pour l'interface Dossier ainsi que les correspondances.</returns>
        public List<InterfaceDossier> DupliquerListeInterfaceDossierVersAutreDossier(List<InterfaceDossier> listeInterfaceDossier, 
            int domaineId, Guid dossierId)
        {
            var listeInterfaceADupliquer = new List<InterfaceDossier>();

            if (listeInterfaceDossier.IsNotNullOrEmpty())
            {
                InterfaceDossier interfaceDossierACopier;
                foreach (InterfaceDossier enumInterface in listeInterfaceDossier)
                {
                    // A deep copy leaves the source interface and its tables untouched. The new
                    // interface Id is set before the tables are updated, because they are given
                    // that Id.
                    interfaceDossierACopier = enumInterface.DeepCopy();
                    interfaceDossierACopier.InterfaceDossierId = Guid.NewGuid();
                    interfaceDossierACopier.DomaineId = domaineId;
                    interfaceDossierACopier.DossierId = dossierId;

                    // Correspondence rows are moved to the new domain, dossier and interface, and
                    // each row gets a new Id.
                    ModifierDossierListeCorrespondanceDossier(interfaceDossierACopier.ListeCorrespondancCompte, domaineId, dossierId, interfaceDossierACopier.InterfaceDossierId);
                    ModifierDossierListeCorrespondanceDossier(interfaceDossierACopier.ListeCorrespondancCptAuxilaire, domaineId, dossierId, interfaceDossierACopier.InterfaceDossierId);
                    ModifierDossierListeCorrespondanceDossier(interfaceDossierACopier.ListeCorrespondanceDossierActivite, domaineId, dossierId, interfaceDossierACopier.InterfaceDossierId);
                    ModifierDossierListeCorrespondanceDossier(interfaceDossierACopier.ListeCorrespondancJnl, domaineId, dossierId, interfaceDossierACopier.InterfaceDossierId);
                    ModifierDossierListeCorrespondanceDossier(interfaceDossierACopier.ListeCorrespondancModeRglt, domaineId, dossierId, interfaceDossierACopier.InterfaceDossierId);
                    ModifierDossierListeCorrespondanceDossier(interfaceDossierACopier.ListeCorrespondancTVA, domaineId, dossierId, interfaceDossierACopier.InterfaceDossierId);

                    // Columns are moved to the new domain and dossier and tied to the new
                    // interface.
                    if (interfaceDossierACopier.ListeInterfaceDossierColonne.IsNotNullOrEmpty())
                    {
                        foreach (InterfaceDossierColonne interfaceDossierCol in interfaceDossierACopier.ListeInterfaceDossierColonne)
                        {
                            interfaceDossierCol.ColonneDossierId = Guid.NewGuid();
                            interfaceDossierCol.DomaineId = domaineId;
                            interfaceDossierCol.DossierId = dossierId;
                            interfaceDossierCol.InterfaceDossierId = interfaceDossierACopier.InterfaceDossierId;
                        }
                    }

                    // Import history and structured information belong to the source dossier, so
                    // they are not carried over to the copy.
                    interfaceDossierACopier.ListeImportDossier = null;
                    interfaceDossierACopier.ListeInfoStructurees = null;
                    listeInterfaceADupliquer.Add(interfaceDossierACopier);
                }
            }

            return listeInterfaceADupliquer;
        }
        #endregion

        #region - Méthodes privées
        // Ajouter les colonnes calculées nécessaires et obligatoire pour le fichier d'un import journal

        /// <summary>
        /// Méthode pour ajouter les colonnes obligatoires, qu'elles existent ou non, dans les colonnes du
        /// fichier dossier d'un import journal ainsi que les colonnes de correspondances s'il y en a, en les ordonnant bien,
        /// puis renvoyer la liste ainsi faite.
        /// </summary>
        /// <param name="listeColonnes">Liste de colonnes lues dans le fichier dossier d'un import journal.</param>
        /// <param name="listeTypeColonneInterface">Liste des types colonnes de l'interface donnée.</param>
        /// <param name="estAffectationCodesTVA">Objet décidant s'il faut calculer des colonnes pour les codes TVA.</param>
        /// <returns>Liste des colonnes du fichier dossier, avec ses colonnes de correspondances si besoin et ordonné.</returns>
        private static List<InterfaceDossierColonne> ReconstruireListeColonneDossierJournal(List<InterfaceDossierColonne> listeColonnes, 
            List<TypeCol> listeTypeColonneInterface, bool estAffectationCodesTVA)
        {
            var listeColonnesFichierDossier = new List<InterfaceDossierColonne>();

            // Columns of these types are never copied as they are from the file. Types in this
            // list that also have an explicit case below never reach this check.
            var listeTypeColonneInterdites = new List<EnumTypeColonne>()
            {
                EnumTypeColonne.LIBELLE_ECRITURE,
                EnumTypeColonne.TAUX_DEVISE,
                EnumTypeColonne.COMPTE_HT,
                EnumTypeColonne.AUCUNE,
                EnumTypeColonne.DEBIT_DEVISE_PIECE,
                EnumTypeColonne.CREDIT_DEVISE_PIECE,
                EnumTypeColonne.DEBIT_CREDIT_SIGNE,
                EnumTypeColonne.VALEUR_C1,
                EnumTypeColonne.VALEUR_C2,
                EnumTypeColonne.VALEUR_C3,
                EnumTypeColonne.NUMERO_JUSTIF,
                EnumTypeColonne.MONTANT_DEBIT,
                EnumTypeColonne.MONTANT_DEBIT_CREDIT,
                EnumTypeColonne.MONTANT_SIGNE_EUROS
            };

            foreach (InterfaceDossierColonne colonne in listeColonnes)
            {

                switch (colonne.TypeCol.EnumColonne)
                {

                    // File columns of these types are not kept themselves. They only ensure that
                    // the column computed from them is present once.
                    case EnumTypeColonne.VALEUR_A:
                    case EnumTypeColonne.VALEUR_B:
                    case EnumTypeColonne.VALEUR_C_PIECETTE:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.VALEUR_CPCA, listeTypeColonneInterface);
                        break;
                    case EnumTypeColonne.DEBIT_CREDIT_DEVISE:
                    case EnumTypeColonne.MONTANT1_CREDIT_DEVISE:
                    case EnumTypeColonne.MONTANT1_DEBIT_DEVISE:
                    case EnumTypeColonne.COULEUR_MONTANT1_DEVISE:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.MONTANT1_DEVISE, listeTypeColonneInterface);
                        break;
                    case EnumTypeColonne.VALEUR_CREDIT_2:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.DEBIT_CREDIT, listeTypeColonneInterface);
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.VALEUR_CREDIT, listeTypeColonneInterface);
                        break;
                    case EnumTypeColonne.DEBIT_CREDIT_2:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.DEBIT_CREDIT, listeTypeColonneInterface);
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.MONTANT, listeTypeColonneInterface);
                        break;
                    case EnumTypeColonne.MONTANT_2:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.MONTANT, listeTypeColonneInterface);
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.VALEUR_DEBIT, listeTypeColonneInterface);
                        break;
                    case EnumTypeColonne.VALEUR_DEBIT_2:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.DEBIT_CREDIT, listeTypeColonneInterface);
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.VALEUR_DEBIT, listeTypeColonneInterface);
                        break;
                    case EnumTypeColonne.MONTANT_SIGNE_EUROS:
                    case EnumTypeColonne.MONTANT_DEBIT_CREDIT:
                    case EnumTypeColonne.MONTANT_DEBIT:
                    case EnumTypeColonne.MONTANTCREDIT:
                    case EnumTypeColonne.MONTANT1_EXERCICE_PRECEDENT:
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.MONTANT_DEBIT_CREDIT, listeTypeColonneInterface);
                        AjouterColonneSiAbsente(listeColonnesFichierDossier, EnumTypeColonne.MONTANT_SIGNE_EUROS, listeTypeColonneInterface);
                        break;
                    default:
                        // Besides excluding forbidden types, each type is kept only once. The
                        // first column of a given type in the file wins.
                        if (!listeTypeColonneInterdites.Contains(colonne.TypeCol.EnumColonne.GetValueOrDefault())
                            && !listeColonnesFichierDossier.Any(p => p.TypeCol.EnumColonne == colonne.TypeCol.EnumColonne))
                        {
                            listeColonnesFichierDossier.Add(colonne);
                        }
                        break;
                }
            }
            // Ajout des colonnes pour les DebitDevisePiece et CreditDevisePiece

            AjouterColonneObligatoire(listeColonnesFichierDossier, EnumTypeColonne.DEBIT_DEVISE_PIECE, listeTypeColonneInterface);
            AjouterColonneObligatoire(listeColonnesFichierDossier, EnumTypeColonne.CREDIT_DEVISE_PIECE, listeTypeColonneInterface);

            // Correspondence columns are built only after all required columns are in place, so
            // required columns such as journal or account also get their destination column.
            listeColonnesFichierDossier = OrdonnerColonnesEtCreeColCorrespondance(listeColonnesFichierDossier, listeTypeColonneInterface);

            if (estAffectationCodesTVA)
            {
                // This must run after the correspondence step. A VALEUR_6 column added there
                // already carries the "Code TVA dest." label, and the check on that label below
                // then avoids a second destination column.
                listeColonnesFichierDossier = AjouterColonneCaseAffectationCodesTVA(listeColonnesFichierDossier, listeTypeColonneInterface);
            }

            return listeColonnesFichierDossier;
        }

        /// <summary>
        /// Méthode pour ajouter la colonne obligatoire donnée, qu'elle existe ou non, dans les colonnes du
        /// fichier dossier ainsi que sa colonne de correspondance s'il y en a, en l'ordonnant bien.
        /// L'objet n'est pas ajouté si un élément de la liste a déjà sa couche.
        /// </summary>
        /// <param name="listeColonneDossier">Liste de colonnes lues dans le fichier dossier.</param>
        /// <param name="typeColonne">Type de colonne à adjoindre.</param>
        /// <param name="listeTypeColonne">Liste des types de colonnes présentes dans l'interface dossier.</param>
        private static void AjouterColonneObligatoire(List<InterfaceDossierColonne> listeColonneDossier, EnumTypeColonne typeColonne,
            List<TypeCol> listeTypeColonne)
        {
            // If the interface has no type of this kind, nothing is added.
            var col = listeTypeColonne.FirstOrDefault(p => p.EnumColonne == typeColonne);
            if (col != null)
            {
                listeColonneDossier.Add(InterfaceDossierColonneFactory.InitialiserInterfaceDossierColonne(col, col.NoOrdre));

            }
        }

        /// <summary>
        /// Méthode pour rajouter à la liste la colonne de type donnée si elle n'existe pas déjà.
        /// </summary>
        /// <param name="listeColonneDossier">Liste des interfaces de colonne lues dans le fichier dossier.</param>
        /// <param name="typeColonne">Couche que l'on souhaite trouver et rajouter dans la liste si elle n'existe pas.</param>
        /// <param name="listeTypeColonne">Liste des types de colonnes présentes dans l'interface dossier.</param>
        private static void AjouterColonneSiAbsente(List<InterfaceDossierColonne> listeColonneDossier, EnumTypeColonne typeColonne,
            List<TypeCol> listeTypeColonne)
        {
            // Presence is tested on the column type's enum, so a column is added only when no
            // column of that type is already there.
            if (!listeColonneDossier.Any(p => p.TypeCol.EnumColonne == typeColonne))
            {
                var typeColonneInterface = listeTypeColonne.FirstOrDefault(p => p.EnumColonne == typeColonne);

                if (typeColonneInterface != null)
                {
                    InterfaceDossierColonne nouvelleColonne;

                    // Date columns get a default date format. Other columns are built by the
                    // factory.
                    if (typeColonneInterface.TypeDonnee == TypeDonnee.DATE)
                    {
                        nouvelleColonne = ConstruireNouvelleColonneDate(typeColonneInterface);
                    }
                    else
                    {
                        nouvelleColonne = InterfaceDossierColonneFactory.InitialiserInterfaceDossierColonne(typeColonneInterface, 
                            typeColonneInterface.NoOrdre);
                    }

                    listeColonneDossier.Add(nouvelleColonne);
                }
            }
        }

        /// <summary>
        /// Méthode pour ajouter une colonne supplémentaire pour les codes TVA à la liste.
        /// </summary>
        /// <param name="listeColonneDossier">Liste des colonnes.</param>
        /// <param name="listeTypeColonneInterface">Liste des types de colonnes de l'interface.</param>
        /// <returns>La liste en entrée augmentée des colonnes spécifiques à l'affectation automatique des codes TVA.</returns>
        public static List<InterfaceDossierColonne> AjouterColonneCaseAffectationCodesTVA(List<InterfaceDossierColonne> listeColonneDossier, List<TypeCol> listeTypeColonneInterface)
        {

            if (listeColonneDossier.Find(e => e.TypeCol.EnumColonne == EnumTypeColonne.VALEUR_6) == null)
            {
                // First throws InvalidOperationException if the interface defines no VALEUR_6
                // type. Assigning VAT codes therefore needs that column type.
                var typeColonneInterface = listeTypeColonneInterface.First(p => p.EnumColonne == EnumTypeColonne.VALEUR_6);
                listeColonneDossier.Add(InterfaceDossierColonneFactory.InitialiserInterfaceDossierColonne(typeColonneInterface, typeColonneInterface.NoOrdre));
            }
            if(listeColonneDossier.Find(e => e.TypeCol.EnumColonne == EnumTypeColonne.COMPTE_TVA) == null)
            {
                // The same rule applies here: the interface must define a COMPTE_TVA type, or
                // First throws.
                var typeColonneInterface2 = listeTypeColonneInterface.First(p => p.EnumColonne == EnumTypeColonne.COMPTE_TVA);
                listeColonneDossier.Add(InterfaceDossierColonneFactory.InitialiserInterfaceDossierColonne(typeColonneInterface2, typeColonneInterface2.NoOrdre));
            }
            // The destination VAT column is recognised only by its exact grid label. Example: a
            // VALEUR_6 with NoOrdre 7 gives a destination column numbered 8.
            if (listeColonneDossier.Find(e => e.TypeCol.LibelleGrille.Equals(CodeTVADest)) == null)
            {
                var typecolonne = listeTypeColonneInterface.Find(e => e.EnumColonne == EnumTypeColonne.VALEUR_6);
                var interfaceDossierColonne = new InterfaceDossierColonne()
                {
                    TypeCol = new TypeCol()
                    {
                        // Ajout de la colonne CodeTvaDest.
                        LibelleGrille = CodeTVADest,
                        NoOrdre = typecolonne.NoOrdre,
                        Id = typecolonne.Id,
                        Libelle = typecolonne.Libelle,
                        TypeDonnee = typecolonne.TypeDonnee,
                    },
                    NumeroColonne = typecolonne.NoOrdre + 1
                };
                listeColonneDossier.Add(interfaceDossierColonne);
            }
            return listeColonneDossier;
        }

        /// <summary>
        /// Méthode pour reconstruire la liste de colonnes venant du fichier dossier en ajoutant les colonnes
        /// obligatoires pour le plan comptable ainsi que les colonnes de correspondance s'il y en a puis en l'ordonnant.
        /// </summary>
        /// <param name="listeColonnes">Liste de colonnes du fichier dossier.</param>
        /// <param name="listeTypeColonneInterface">Liste des types de colonnes de l'interface.</param>
        /// <returns>La liste de colonnes construite a partir de la liste de colonnes donnée.</returns>
        private static List<InterfaceDossierColonne> ReconstruireListeColonneDossierPlanComptable(List<InterfaceDossierColonne> listeColonnes, 
            List<TypeCol> listeTypeColonneInterface)
        {
            var listeColonnesFichierDossier = new List<InterfaceDossierColonne>();

            foreach (InterfaceDossierColonne colonne in listeColonnes)
            {
                // The chart-of-accounts import keeps only these two column types, one of each.
                // Every other file column is dropped.
                switch (colonne.TypeCol.EnumColonne)
                {
                    case EnumTypeColonne.VALEUR_1:
                    case EnumTypeColonne.VALEUR_DEBIT:
                        if (listeColonnesFichierDossier.All(p => p.TypeCol.EnumColonne != colonne.TypeCol.EnumColonne))
                        {
                            listeColonnesFichierDossier.Add(colonne);
                        }
                        break;
                }
            }

            listeColonnesFichierDossier = OrdonnerColonnesEtCreeColCorrespondance(listeColonnesFichierDossier, listeTypeColonneInterface);

            return listeColonnesFichierDossier;
        }

        // Ajouter les colonnes calculées nécessaires et obligatoire pour le fichier d'un import balance

        /// <summary>
        /// Méthode pour ajouter les colonnes obligatoires, qu'elles existent ou non, dans les colonnes du
        /// fichier dossier d'un import balance ainsi que les colonnes de correspondances s'il y en a, en les ordonnant bien,
        /// puis renvoyer la liste ainsi faite.
        /// </summary>
        /// <param name="listeColonnes">Liste de colonnes lues dans le fichier dossier d'un import balance.</param>
        /// <param name="listeTypeColonneInterface">Liste des types de colonnes de l'interface.</param>
        /// <returns>Liste des colonnes du fichier dossier, avec ses colonnes de correspondances si besoin et ordonné.</returns>
        private static List<InterfaceDossierColonne> ReconstruireListeColonneDossierBalance(List<InterfaceDossierColonne> listeColonnes, 
            List<TypeCol> listeTypeColonneInterface)
        {
            var listeColonnesFichierDossier = new List<InterfaceDossierColonne>();

            foreach (InterfaceDossierColonne colonne in listeColonnes)
            {
                switch (colonne.TypeCol.EnumColonne)
                {
                    // The trial-balance import keeps only these four column types, one of each.
                    // Every other file column is dropped.
                    case EnumTypeColonne.VALEUR_1:
                    case EnumTypeColonne.VALEUR_DEBIT:
                    case EnumTypeColonne.VALEUR_P1:
                    case EnumTypeColonne.VALEUR_F1:
                        if (listeColonnesFichierDossier.All(p => p.TypeCol.EnumColonne != colonne.TypeCol.EnumColonne))
                        {
                            listeColonnesFichierDossier.Add(colonne);
                        }
                        break;
                }
            }

            // Ajout des colonnes pour les DebitSolde et CreditSolde

            var typeColonneInterfaceDebitSolde = listeTypeColonneInterface.First(p => p.EnumColonne == EnumTypeColonne.DEBIT_DEVISE_PIECE);
            // The interface must define DEBIT_DEVISE_PIECE, or the First call just above throws.
            // The column is added without checking whether it is already present.
            listeColonnesFichierDossier.Add(new InterfaceDossierColonne()
            {
                TypeCol = typeColonneInterfaceDebitSolde,
                NumeroColonne = typeColonneInterfaceDebitSolde.NoOrdre,
            });

            var typeColonneInterfaceCreditSolde = listeTypeColonneInterface.First(p => p.EnumColonne == EnumTypeColonne.CREDIT_DEVISE_PIECE);
            // The interface must define CREDIT_DEVISE_PIECE, or the First call just above throws.
            // The column is added without checking whether it is already present.
            listeColonnesFichierDossier.Add(new InterfaceDossierColonne()
            {
                TypeCol = typeColonneInterfaceCreditSolde,
                NumeroColonne = typeColonneInterfaceCreditSolde.NoOrdre,
            });

            listeColonnesFichierDossier = OrdonnerColonnesEtCreeColCorrespondance(listeColonnesFichierDossier, listeTypeColonneInterface);

            return listeColonnesFichierDossier;
        }

        /// <summary>
        /// Méthode pour construire la nouvelle colonne date sans être n'importe quoi.
        /// </summary>
        /// <param name="typeCol">Le type de colonne à mettre dans l'interface dossier colonne.</param>
        /// <returns>La colonne de l'interface dossier à ajouter à la liste.</returns>
        private static InterfaceDossierColonne ConstruireNouvelleColonneDate(TypeCol typeCol)
        {
            // Columns built here always use the "JJ/MM/AAAA" date format.
            return new InterfaceDossierColonne
            {
                TypeCol = typeCol,
                NumeroColonne = typeCol.NoOrdre,
                FormatDate = "JJ/MM/AAAA"
            };
        }

        // Méthode permettant d'ordonner les colonnes de l'interface dossier.

        /// <summary>
        /// Méthode pour ordonner la liste d'interface colonne dossier par NumeroOrdre.
        /// Cette méthode ajoute les colonnes de correspondances à la liste de colonne pour qu'elles ait leur place dans l'ordre
        /// et renvoi la liste modifiée.
        /// </summary>
        /// <param name="listeColonnes">Liste d'interfaceDossierColonne.</param>
        /// <param name="listeTypeColonneInterface">Liste des types de colonne possible dans l'interface courant.</param>
        /// <returns>Liste des colonnes de l'interface dossier ordonnées avec les colonnes de correspondances nécessaires.</returns>
        public static List<InterfaceDossierColonne> OrdonnerColonnesEtCreeColCorrespondance(List<InterfaceDossierColonne> listeColonnes,
            List<TypeCol> listeTypeColonneInterface)
        {
            var listeColonneAAjouter = new List<InterfaceDossierColonne>();

            // New columns are collected in a separate list and appended after the loop. Appending
            // during the loop would make it visit the new columns too. No sorting happens here:
            // the new columns go at the end, and their place in the file comes from NumeroColonne.
            for (int i = 0; i < listeColonnes.Count; i++)
            {
                switch (listeColonnes[i].TypeCol.EnumColonne)
                {
                    // Gestion correspondances activité

                    case EnumTypeColonne.ACTIVITE:
                        // The destination column is numbered right after its source column.
                        // Example: an ACTIVITE column with NoOrdre 4 gives "Activité dest."
                        // numbered 5.
                        listeColonneAAjouter.Add(ConstruireColonneCorrespondance(listeColonnes, listeTypeColonneInterface, listeColonnes[i].TypeCol.NoOrdre + 1,
                            ActiviteDest, i));
                        break;

                    // Gestion correspondances journal

                    case EnumTypeColonne.JOURNAL:
                        listeColonneAAjouter.Add(ConstruireColonneCorrespondance(listeColonnes, listeTypeColonneInterface, listeColonnes[i].TypeCol.NoOrdre + 1,
                            JournalDest, i));
                        break;

                    // Gestion correspondances numéros compte

                    case EnumTypeColonne.VALEUR_1:
                        listeColonneAAjouter.Add(ConstruireColonneCorrespondance(listeColonnes, listeTypeColonneInterface, listeColonnes[i].TypeCol.NoOrdre + 1,
                            NCompteDest, i));
                        break;
                    case EnumTypeColonne.VALEUR_3:
                        listeColonneAAjouter.Add(ConstruireColonneCorrespondance(listeColonnes, listeTypeColonneInterface, listeColonnes[i].TypeCol.NoOrdre + 1,
                            NCompteContrepartieDest, i));
                        break;

                    // Gestion correspondances TVA

                    case EnumTypeColonne.VALEUR_6:
                        listeColonneAAjouter.Add(ConstruireColonneCorrespondance(listeColonnes, listeTypeColonneInterface, listeColonnes[i].TypeCol.NoOrdre + 1,
                            CodeTVADest, i));
                        break;

                    // Gestion correspondances mode règlement

                    case EnumTypeColonne.COUPLE_TYPE_CODE_MODE_REGLEMENT:
                        listeColonneAAjouter.Add(ConstruireColonneCorrespondance(listeColonnes, listeTypeColonneInterface, listeColonnes[i].TypeCol.NoOrdre + 1,
                            ModeReglementDest, i));
                        break;
                }
            }

            // Correspondence columns keep the enum of their source column. Calling this method a
            // second time on the same list would therefore add another destination column for each
            // of them.
            listeColonnes.AddRange(listeColonneAAjouter);

            return listeColonnes;
        }

        /// <summary>
        /// Méthode pour construire une interface dossier colonne à insérer dans la liste d'interface dossier colonne. Étant une colonne
        /// de correspondence elle n'apparaîtra pas dans le fichier dossier.
        /// </summary>
        /// <param name="listeColonnes">Liste des colonnes de l'interface dossier.</param>
        /// <param name="listeTypeColonneInterface">Liste des types de colonne possible dans l'interface courant.</param>
        /// <param name="ordre">L'ordre correspondant à sa future place dans le fichier dossier.</param>
        /// <param name="libelle">Le libelle cellule de la colonne de correspondance.</param>
        /// <param name="indiceBoucle">Le numéro i de la variable i correspondant au passage d'execution de cette méthode
        /// par une liste de colonne à analyser.</param>
        /// <returns>Renvoi l'interface de colonne de correspondence.</returns>
        private static InterfaceDossierColonne ConstruireColonneCorrespondance(List<InterfaceDossierColonne> listeColonnes,
            List<TypeCol> listeTypeColonneInterface, int ordre, string libelle, int indiceBoucle)
        {
            // First throws InvalidOperationException if the column's type Id is not among the
            // interface's column types.
            var typeColonne = listeTypeColonneInterface.First(p => p.Id == listeColonnes[indiceBoucle].TypeCol.Id);
            var typeColonneCorrespondante = new InterfaceDossierColonne
            {
                TypeCol = new TypeCol()
                {
                    LibelleGrille = libelle,
                    NoOrdre = typeColonne.NoOrdre,
                    Id = typeColonne.Id,
                    Libelle = typeColonne.Libelle,
                    EnumColonne = typeColonne.EnumColonne,
                    TypeDonnee = typeColonne.TypeDonnee
                },
                NumeroColonne = ordre
            };
            return typeColonneCorrespondante;
        }

        /// <summary>
        /// Méthode pour transformer la correspondance dûe au catalogue à celui dûe à un dossier.
        /// </summary>
        /// <param name="listeCorrespondanceActiviteEnEntree">Table Métier CorrespondanceParametrageActivite(table correspondance catalogue type).</param>
        /// <param name="dossierId">id du dossier.</param>
        /// <param name="interfaceDossierId">id du l'interface dossier.</param>
        /// <param name="domaineId">id du domaine.</param>
        /// <returns>Retourne la correspondance création à la volée</returns>
        private static List<CorrespondanceDossierActivite> TransformerDepuisParametrage(List<CorrespondanceParametrageActivite> listeCorrespondanceActiviteEnEntree,
            Guid dossierId, Guid interfaceDossierId, int domaineId)
        {
            var listeCorrespondanceActiviteDossier = new List<CorrespondanceDossierActivite>();
            foreach (CorrespondanceParametrageActivite correspondanceParametrageActivite in listeCorrespondanceActiviteEnEntree)
            {
                listeCorrespondanceActiviteDossier.Add(new CorrespondanceDossierActivite
                {
                    DossierId = dossierId,
                    DomaineId = domaineId,
                    InterfaceDossierId = interfaceDossierId,
                    Id = correspondanceParametrageActivite.Id,
                    ordre = correspondanceParametrageActivite.NoOrdre,
                    ValeurEntree = correspondanceParametrageActivite.ValeurEntree,
                    ValeurSortie = correspondanceParametrageActivite.ValeurSortie,
                });
            }

            return listeCorrespondanceActiviteDossier;
        }

        /// <summary>
        /// Méthode pour transformer la correspondance dûe au catalogue à celui dûe à un dossier.
        /// </summary>
        /// <param name="listeCorrespondanceCompteEnEntree">Table Métier CorrespondanceParametrageCompte(table correspondance catalogue type).</param>
        /// <param name="dossierId">id du dossier.</param>
        /// <param name="interfaceDossierId">id du l'interface dossier.</param>
        /// <param name="domaineId">id du domaine.</param>
        /// <returns>Retourne la correspondance création à la volée</returns>
        private static List<CorrespondanceDossierCompte> TransformerDepuisParametrage(List<CorrespondanceParametrageCompte> listeCorrespondanceCompteEnEntree,
            Guid dossierId, Guid interfaceDossierId, int domaineId)
        {
            var listeCorrespondanceCompteDossier = new List<CorrespondanceDossierCompte>();
            foreach (CorrespondanceParametrageCompte correspondanceParametrageCompte in listeCorrespondanceCompteEnEntree)
            {
                listeCorrespondanceCompteDossier.Add(new CorrespondanceDossierCompte
                {
                    DossierId = dossierId,
                    DomaineId = domaineId,
                    InterfaceDossierId = interfaceDossierId,
                    Id = correspondanceParametrageCompte.Id,
                    ordre = correspondanceParametrageCompte.NoOrdre,
                    ValeurEntree = correspondanceParametrageCompte.ValeurEntree,
                    ValeurSortie = correspondanceParametrageCompte.ValeurSortie,
                    LibCptEntree = correspondanceParametrageCompte.LibCptEntree,
                    LibCptSortie = correspondanceParametrageCompte.LibCptSortie,
                });
            }

            return listeCorrespondanceCompteDossier;
        }

        /// <summary>
        /// Méthode pour transformer la correspondance dûe au catalogue à celui dûe à un dossier.
        /// </summary>
        /// <param name="listeCorrespondanceCompteEnEntree">Table Métier CorrespondanceParametrageCompteAuxiliaire(table correspondance catalogue type).</param>
        /// <param name="dossierId">id du dossier.</param>
        /// <param name="interfaceDossierId">id du l'interface dossier.</param>
        /// <param name="domaineId">id du domaine.</param>
        /// <returns>Retourne la correspondance création à la volée</returns>
        private static List<CorrespondanceDossierCompteAuxiliaire> TransformerDepuisParametrage(List<CorrespondanceParametrageCompteAuxiliaire> listeCorrespondanceCompteEnEntree,
            Guid dossierId, Guid interfaceDossierId, int domaineId)
        {
            var listeCorrespondanceCompteDossier = new List<CorrespondanceDossierCompteAuxiliaire>();
            foreach (CorrespondanceParametrageCompteAuxiliaire correspondanceParametrageCompte in listeCorrespondanceCompteEnEntree)
            {
                listeCorrespondanceCompteDossier.Add(new CorrespondanceDossierCompteAuxiliaire
                {
                    DossierId = dossierId,
                    DomaineId = domaineId,
                    InterfaceDossierId = interfaceDossierId,
                    Id = correspondanceParametrageCompte.Id,
                    ordre = correspondanceParametrageCompte.NoOrdre,
                    ValeurEntree = correspondanceParametrageCompte.ValeurEntree,
                    ValeurSortie = correspondanceParametrageCompte.ValeurSortie,
                    LibCptEntree = correspondanceParametrageCompte.LibCptEntree,
                    LibCptSortie = correspondanceParametrageCompte.LibCptSortie,
                    CptCentralisateur = correspondanceParametrageCompte.CptCentralisateur,
                    EstTroncatureFin = correspondanceParametrageCompte.EstTroncatureFin,
                });
            }

            return listeCorrespondanceCompteDossier;
        }

        /// <summary>
        /// Méthode pour transformer la correspondance dûe au catalogue à celui dûe à un dossier.
        /// </summary>
        /// <param name="listeCorrespondanceJournalEnEntree">Table Métier CorrespondanceParametrageJournal(table correspondance catalogue type).</param>
        /// <param name="dossierId">id du dossier.</param>
        /// <param name="interfaceDossierId">id du l'interface dossier.</param>
        /// <param name="domaineId">id du domaine.</param>
        /// <returns>Retourne la correspondance création à la volée</returns>
        private static List<CorrespondanceDossierJournal> TransformerDepuisParametrage(List<CorrespondanceParametrageJournal> listeCorrespondanceJournalEnEntree,
            Guid dossierId, Guid interfaceDossierId, int domaineId)
        {
            var listeCorrespondanceJournalDossier = new List<CorrespondanceDossierJournal>();
            foreach (CorrespondanceParametrageJournal correspondanceParametrageJournal in listeCorrespondanceJournalEnEntree)
            {
                listeCorrespondanceJournalDossier.Add(new CorrespondanceDossierJournal
                {
                    DossierId = dossierId,
                    DomaineId = domaineId,
                    InterfaceDossierId = interfaceDossierId,
                    Id = correspondanceParametrageJournal.Id,
                    ordre = correspondanceParametrageJournal.NoOrdre,
                    ValeurEntree = correspondanceParametrageJournal.ValeurEntree,
                    ValeurSortie = correspondanceParametrageJournal.ValeurSortie,
                    CptContrepartie = correspondanceParametrageJournal.CptContrepartie,
                    EstJnlExclu = correspondanceParametrageJournal.EstJnlExclu,
                    Rupture1Id = correspondanceParametrageJournal.Rupture1Id,
                    Rupture2Id = correspondanceParametrageJournal.Rupture2Id,
                    Rupture3Id = correspondanceParametrageJournal.Rupture3Id,
                    Rupture4Id = correspondanceParametrageJournal.Rupture4Id
                });
            }

            return listeCorrespondanceJournalDossier;
        }

        /// <summary>
        /// Méthode pour transformer la correspondance dûe au catalogue à celui dûe à un dossier.
        /// </summary>
        /// <param name="listeCorrespondanceTvaEnEntree">Table Métier CorrespondanceParametrageTva(table correspondance catalogue type).</param>
        /// <param name="dossierId">id du dossier.</param>
        /// <param name="interfaceDossierId">id du l'interface dossier.</param>
        /// <param name="domaineId">id du domaine.</param>
        /// <returns>Retourne la correspondance création à la volée</returns>
        private static List<CorrespondanceDossierTva> TransformerDepuisParametrage(List<CorrespondanceParametrageTva> listeCorrespondanceTvaEnEntree,
            Guid dossierId, Guid interfaceDossierId, int domaineId)
        {
            var listeCorrespondanceTvaDossier = new List<CorrespondanceDossierTva>();
            foreach (CorrespondanceParametrageTva correspondanceParametrageTva in listeCorrespondanceTvaEnEntree)
            {
                listeCorrespondanceTvaDossier.Add(new CorrespondanceDossierTva
                {
                    DossierId = dossierId,
                    DomaineId = domaineId,
                    InterfaceDossierId = interfaceDossierId,
                    Id = correspondanceParametrageTva.Id,
                    ordre = correspondanceParametrageTva.NoOrdre,
                    ValeurEntree = correspondanceParametrageTva.ValeurEntree,
                    ValeurSortie = correspondanceParametrageTva.ValeurSortie,
                });
            }

            return listeCorrespondanceTvaDossier;
        }

        /// <summary>
        /// Méthode pour modifier la liste de correspondance du dossier donnée.
        /// </summary>
        /// <typeparam name="T">Type de la liste de correspondance donnée en entrée.</typeparam>
        /// <param name="listeCorrespondance">Liste de correspondance donnée.</param>
        /// <param name="domaineId">Le domaine id à mettre dans la liste de correspondance.</param>
        /// <param name="dossierId">Le dossier id à mettre dans la liste de correspondance.</param>
        /// <param name="interfaceDossierId">L'interface dossier id à mettre dans la liste de correspondance.</param>
        private static void ModifierDossierListeCorrespondanceDossier<T>(List<T> listeCorrespondance, int domaineId, Guid dossierId, Guid interfaceDossierId)
            where T : CorrespondanceDossierBase
        {
            // A null or empty list is skipped.
            if (listeCorrespondance.IsNotNullOrEmpty())
            {
                foreach (T item in listeCorrespondance)
                {
                    item.Id = Guid.NewGuid();
                    item.DomaineId = domaineId;
                    item.DossierId = dossierId;
                    item.InterfaceDossierId = interfaceDossierId;
                }
            }
        }
        #endregion
    }
}
