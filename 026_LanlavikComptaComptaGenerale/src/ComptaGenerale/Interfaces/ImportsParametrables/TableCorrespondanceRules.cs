/*
 * Prepares correspondance tables for configurable imports. It copies a parametrage row into a
 * dossier row by reflection, merges parametrage rows into a dossier's existing rows, checks that
 * entry values are unique, and truncates field values to maximum lengths. The merge methods return
 * only the rows missing from the dossier. Those rows are numbered on from the dossier list's count
 * and stamped with the domaine, dossier and interface ids of a ParamCollaboratif, which Convertir
 * builds from a save request. Truncation changes rows in place and can make two different entry
 * values equal, so a uniqueness check made before truncation would miss those collisions.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    ///  se compose de la règle de validation des données côté cotrôleur et des méthodes des commandes
    /// </summary>
    public class TableCorrespondanceRules : IImportParametrable.ITableCorrespondanceDossierRules
    {
        // les 30 premiers caractere
        private const int LongueurLibelleCptEntree = 30;

        /// <summary>
        /// Output label limit. Both account truncations apply it, whatever lengths their callers
        /// pass in.
        /// </summary>
        private const int LongueurLibelleCptSortie = 30;

        // 12 premiers caractère
        private const int LongueurCptCentralisateur = 12;
        /// <summary>
        /// Counterpart account limit, used only by TroncatureChampJournaux. The centralising
        /// account uses the same 12.
        /// </summary>
        private const int LongueurCptContrepartie = 12;


        /// <summary>
        /// On verifie si le compte centralisateur(Entrée) saisi en paramétrage  existe dans la base.
        /// </summary>
        /// <param name="compteCourant">Compte Centralisateur à verifier.</param>
        /// <param name="listeCompte">Liste des Comptes tiers.</param>
        /// <returns>Retourne vrai si le compte centralisateur existe dans la base.</returns>
        public BusinessResult ExisteCompteCentralisateur(string compteCourant, List<string> listeCompte)
        {
            // The result starts with no error and gets one only when the account is missing. The
            // lookup relies on string.Equals, so it is exact and case-sensitive: '401000' does not
            // match '401000 '.
            var businessResult = new BusinessResult();

            //on vérifie si le compte existe
            if (!listeCompte.Exists(e => e.Equals(compteCourant)))
            {
                // An empty listeCompte always produces this error.
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "Ce compte centralisateur n'existe pas");
            }
            return businessResult;
        }

        /// <summary>
        /// Normalises an excluded journal in place. Once EstJnlExclu is set, the output value,
        /// counterpart account and four break types are reset to null and Aucune. Rows that are not
        /// excluded are left unchanged.
        /// </summary>
        public void VerifieEtCorrigeSiExclu(CorrespondanceDossierJournal correspondanceJournauxDossier)
        {
            if (correspondanceJournauxDossier.EstJnlExclu)
            {
                correspondanceJournauxDossier.ValeurSortie = null;
                correspondanceJournauxDossier.CptContrepartie = null;
                correspondanceJournauxDossier.Rupture1Id = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeRupture.Aucune;
                correspondanceJournauxDossier.Rupture2Id = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeRupture.Aucune;
                correspondanceJournauxDossier.Rupture3Id = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeRupture.Aucune;
                correspondanceJournauxDossier.Rupture4Id = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeRupture.Aucune;
            }
        }

        /// <summary>
        /// Builds a new dossier row from a parametrage row. Every public property of T1 is visited
        /// in turn. The three ids come from the arguments, Id gets a fresh Guid, and ordre takes
        /// the source's NoOrdre. Any other property is copied from the source property with the
        /// same case-sensitive name when the checks below pass; otherwise it keeps its default.
        /// </summary>
        public T1 CopierTableCorrespondance<T1, T2>(T2 correspondanceSource, int domaineId, Guid dossierId, Guid interfaceDossierId)
            where T1 : ICorrespondanceBase, IDossier
            where T2 : ICorrespondanceBase, IParametrage
        {
            // Uses the source's runtime type, so properties declared on a derived source class are
            // found as well.
            var typeSource = correspondanceSource.GetType();
            // Activator.CreateInstance<T1> needs a public parameterless constructor at run time;
            // the generic constraints do not require one.
            var destinationTable = Activator.CreateInstance<T1>();
            var typeDestination = destinationTable.GetType();
            // GetProperties() returns only public instance properties.
            var properiesToCopy = typeDestination.GetProperties();

            foreach (var propertyInfo in properiesToCopy)
            {
                if (propertyInfo.CanRead)
                {
                    // Names are compared ordinally, so these cases fire only on exact property
                    // names.
                    if (string.Equals(propertyInfo.Name, "DossierId"))
                    {
                        destinationTable.DossierId = dossierId;
                        continue;
                    }
                    if (string.Equals(propertyInfo.Name, "DomaineId"))
                    {
                        destinationTable.DomaineId = domaineId;
                        continue;
                    }
                    if (string.Equals(propertyInfo.Name, "InterfaceDossierId"))
                    {
                        destinationTable.InterfaceDossierId = interfaceDossierId;
                        continue;
                    }
                    if (string.Equals(propertyInfo.Name, "Id"))
                    {
                        // A fresh Id is generated so the copy never shares its key with the source
                        // row.
                        destinationTable.Id = Guid.NewGuid();
                        continue;
                    }
                    // Only lower-case 'ordre' is matched here. Its value comes from the source's
                    // NoOrdre, not from a property of the same name.
                    if (string.Equals(propertyInfo.Name, "ordre"))
                    {
                        destinationTable.ordre = correspondanceSource.NoOrdre;
                        continue;
                    }

                    // GetProperty(name) is case-sensitive and returns null when the source has no
                    // such public property; the destination then keeps its default value.
                    var sourceProperty = typeSource.GetProperty(propertyInfo.Name);
                    // The value is copied only when all of these hold: the source property has a
                    // setter, the destination setter is not private (see EstSetterInaccessible),
                    // the source's public setter is not static, and the destination type is
                    // assignable to the source type. Identical types always pass the last test.
                    if (sourceProperty != null && sourceProperty.CanWrite
                                                      && !EstSetterInaccessible(sourceProperty, propertyInfo)
                                                      && (sourceProperty.GetSetMethod().Attributes &
                                                          MethodAttributes.Static) == 0
                                                      && sourceProperty.PropertyType.IsAssignableFrom(
                                                          propertyInfo.PropertyType))
                    {
                        // Writes the source value as it is; no conversion is attempted.
                        propertyInfo.SetValue(destinationTable, sourceProperty.GetValue(correspondanceSource, null),
                            null);
                    }
                }
            }

            // No uniqueness or length rule is applied to the returned row.
            return destinationTable;
        }

        /// <summary>
        /// Returns true when the source has a setter of any visibility and the destination setter
        /// is private. CopierTableCorrespondance then skips that property. Both setters are looked
        /// up with nonPublic set to true.
        /// </summary>
        public static bool EstSetterInaccessible(PropertyInfo sourceProperty, PropertyInfo destinationPropertyInfo)
        {
            return sourceProperty.GetSetMethod(true) != null &&
                   destinationPropertyInfo.GetSetMethod(true).IsPrivate;
        }

        /// <summary>
        /// Returns true when no destination entry equals the source entry, meaning the row can be
        /// merged without a duplicate. An empty destination always gives true. The comparison is
        /// exact and case-sensitive.
        /// </summary>
        public bool EstFusionCorrespondancePossible(string correspondanceEntreeSource,
            IEnumerable<string> listValeurEntreeDest)
        {
            return !listValeurEntreeDest.Any(p => p.Equals(correspondanceEntreeSource));
        }

        /// <summary>
        /// Returns only the parametrage journal rows whose ValeurEntree is absent from the dossier
        /// list, not the merged list. Example: the dossier has 3 rows and the parametrage has A, B
        /// and C, with B already present. The result is A with ordre 3 and C with ordre 4.
        /// </summary>
        public List<CorrespondanceDossierJournal> FusionnerTableauCorrespondance(List<CorrespondanceDossierJournal> listeCorrespondanceDossier, List<CorrespondanceParametrageJournal> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif)
        {
            var result = new List<CorrespondanceDossierJournal>();

            // A null or empty parametrage list gives an empty result. Otherwise the dossier list
            // must not be null, because its Count and Find are used.
            if (!EnumerableHelper.IsNullOrEmpty(listeCorrespondanceParametrage))
            {
                // Numbering continues after the existing rows, assuming those rows use 0 to
                // Count-1.
                var ordre = listeCorrespondanceDossier.Count;
                foreach (var correspParam in listeCorrespondanceParametrage)
                {
                    // Only the dossier list is searched, not the rows already added to result. Two
                    // parametrage rows with the same entry value are therefore both added.
                    if (listeCorrespondanceDossier.Find(e => string.Equals(e.ValeurEntree, correspParam.ValeurEntree)) == null)
                    {
                        // Journal rows also carry the break types, the counterpart account and the
                        // exclusion flag from the parametrage.
                        result.Add(new CorrespondanceDossierJournal
                        {
                            DomaineId = paramCollaboratif.DomaineId,
                            DossierId = paramCollaboratif.DossierId,
                            InterfaceDossierId = paramCollaboratif.InterfaceDossierId,
                            Id = Guid.NewGuid(),
                            ValeurEntree = correspParam.ValeurEntree,
                            ValeurSortie = correspParam.ValeurSortie,
                            Rupture1Id = correspParam.Rupture1Id,
                            Rupture2Id = correspParam.Rupture2Id,
                            Rupture3Id = correspParam.Rupture3Id,
                            Rupture4Id = correspParam.Rupture4Id,
                            CptContrepartie = correspParam.CptContrepartie,
                            EstJnlExclu = correspParam.EstJnlExclu,
                            ordre = ordre,
                        });

                        // Incremented only when a row is added, so the new ordre values stay
                        // contiguous.
                        ordre++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same merge for Activite rows; only the entry and output values come from the
        /// parametrage.
        /// </summary>
        public List<CorrespondanceDossierActivite> FusionnerTableauCorrespondance(List<CorrespondanceDossierActivite> listeCorrespondanceDossier, List<CorrespondanceParametrageActivite> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif)
        {
            var result = new List<CorrespondanceDossierActivite>();

            if (!EnumerableHelper.IsNullOrEmpty(listeCorrespondanceParametrage))
            {
                var ordre = listeCorrespondanceDossier.Count;
                foreach (var correspParam in listeCorrespondanceParametrage)
                {
                    if (listeCorrespondanceDossier.Find(e => string.Equals(e.ValeurEntree, correspParam.ValeurEntree)) == null)
                    {
                        result.Add(new CorrespondanceDossierActivite()
                        {
                            DomaineId = paramCollaboratif.DomaineId,
                            DossierId = paramCollaboratif.DossierId,
                            InterfaceDossierId = paramCollaboratif.InterfaceDossierId,
                            Id = Guid.NewGuid(),
                            ValeurEntree = correspParam.ValeurEntree,
                            ValeurSortie = correspParam.ValeurSortie,
                            ordre = ordre,
                        });

                        ordre++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same merge for Tva rows; only the entry and output values come from the parametrage.
        /// </summary>
        public List<CorrespondanceDossierTva> FusionnerTableauCorrespondance(List<CorrespondanceDossierTva> listeCorrespondanceDossier, List<CorrespondanceParametrageTva> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif)
        {
            var result = new List<CorrespondanceDossierTva>();

            if (!EnumerableHelper.IsNullOrEmpty(listeCorrespondanceParametrage))
            {
                var ordre = listeCorrespondanceDossier.Count;
                foreach (var correspParam in listeCorrespondanceParametrage)
                {
                    if (listeCorrespondanceDossier.Find(e => string.Equals(e.ValeurEntree, correspParam.ValeurEntree)) == null)
                    {
                        result.Add(new CorrespondanceDossierTva()
                        {
                            DomaineId = paramCollaboratif.DomaineId,
                            DossierId = paramCollaboratif.DossierId,
                            InterfaceDossierId = paramCollaboratif.InterfaceDossierId,
                            Id = Guid.NewGuid(),
                            ValeurEntree = correspParam.ValeurEntree,
                            ValeurSortie = correspParam.ValeurSortie,
                            ordre = ordre,
                        });

                        ordre++;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Same merge for account rows. Labels are copied with null replaced by an empty string, so
        /// merged rows never carry null labels.
        /// </summary>
        public List<CorrespondanceDossierCompte> FusionnerTableauCorrespondance(List<CorrespondanceDossierCompte> listeCorrespondanceDossier, List<CorrespondanceParametrageCompte> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif)
        {
            var result = new List<CorrespondanceDossierCompte>();

            if (!EnumerableHelper.IsNullOrEmpty(listeCorrespondanceParametrage))
            {
                var ordre = listeCorrespondanceDossier.Count;
                foreach (var correspParam in listeCorrespondanceParametrage)
                {
                    if (listeCorrespondanceDossier.Find(e => string.Equals(e.ValeurEntree, correspParam.ValeurEntree)) == null)
                    {
                        result.Add(new CorrespondanceDossierCompte()
                        {
                            DomaineId = paramCollaboratif.DomaineId,
                            DossierId = paramCollaboratif.DossierId,
                            InterfaceDossierId = paramCollaboratif.InterfaceDossierId,
                            Id = Guid.NewGuid(),
                            LibCptEntree = correspParam.LibCptEntree ?? string.Empty,
                            LibCptSortie = correspParam.LibCptSortie ?? string.Empty,
                            ValeurEntree = correspParam.ValeurEntree,
                            ValeurSortie = correspParam.ValeurSortie,
                            ordre = ordre,
                        });

                        ordre++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same merge for auxiliary account rows, which also copies CptCentralisateur and
        /// EstTroncatureFin. Labels follow the same null-to-empty rule as account rows.
        /// </summary>
        public List<CorrespondanceDossierCompteAuxiliaire> FusionnerTableauCorrespondance(List<CorrespondanceDossierCompteAuxiliaire> listeCorrespondanceDossier,
            List<CorrespondanceParametrageCompteAuxiliaire> listeCorrespondanceParametrage, ParamCollaboratif paramCollaboratif)
        {
            var result = new List<CorrespondanceDossierCompteAuxiliaire>();

            if (!EnumerableHelper.IsNullOrEmpty(listeCorrespondanceParametrage))
            {
                var ordre = listeCorrespondanceDossier.Count;
                foreach (var correspParam in listeCorrespondanceParametrage)
                {
                    if (listeCorrespondanceDossier.Find(e => string.Equals(e.ValeurEntree, correspParam.ValeurEntree)) == null)
                    {
                        result.Add(new CorrespondanceDossierCompteAuxiliaire()
                        {
                            DomaineId = paramCollaboratif.DomaineId,
                            DossierId = paramCollaboratif.DossierId,
                            InterfaceDossierId = paramCollaboratif.InterfaceDossierId,
                            Id = Guid.NewGuid(),
                            CptCentralisateur = correspParam.CptCentralisateur,
                            LibCptEntree = correspParam.LibCptEntree ?? string.Empty,
                            LibCptSortie = correspParam.LibCptSortie ?? string.Empty,
                            ValeurEntree = correspParam.ValeurEntree,
                            ValeurSortie = correspParam.ValeurSortie,
                            EstTroncatureFin = correspParam.EstTroncatureFin,
                            ordre = ordre,
                        });

                        ordre++;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Merges another dossier table into this one. It keeps only the items of
        /// orgListeCorrespondance whose ValeurEntree is absent from desListeCorrespondance. Those
        /// items are renumbered after the destination's count and restamped with the three ids from
        /// paramCollaboratif. Unlike the overloads above, the items are reused rather than rebuilt,
        /// and their Id is kept.
        /// </summary>
        public List<T> FusionnerTableCorrespondanceAvecAutreTableCorrespondance<T>(List<T> desListeCorrespondance, List<T> orgListeCorrespondance, ParamCollaboratif paramCollaboratif)
            where T : ICorrespondanceBase, IDossier
        {
            var orgListeCorrespond = new List<T>();

            if (!EnumerableHelper.IsNullOrEmpty(orgListeCorrespondance))
            {
                // As in the overloads above, numbering continues after the destination's existing
                // rows.
                var ordre = desListeCorrespondance.Count;
                foreach (var item in orgListeCorrespondance)
                {
                    // Only the destination is searched, so duplicates within
                    // orgListeCorrespondance are all kept.
                    var correspondanceTrouve = desListeCorrespondance.Find(e => string.Equals(e.ValeurEntree, item.ValeurEntree));
                    if (correspondanceTrouve == null)
                    {
                        // When T is a reference type, these assignments change the caller's own
                        // items, so orgListeCorrespondance also sees the new ordre and ids.
                        item.ordre = ordre;
                        item.DomaineId = paramCollaboratif.DomaineId;
                        item.DossierId = paramCollaboratif.DossierId;
                        item.InterfaceDossierId = paramCollaboratif.InterfaceDossierId;
                        orgListeCorrespond.Add(item);
                        ordre++;
                    }
                }
            }
            return orgListeCorrespond;
        }

        /// <summary>
        /// Groups the rows by ValeurEntree using default string equality, which is exact and
        /// case-sensitive, and puts all null entries in one group. Returns false if any group has
        /// more than one row. A null or empty list counts as unique.
        /// </summary>
        public bool EstListeChampValeurEntreeUnique<T>(List<T> listeCorrespondanceDossier) where T : ICorrespondanceBase
        {
            if (listeCorrespondanceDossier == null)
            {
                return true;
            }

            // GroupBy is lazy, so the rows are enumerated only when Any runs below.
            var groupedValeursEntree = listeCorrespondanceDossier.GroupBy(n => n.ValeurEntree);
            var valeursEntreeDupliquees = groupedValeursEntree.Where(g => g.Count() > 1);
            if (valeursEntreeDupliquees.Any())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Wraps the uniqueness test in a BusinessResult. When duplicates exist, it adds a
        /// UniciteCode error with the message key and the duplicated values as its parameter. A
        /// null list gives no error, because the test treats it as unique.
        /// </summary>
        public BusinessResult VerifierListeChampValeurEntreeUnique<T>(List<T> listeCorrespondanceDossier) where T : ICorrespondanceBase
        {
            var result = new BusinessResult();

            if (!EstListeChampValeurEntreeUnique(listeCorrespondanceDossier))
            {
                // The grouping is done again here to collect the duplicated keys for the message.
                var groupedValeursEntree = listeCorrespondanceDossier.GroupBy(n => n.ValeurEntree);
                var dupliqueValeursEntree = groupedValeursEntree.Where(g => g.Count() > 1).Select(g => g.Key);
                // Groups keep the order of first appearance, so entries A, B, A, C, B give the
                // parameter "A, B".
                var param = string.Join(", ", dupliqueValeursEntree.ToArray());
                result.AddError(COBusinessErrorKinds.UniciteCode, "Collaboratif.ImportParametrable.Correspondance.CodeUnique" ,param);
            }
            return result;
        }

        /// <summary>
        /// Truncates account rows in place and returns the same list (null when given null). Entry
        /// and output values are cut to the given maxima and both labels to 30 characters. Null or
        /// empty values are skipped, and the maxima must not be negative for Substring. Example:
        /// with longueurEntreeMax 6, '4010001' becomes '401000'.
        /// </summary>
        public List<CorrespondanceDossierCompte> TroncatureChampCpt(List<CorrespondanceDossierCompte> champCpt, int longueurEntreeMax, int longueurSortieMax)
        {
            if (!EnumerableHelper.IsNullOrEmpty(champCpt))
            {
                foreach (var compte in champCpt)
                {
                    // Cutting can make distinct entries equal: '4010001' and '4010002' both become
                    // '401000' at length 6.
                    if (!EnumerableHelper.IsNullOrEmpty(compte.ValeurEntree) && compte.ValeurEntree.Length > longueurEntreeMax)
                    {
                        compte.ValeurEntree = compte.ValeurEntree.Substring(0, longueurEntreeMax);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(compte.ValeurSortie) && compte.ValeurSortie.Length > longueurSortieMax)
                    {
                        compte.ValeurSortie = compte.ValeurSortie.Substring(0, longueurSortieMax);
                    }

                    // Labels use the class constants, not the parameters, so callers cannot widen
                    // them.
                    if (!EnumerableHelper.IsNullOrEmpty(compte.LibCptEntree) && compte.LibCptEntree.Length > LongueurLibelleCptEntree)
                    {
                        compte.LibCptEntree = compte.LibCptEntree.Substring(0, LongueurLibelleCptEntree);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(compte.LibCptSortie) && compte.LibCptSortie.Length > LongueurLibelleCptSortie)
                    {
                        compte.LibCptSortie = compte.LibCptSortie.Substring(0, LongueurLibelleCptSortie);
                    }
                }
            }
            return champCpt;
        }

        /// <summary>
        /// Same truncation for auxiliary account rows, plus CptCentralisateur cut to 12 characters.
        /// </summary>
        public List<CorrespondanceDossierCompteAuxiliaire> TroncatureChampCptAux(List<CorrespondanceDossierCompteAuxiliaire> champCptAux, int longueurEntreeMax, int longueurSortieMax)
        {
            if (!EnumerableHelper.IsNullOrEmpty(champCptAux))
            {
                foreach (var compte in champCptAux)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(compte.ValeurEntree) && compte.ValeurEntree.Length > longueurEntreeMax)
                    {
                        compte.ValeurEntree = compte.ValeurEntree.Substring(0, longueurEntreeMax);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(compte.ValeurSortie) && compte.ValeurSortie.Length > longueurSortieMax)
                    {
                        compte.ValeurSortie = compte.ValeurSortie.Substring(0, longueurSortieMax);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(compte.LibCptEntree) && compte.LibCptEntree.Length > LongueurLibelleCptEntree)
                    {
                        compte.LibCptEntree = compte.LibCptEntree.Substring(0, LongueurLibelleCptEntree);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(compte.LibCptSortie) && compte.LibCptSortie.Length > LongueurLibelleCptSortie)
                    {
                        compte.LibCptSortie = compte.LibCptSortie.Substring(0, LongueurLibelleCptSortie);
                    }

                    // The centralising account is cut here, which can make it differ from the
                    // value ExisteCompteCentralisateur was checked against.
                    if (!EnumerableHelper.IsNullOrEmpty(compte.CptCentralisateur) && compte.CptCentralisateur.Length > LongueurCptCentralisateur)
                    {
                        compte.CptCentralisateur = compte.CptCentralisateur.Substring(0, LongueurCptCentralisateur);
                    }
                }
            }
            return champCptAux;
        }

        /// <summary>
        /// Truncates journal rows in place. Entry and output values are cut to the given maxima and
        /// the counterpart account to 12 characters. Labels are not touched.
        /// </summary>
        public List<CorrespondanceDossierJournal> TroncatureChampJournaux(List<CorrespondanceDossierJournal> champJournaux, int longueurEntreeMax, int longueurSortieMax)
        {
            if (!EnumerableHelper.IsNullOrEmpty(champJournaux))
            {
                foreach (var journal in champJournaux)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(journal.ValeurEntree) && journal.ValeurEntree.Length > longueurEntreeMax)
                    {
                        journal.ValeurEntree = journal.ValeurEntree.Substring(0, longueurEntreeMax);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(journal.ValeurSortie) && journal.ValeurSortie.Length > longueurSortieMax)
                    {
                        journal.ValeurSortie = journal.ValeurSortie.Substring(0, longueurSortieMax);
                    }

                    // Null or empty counterpart accounts, such as those cleared by
                    // VerifieEtCorrigeSiExclu, are left as they are.
                    if (!EnumerableHelper.IsNullOrEmpty(journal.CptContrepartie) && journal.CptContrepartie.Length > LongueurCptContrepartie)
                    {
                        journal.CptContrepartie = journal.CptContrepartie.Substring(0, LongueurCptContrepartie);
                    }
                }
            }
            return champJournaux;
        }

        /// <summary>
        /// Generic truncation of entry and output values only, for any row type; type-specific
        /// fields are left unchanged. It returns the same list, or null when given null.
        /// </summary>
        public List<T> TroncatureChampCorrespondance<T>(List<T> champ, int longueurEntreeMax, int longueurSortieMax) where T : ICorrespondanceBase
        {
            if (!EnumerableHelper.IsNullOrEmpty(champ))
            {
                foreach (var element in champ)
                {
                    if (!EnumerableHelper.IsNullOrEmpty(element.ValeurEntree) && element.ValeurEntree.Length > longueurEntreeMax)
                    {
                        element.ValeurEntree = element.ValeurEntree.Substring(0, longueurEntreeMax);
                    }

                    if (!EnumerableHelper.IsNullOrEmpty(element.ValeurSortie) && element.ValeurSortie.Length > longueurSortieMax)
                    {
                        element.ValeurSortie = element.ValeurSortie.Substring(0, longueurSortieMax);
                    }
                }
            }
            return champ;
        }

        /// <summary>
        /// Copies the four ids of a save request into a new ParamCollaboratif, the object the merge
        /// methods use to stamp new rows. Any other members keep their default values.
        /// </summary>
        public static ParamCollaboratif Convertir<T>(EnregistrerCorrespondanceParam<T>  enregistrerCorrespondanceParam)
        {
           return new ParamCollaboratif
            {
                DomaineId = enregistrerCorrespondanceParam.DomaineId,
                DossierId = enregistrerCorrespondanceParam.DossierId,
                InterfaceDossierId = enregistrerCorrespondanceParam.InterfaceDossierId,
                ImportDossierId = enregistrerCorrespondanceParam.ImportDossierId,
            };    
        }
    }
}
