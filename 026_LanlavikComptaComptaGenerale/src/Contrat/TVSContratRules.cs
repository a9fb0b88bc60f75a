/*
 * Checks the destination folder for the company-vehicle tax export and builds that export's CSV
 * text from a list of contracts. FormaterCsv writes one line per contract from the contract's own
 * vehicle. It calls the private helpers to get the end-of-use date and the energy code, and to
 * find the replaced and replacing vehicles in the separate vehicle list. Both public methods throw
 * only when the BusinessResult is null. VerifierRepertoireDestination reports path problems as
 * error violations added to it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Règles de la taxe sur les Véhicules de Société
    /// </summary>
    public static class TVSContratRules
    {
        /// <summary>
        /// Vérifie que le chemin destination des contrats TVS est correct
        /// </summary>
        /// <param name="pathFile">Le chemin du fichier destination</param>
        /// <param name="br">Le résultat de l'action</param>
        public static void VerifierRepertoireDestination(string pathFile, BusinessResult br) {
            if (br == null) {
                throw new ArgumentNullException("br");
            }
            string repertoire = null;
            // GetFullPath signals a null, malformed, too long or unsupported path with exceptions
            // derived from SystemException. Such a path is reported with its value as given, and
            // the directory check is skipped.
            try {
                pathFile = Path.GetFullPath(pathFile);
                repertoire = Path.GetDirectoryName(pathFile);
            } catch (SystemException) {
                br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsRepertoireDestinationIncorrect, BusinessViolationLevel.Error, ImportErrorsCodes.RepertoireDestinationIncorrect, pathFile);
                return;
            }
            // For a root path such as C:\ GetDirectoryName returns null, and
            // Directory.Exists(null) is false, so a root path is reported as an incorrect
            // directory too.
            if (!Directory.Exists(repertoire)){
                br.Violations.Add(BusinessErrorKindsCompta.Common.ImportsRepertoireDestinationIncorrect, BusinessViolationLevel.Error, ImportErrorsCodes.RepertoireDestinationIncorrect, repertoire);
            }
        }

        /// <summary>
        /// Crée une chaine CSV à partir de la liste des contrats pour la taxe sur les véhicules de sociétés
        /// </summary>
        /// <param name="listeContrats">Listes des contrats</param>
        /// <param name="listeVehicules">Liste des véhicules particiliers</param>
        /// <param name="utilisateur">Nom de l'utilisateur qui a lancé l'export</param>
        /// <returns>Le fichier CSV</returns>
        public static StringBuilder FormaterCsv(List<global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat> listeContrats, List<VehiculeParticulierContrat> listeVehicules, string utilisateur, BusinessResult br) {
            if (br == null) {
                throw new ArgumentNullException("br");
            }
            StringBuilder csv = new StringBuilder();
            string delimiteur = ";";
            string delimiteurChaine = "¤";
            // Numbers below are written with the invariant culture so their format does not depend
            // on the user's settings. Dates always use this day/month/year pattern.
            string formatDate = "dd/MM/yyyy";

            // A null contract list gives an empty builder, not an error.
            if (listeContrats != null) {
                foreach (global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat contrat in listeContrats) {
                    StringBuilder ligne = new StringBuilder();
                    VehiculeParticulierContrat vehicule = contrat.VehiculeParticulier;
                    // A contract whose vehicle has no InfosTVTS still gets a line, but an empty
                    // one, because AppendLine below runs whatever this test gives.
                    if (vehicule.InfosTVTS != null) {
                        // Columns are positional. Text fields go through Tronquer with a
                        // per-column limit (12, 20, 30, 20, 20 here) and then through
                        // AddDelimiteur with '¤'.
                        ligne.Append(vehicule.InfosTVTS.ImmatriculationVehicule.Tronquer(12).AddDelimiteur(delimiteurChaine) + delimiteur);
                        ligne.Append(vehicule.InfosTVTS.Marque.Tronquer(20).AddDelimiteur(delimiteurChaine) + delimiteur);
                        ligne.Append(vehicule.InfosTVTS.DesignationCommerciale.Tronquer(30).AddDelimiteur(delimiteurChaine) + delimiteur);
                        ligne.Append(vehicule.InfosTVTS.Genre.Tronquer(20).AddDelimiteur(delimiteurChaine) + delimiteur);
                        ligne.Append(vehicule.InfosTVTS.TypeCarrosserie.Tronquer(20).AddDelimiteur(delimiteurChaine) + delimiteur);
                        // Each optional value is written inside its own test, but the separator is
                        // appended outside it, so a missing value leaves an empty field and every
                        // line keeps the same column count, e.g. "...;;" when the fiscal power is
                        // unknown.
                        if (vehicule.InfosTVTS.PuissanceFiscaleVehicule.HasValue) {
                            ligne.Append(vehicule.InfosTVTS.PuissanceFiscaleVehicule.Value.ToString(CultureInfo.InvariantCulture));
                        }
                        ligne.Append(delimiteur);
                        // The first-registration date comes from the accounting part of the
                        // vehicle, which may be null; the field is then empty.
                        if (vehicule.VehiculeParticulierComptable != null) {
                            if (vehicule.VehiculeParticulierComptable.DatePremiereMiseEnCirculation.HasValue) {
                                ligne.Append(vehicule.VehiculeParticulierComptable.DatePremiereMiseEnCirculation.Value.ToString(formatDate, CultureInfo.CurrentCulture));
                            }
                        }
                        ligne.Append(delimiteur);
                        if (vehicule.InfosTVTS.TauxEmissionCO2.HasValue) {
                            ligne.Append(vehicule.InfosTVTS.TauxEmissionCO2.ToString(CultureInfo.InvariantCulture));
                        }
                        ligne.Append(delimiteur);
                        if (vehicule.InfosTVTS.SourceEnergie.HasValue) {
                            ligne.Append(ObtenirSourceEnergie(vehicule.InfosTVTS.SourceEnergie.Value).AddDelimiteur(delimiteurChaine));
                        }
                        ligne.Append(delimiteur);
                        if (vehicule.InfosTVTS.ObjetReceptionIntraCommunautaire.HasValue) {
                            // Written as 1 or 0, and left empty when the value is unknown.
                            ligne.Append(vehicule.InfosTVTS.ObjetReceptionIntraCommunautaire.Value ? "1" : "0");
                        }
                        ligne.Append(delimiteur);
                        // This column is always "1".
                        ligne.Append("1" + delimiteur);
                        // Registration of the vehicle that this one replaces, looked up in
                        // listeVehicules. It stays empty when there is no link, no matching
                        // vehicle, or the match has no InfosTVTS.
                        VehiculeParticulierContrat vehiculeAcquisEnRemplacement = ObtenirVehiculeAcquisEnRemplacement(contrat, listeVehicules);
                        if (vehiculeAcquisEnRemplacement != null && vehiculeAcquisEnRemplacement.InfosTVTS != null) {
                            ligne.Append(vehiculeAcquisEnRemplacement.InfosTVTS.ImmatriculationVehicule.Tronquer(12).AddDelimiteur(delimiteurChaine));
                        }
                        ligne.Append(delimiteur);
                        VehiculeParticulierContrat vehiculeRemplacePar = ObtenirVehiculeRemplacePar(contrat, listeVehicules);
                        if (vehiculeRemplacePar != null && vehiculeRemplacePar.InfosTVTS != null) {
                            ligne.Append(vehiculeRemplacePar.InfosTVTS.ImmatriculationVehicule.Tronquer(12).AddDelimiteur(delimiteurChaine));
                        }
                        ligne.Append(delimiteur);
                        // The same registration date fills the next two columns.
                        DateTime? dateImmatriculation = vehicule.InfosTVTS.DateImmatriculation;
                        if (dateImmatriculation.HasValue) {
                            ligne.Append(dateImmatriculation.Value.ToString(formatDate, CultureInfo.CurrentCulture));
                        }
                        ligne.Append(delimiteur);
                        if (dateImmatriculation.HasValue) {
                            ligne.Append(dateImmatriculation.Value.ToString(formatDate, CultureInfo.CurrentCulture));
                        }
                        ligne.Append(delimiteur);
                        DateTime? dateFinUtilisation = ObtenirDateFinUtilisation(contrat);
                        if (dateFinUtilisation.HasValue) {
                            ligne.Append(dateFinUtilisation.Value.ToString(formatDate, CultureInfo.CurrentCulture));
                        }
                        ligne.Append(delimiteur);
                        // The user name closes the line, limited by Tronquer to 35, and the line
                        // ends with a trailing separator.
                        ligne.Append(utilisateur.Tronquer(35).AddDelimiteur(delimiteurChaine) + delimiteur);
                    }

                    csv.AppendLine(ligne.ToString());
                }
            }
            return csv;
        }

        /// <summary>
        /// Gives the end-of-use date as the DateRachat of LeveeOptionResiliation when that object
        /// and its date are present. Otherwise it takes the latest DateFinPeriode of the schedule,
        /// and if neither gives a value it returns null.
        /// </summary>
        private static DateTime? ObtenirDateFinUtilisation(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat c) {
            DateTime? dateFinReel = null;
            DateTime? dateLeveeOption = null;
            DateTime? dateRachat = null;

            if(c != null && c.CriteresCalculEcheancier != null && c.CriteresCalculEcheancier.LeveeOptionResiliation != null) {
                dateLeveeOption = c.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat;
                dateRachat = c.CriteresCalculEcheancier.LeveeOptionResiliation.DateRachat;
                if(dateLeveeOption.HasValue) {
                    dateFinReel = dateLeveeOption;
                }
                else {
                    dateFinReel = dateRachat;
                }
            }
            if(!dateFinReel.HasValue && c.Echeancier != null) {
                // Sorting descending and taking the first gives the latest period end. An empty
                // schedule gives the default value of FirstOrDefault.
                dateFinReel = c.Echeancier.OrderByDescending((e) => e.EcheanceComptable.DateFinPeriode).Select((e) => e.EcheanceComptable.DateFinPeriode).FirstOrDefault();
            }
            return dateFinReel;
        }

        /// <summary>
        /// Returns the first vehicle in listeVehicules whose ContratId matches, by IsEqual, the
        /// contract this vehicle was acquired to replace. It returns null when the id is absent or
        /// nothing matches.
        /// </summary>
        private static VehiculeParticulierContrat ObtenirVehiculeAcquisEnRemplacement(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat c, List<VehiculeParticulierContrat> listeVehicules) {
            if(c != null && c.VehiculeParticulier != null && c.VehiculeParticulier.InfosTVTS != null) {
                if(c.VehiculeParticulier.InfosTVTS.AcquisEnRemplacementDeContratId.HasValue) {
                    return listeVehicules.Where((v) => v.ContratId.IsEqual(c.VehiculeParticulier.InfosTVTS.AcquisEnRemplacementDeContratId)).FirstOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// The reverse link of the method above: finds the vehicle of the contract that replaces
        /// this one, or null.
        /// </summary>
        private static VehiculeParticulierContrat ObtenirVehiculeRemplacePar(global::Lanlavik.Compta.ComptaGenerale.Contrat.Contrat c, List<VehiculeParticulierContrat> listeVehicules) {
            if (c != null && c.VehiculeParticulier != null && c.VehiculeParticulier.InfosTVTS != null) {
                if (c.VehiculeParticulier.InfosTVTS.RemplaceParContratId.HasValue) {
                    return listeVehicules.Where((v) => v.ContratId.IsEqual(c.VehiculeParticulier.InfosTVTS.RemplaceParContratId)).FirstOrDefault();
                }
            }
            return null;
        }

        /// <summary>
        /// Maps each energy source to its two-letter export code. Any value not listed throws
        /// EnumException, which ends the whole FormaterCsv call.
        /// </summary>
        private static string ObtenirSourceEnergie(EnumSourceEnergieVehicule e) {
            switch (e) {
                case EnumSourceEnergieVehicule.BicarbucationEssenceGazNaturel:
                    return "EN";
                case EnumSourceEnergieVehicule.BicarburationEssenceGPL:
                    return "EG";
                case EnumSourceEnergieVehicule.Electricite:
                    return "EL";
                case EnumSourceEnergieVehicule.Essence:
                    return "ES";
                case EnumSourceEnergieVehicule.ExclusivementGPL:
                    return "GP";
                case EnumSourceEnergieVehicule.FlexFuel:
                    return "FE";
                case EnumSourceEnergieVehicule.GazNaturel:
                    return "GN";
                case EnumSourceEnergieVehicule.Gazole:
                    return "GO";
                case EnumSourceEnergieVehicule.GazoleElectricite:
                    return "GH";
                case EnumSourceEnergieVehicule.ElectriqueEssenceRech:
                    return "EE";
                case EnumSourceEnergieVehicule.ElectriqueEssenceNonRech:
                    return "EH";
                case EnumSourceEnergieVehicule.ElectriqueDieselRech:
                    return "GL";
                default:
                    throw new Exceptions.EnumException(e);
            }
        }
    }
}
