namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Structure de l'objet client rechercheClient
    /// </summary>
    [DataContract]
    public class ClientV3
    {
        /// <summary>
        /// Id du client
        /// </summary>        
        [DataMember]
        public Guid Id
        {
            // This flat search record repeats data that ClientV2 splits into sub-objects. All
            // names are property names on the wire.
            get;
            set;
        }


        /// <summary>
        /// Code client
        /// </summary>
        [DataMember]
        public string Code
        {
            get;
            set;

        }

        /// <summary>
        /// Nom complet du client
        /// </summary>
        [DataMember]
        public String NomComplet
        {
            get;
            set;
        }

        /// <summary>
        /// Code de la qualification mise auprès de l'organisme public ou de l'Etat
        /// </summary>
        [DataMember]
        public String QualificationCode
        {
            // Code and label come in pairs (Code/Libelle). Each side is sent on its own, so a code
            // can arrive without its label.
            get;
            set;
        }

        /// <summary>
        /// Libelle de la qualification
        /// </summary>
        [DataMember]
        public String QualificationLibelle
        {
            get;
            set;
        }


        /// <summary>
        /// Dénomination sociale pour les personnes morales
        /// </summary>
        [DataMember]
        public String Denomination
        {
            get;
            set;
        }

        /// <summary>
        /// Prenom pour les personnes morales identifiées par "mr ou mme"
        /// </summary>
        [DataMember]
        public String Prenom
        {
            get;
            set;
        }

        /// <summary>
        /// Nom commercial
        /// </summary>
        [DataMember]
        public String NomCommercial
        {
            get;
            set;
        }

        /// <summary>
        /// Code de la structure juridique : structure légale sous laquelle un client se positionne vis-à-vis du droit français
        /// </summary>
        [DataMember]
        public String FormeJuridiqueCode
        {
            get;
            set;
        }

        /// <summary>
        /// Libelle de la structure juridique
        /// </summary>
        [DataMember]
        public String FormeJuridiqueLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Adresse de raison sociale
        /// </summary>
        [DataMember]
        public String AdresseRaisonSociale
        {
            get;
            set;
        }

        /// <summary>
        /// Code postal de raison sociale
        /// </summary>
        [DataMember]
        public String CodePostalAdresseRaisonSociale
        {
            get;
            set;
        }

        /// <summary>
        /// Ville de raison sociale
        /// </summary>
        [DataMember]
        public String VilleAdresseRaisonSociale
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro SIRET
        /// </summary>
        [DataMember]
        public string NumeroSiret
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro de TVA intracommunautaire
        /// </summary>
        [DataMember]
        public String NumeroTVA
        {
            get;
            set;
        }

        /// <summary>
        /// Libelle du code APE correspondant le plus possible à votre situation ou code parmi l'un de la liste II indépendamment de votre statut juridique
        /// </summary>
        [DataMember]
        public String APECode
        {
            get;
            set;
        }

        /// <summary>
        /// APE libellé
        /// </summary>
        [DataMember]
        public String APELibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code CPF (nouveau code : à partir du 1er janvier 2008). Le code CPF a pour but de préparer l'intégration de l'Insee et des Urssaf au projet Copernic-CCTP de la DSS ( Direction de la Sécurité Sociale) de classification des activités
        /// </summary>
        [DataMember]
        public String CPFCode
        {
            get;
            set;
        }

        /// <summary>
        /// CPF libellé
        /// </summary>
        [DataMember]
        public String CPFLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code Nomenclature d'activités françaises de l'Union Européenne (nacres indices A38 ou B122)
        /// </summary>
        [DataMember]
        public String NAFUCode
        {
            get;
            set;
        }

        /// <summary>
        /// NAFU libellé
        /// </summary>
        [DataMember]
        public String NAFULibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code activité professionnelle de l'entreprise
        /// </summary>
        [DataMember]
        public String ActiviteCode
        {
            get;
            set;
        }

        /// <summary>
        /// Activité professionnelle du client
        /// </summary>
        [DataMember]
        public String ActiviteLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code du service auquel est rattaché le client
        /// </summary>
        [DataMember]
        public String ServiceCode
        {
            get;
            set;
        }

        /// <summary>
        /// Régime fiscal du client
        /// </summary>
        [DataMember]
        public Int16? RegimeFiscal
        {
            // Int16? here, while RegimeFiscalCode below is a string. Both exist on the wire and
            // must not be merged.
            get;
            set;
        }

        /// <summary>
        /// Code Collaborateur responsable
        /// </summary>
        [DataMember]
        public String CollaborateurResponsable
        {
            // Holds a staff member's code, not an Id, unlike ClientV1.IdCollaborateurResponsable.
            get;
            set;
        }

        #region <Collaborateurs de missions>

        /// <summary>
        /// Code collaborateur de mission #1
        /// </summary>
        [DataMember]
        public String CollaborateurMission1
        {
            // The fourteen mission slots are separate fixed members. Adding or removing one
            // changes the contract, and an empty slot arrives as null.
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #2
        /// </summary>
        [DataMember]
        public String CollaborateurMission2
        {
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #3
        /// </summary>
        [DataMember]
        public String CollaborateurMission3
        {
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #4
        /// </summary>
        [DataMember]
        public String CollaborateurMission4
        {
            get;
            set;
        }

        /// <summary>
        /// Code collaborateur de mission #5
        /// </summary>
        [DataMember]
        public String CollaborateurMission5
        {
            get;
            set;
        }

        /// <summary>
        /// Code collaborateur de mission #6
        /// </summary>
        [DataMember]
        public String CollaborateurMission6
        {
            get;
            set;
        }

        /// <summary>
        /// Code collaborateur de mission #7
        /// </summary>
        [DataMember]
        public String CollaborateurMission7
        {
            get;
            set;
        }

        /// <summary>
        /// Code collaborateur de mission #8
        /// </summary>
        [DataMember]
        public String CollaborateurMission8
        {
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #9
        /// </summary>
        [DataMember]

        public String CollaborateurMission9
        {
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #10
        /// </summary>
        [DataMember]
        public String CollaborateurMission10
        {
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #11
        /// </summary>
        [DataMember]
        public String CollaborateurMission11
        {
            get;
            set;
        }


        /// <summary>
        /// Code collaborateur de mission #12
        /// </summary>
        [DataMember]
        public String CollaborateurMission12
        {
            get;
            set;
        }

        /// <summary>
        /// Code collaborateur de mission #13
        /// </summary>
        [DataMember]
        public String CollaborateurMission13
        {
            get;
            set;
        }

        /// <summary>
        /// Code collaborateur de mission #14
        /// </summary>
        [DataMember]
        public String CollaborateurMission14
        {
            get;
            set;
        }


        #endregion </Collaborateurs de missions>

        /// <summary>
        /// Code du site client
        /// </summary>
        [DataMember]
        public String SiteCode
        {
            get;
            set;
        }

        /// <summary>
        /// Site libellé
        /// </summary>
        [DataMember]
        public String SiteLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code du groupe
        /// </summary>
        [DataMember]
        public String GroupeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Groupe libellé
        /// </summary>
        [DataMember]
        public String GroupeLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code du secteur
        /// </summary>
        [DataMember]
        public String SecteurCode
        {
            get;
            set;
        }

        /// <summary>
        /// Secteur libellé
        /// </summary>
        [DataMember]
        public String SecteurLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Rattachement du client à une société du groupe en administration de base (base commune à l'ensemble des sociétés du groupe)
        /// </summary>
        [DataMember]
        public Guid? AffectationSociete
        {
            // Nullable Guid, so "not assigned" is null here rather than Guid.Empty.
            get;
            set;
        }

        /// <summary>
        /// Code de la catégorie du service associé au client
        /// </summary>
        [DataMember]
        public String CategorieServiceCode
        {
            get;
            set;
        }

        /// <summary>
        /// Catégorie du service associé au client
        /// </summary>
        [DataMember]
        public String CategorieServiceLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code de la typologie utilisée dans le code journal (valeurs : 3 N, C 5, 2 N, C 7, A N, C 9)
        /// </summary>
        [DataMember]
        public Int16? TypeComptabiliteCode
        {
            // Int16? code paired with a string label.
            get;
            set;
        }

        /// <summary>
        /// Typologie utilisée dans le code journal (valeurs : 3 N, C 5, 2 N, C 7, A N, C 9)
        /// </summary>
        [DataMember]
        public String TypeComptabiliteLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code typologie client (valeurs : C2C, C2L, INF)
        /// Non alimentée, code spécifique Lanlavik
        /// </summary>
        [DataMember]
        public Int16? TypeComptaClientCode
        {
            // Documented as not populated, so callers should expect null.
            get;
            set;
        }

        /// <summary>
        /// Typologie client (valeurs : C2C, C2L, INF)
        /// Non alimentée, code spécifique Lanlavik
        /// </summary>
        [DataMember]
        public String TypeComptaClientLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code Type de dossier
        /// <para>Valeurs : </para>
        /// <para>0 -> Dossiers client</para>
        /// <para>1 -> Dossiers transférés</para>
        /// <para>22 -> Dossiers Généraux</para>
        /// </summary>
        [DataMember]
        public Int16? TypeDossierCode
        {
            // Only 0, 1 and 22 are documented. The Int16? type accepts other values and null.
            get;
            set;
        }

        /// <summary>
        /// Type de dossier
        /// <para>Valeurs : </para>
        /// <para>DOSSIERS CLIENTS</para>
        /// <para>DOSSIERS TRANSFERES</para>
        /// <para>DOSSIERS GENERAUX</para>
        /// </summary>
        [DataMember]
        public String TypeDossierLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé dossier comptable
        /// </summary>
        [DataMember]
        public String LibelleDossierComptable
        {
            get;
            set;
        }

        /// <summary>
        /// Code Catégorie utilisée sur la déclaration de revenu 
        /// </summary>
        [DataMember]
        public String CategorieRevenuCode
        {
            get;
            set;
        }

        /// <summary>
        ///  Catégorie utilisée sur la déclaration de revenu 
        /// </summary>
        [DataMember]
        public String CategorieRevenuLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code Information sur l'activation d'un Régime TVA (à partir d'un RNS) TS : Régime Simplifié pour les bénéfices agricoles ou Section paysanne (Régime TVA BELLATRO=Simplifié)
        /// </summary>
        [DataMember]
        public String RegimeCode
        {
            get;
            set;
        }

        /// <summary>
        /// Information sur l'activation d'un Régime TVA (à partir d'un RNS) TS : Régime Simplifié pour les bénéfices agricoles ou Section paysanne (Régime TVA BELLATRO=Simplifié)
        /// </summary>
        [DataMember]
        public String RegimeLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Code Information sur l'activation du Régime Fiscal correspondant à l'activation d'aucun régime dans le champ "Impot Sur les Societés"
        /// </summary>
        [DataMember]
        public String RegimeFiscalCode
        {
            get;
            set;
        }

        /// <summary>
        /// Information sur l'activation du Régime Fiscal correspondant à l'activation d'aucun régime dans le champ "Impot Sur les Societés"
        /// </summary>
        [DataMember]
        public String RegimeFiscalLibelle
        {
            get;
            set;
        }

        /// <summary>
        /// Numéro du logiciel                 
        /// </summary>
        [DataMember]
        public Int32? NumeroVersionTortalia
        {
            get;
            set;
        }

        /// <summary>
        /// Option choisie par une S.C.I.: 1 ou 2
        /// </summary>
        [DataMember]
        public Int32? FormeSocietaire
        {
            // Only 1 or 2 are documented. Null means not set.
            get;
            set;
        }

        /// <summary>
        /// Code de l'assujettissement: 
        /// <para>1 -> Base</para>
        /// <para>2 -> Semestriel</para>
        /// <para>3 -> Trimestriel</para>
        /// <para>4 -> Mensuel</para>
        /// <para>5 -> Saisonnier</para>
        /// </summary>
        [DataMember]
        public String AssujetissementType
        {
            // The codes are numeric but travel as strings, so "1" and "01" are different values on
            // the wire.
            get;
            set;
        }

        /// <summary>
        /// Date d'assujettissement à la TVA
        /// </summary>
        [DataMember]
        public DateTime? AssujetissementDate
        {
            get;
            set;
        }

        /// <summary>
        /// Code de l'exigibilité 
        /// <para>1 -> Débits</para>
        /// <para>2 -> Encaissements</para>
        /// </summary>
        [DataMember]
        public String ExigibiliteTVAType
        {
            // String code; only "1" and "2" are documented.
            get;
            set;
        }

        /// <summary>
        /// Date de l'exigibilité
        /// </summary>
        [DataMember]
        public DateTime? ExigibiliteTVADate
        {
            get;
            set;
        }

        /// <summary>
        /// Code de l'assujettissement: 
        /// <para>1 -> Réel</para>
        /// <para>2 -> NM : normal</para>
        /// <para>3 -> NS : Normal simplifié</para>
        /// <para>4 -> BIC : Bénéfices industriels et commerciaux</para>
        /// <para>5 -> MICRO : Régime des micro</para>
        /// </summary>
        [DataMember]
        public String RegimeTVAType
        {
            // String code; "1" to "5" are documented.
            get;
            set;
        }

        /// <summary>
        /// Date du change de Régime TVA
        /// </summary>
        [DataMember]
        public DateTime? RegimeTVADate
        {
            get;
            set;
        }

        /// <summary>
        /// Code de la Périodicité: 
        /// <para>1 -> Mensuel</para>
        /// <para>2 -> Trimestriel &lt; 760 000 €</para>
        /// <para>3 -> Trimestriel &lt; 15 000 €</para>
        /// <para>4 -> Trimestriel TVA CA - de 238 000€</para>
        /// <para>5 -> Trimestriel</para>
        /// <para>6 -> Mensuel</para>
        /// <para>7 -> Mensuel TVA CA- de 760 000€</para>
        /// <para>8 -> Trimestriel</para>
        /// <para>9 -> Trimestriel</para>
        /// <para>10 -> Semestriel</para>
        /// <para>11 -> Mensuel TVA CA+ de 30 000 €</para>
        /// <para>12 -> Trimestriel TVA CA- de 760 000€</para>
        /// </summary>
        [DataMember]
        public String PeriodiciteTVAType
        {
            // Twelve codes are documented, and some share a label (1 and 6 are both Mensuel, 5, 8
            // and 9 are all Trimestriel). Compare by code, never by label.
            get;
            set;
        }

        /// <summary>
        /// Date du changement de Période
        /// </summary>
        [DataMember]
        public DateTime? PeriodiciteTVADate
        {
            get;
            set;
        }

        /// <summary>
        /// Jour limité de dépôt de le déclaration de TVA
        /// </summary>
        [DataMember]
        public String JourLimiteDepot
        {
            // A string, so the day is sent as text and is not checked as a number here.
            get;
            set;
        }
    }
}
