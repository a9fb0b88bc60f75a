/*
 * Gathers the reference data needed to build and check accounting entries from imported lines.
 * This includes VAT codes, fiscal years, periods, journals, payment modes, currencies, the account
 * size, flags, a revision date, and two string-keyed dictionaries of accounts to check and their
 * check states. The constructor prepares every collection except ListeEtatControle.
 */
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.External.Periodes;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class ParamConstituerEtControlerEcriture
    {
        [DataMember]
        public List<TVAIpaV1> ListeTvaEtTvaEtalon { get; set; }
        [DataMember]
        public Boolean EstDebutExercice { get; set; }
        [DataMember]
        public String Intervalle { get; set; }
        /// <summary>
        /// No default is set here, so this is 0 until assigned.
        /// </summary>
        [DataMember]
        public Int32 TailleCompte { get; set; }
        [DataMember]
        public List<Exercice> ListeExercice { get; set; }
        [DataMember]
        public List<JournalIpaV1> ListeJournaux { get; set; }
        [DataMember]
        public List<ModeReglementCO> ListeModeReglement { get; set; }
        [DataMember]
        public List<DeviseEntreprise> ListeDevise { get; set; }
        [DataMember]
        public List<String> ListeMonnaie { get; set; }
        [DataMember]
        public List<PeriodeV1> ListePeriode { get; set; }
        [DataMember]
        public String Intervalle14 { get; set; }
        [DataMember]
        public DateTime? DateRevisionCollaboratif { get; set; }
        [DataMember]
        public Boolean EstUtilisateurExterne { get; set; }
        /// <summary>
        /// Created with the default string comparer, so keys are matched ordinally and
        /// case-sensitively: "a" and "A" are two separate entries.
        /// </summary>
        [DataMember]
        public Dictionary<String, CompteAControlerV1> ListeCompteAControler { get; set; }
        /// <summary>
        /// The constructor does not create this dictionary, so it is null on a new instance.
        /// </summary>
        [DataMember]
        public Dictionary<String, EtatControleCompteV1> ListeEtatControle { get; set; }

        public ParamConstituerEtControlerEcriture()
        {
            ListeTvaEtTvaEtalon = new List<TVAIpaV1>();
            ListeExercice = new List<Exercice>();
            ListeJournaux = new List<JournalIpaV1>();
            ListeModeReglement = new List<ModeReglementCO>();
            ListeDevise = new List<DeviseEntreprise>();
            ListeMonnaie = new List<String>();
            ListePeriode = new List<PeriodeV1>();
            ListeCompteAControler = new Dictionary<String, CompteAControlerV1>();
        }
    }
}
