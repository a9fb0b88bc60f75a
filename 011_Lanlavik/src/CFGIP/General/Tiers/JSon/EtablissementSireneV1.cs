/*
 * Flat record for one establishment in ResultatRechercheFullText.Etablissement. Through
 * EtablissementBase and EntiteSireneBase it also carries identifiers, the street address and
 * geocoding. This class adds postal lines, geographic codes, activity and workforce data, and a
 * block of fields suffixed Entreprise or Entreprise_Esa. Most values, including flags and dates,
 * are strings, so binding parses and checks nothing. A handful are object, and Date_Mise_A_Jour is
 * DateTime.
 */
using System;

namespace Lanlavik.CFGIP.General.Tiers.JSon
{
    public class EtablissementSireneV1 : EtablissementBase
    {
        /// <summary>
        /// Two parallel series of seven address lines, _Normalisee and _Declaree. All fourteen are
        /// strings except L7_Declaree.
        /// </summary>
        public string L1_Normalisee { get; set; }

        public string L2_Normalisee { get; set; }

        public string L3_Normalisee { get; set; }

        public string L4_Normalisee { get; set; }

        public string L5_Normalisee { get; set; }

        public string L6_Normalisee { get; set; }

        public string L7_Normalisee { get; set; }

        public string L1_Declaree { get; set; }

        public string L2_Declaree { get; set; }

        public string L3_Declaree { get; set; }

        public string L4_Declaree { get; set; }

        public string L5_Declaree { get; set; }

        public string L6_Declaree { get; set; }

        /// <summary>
        /// Typed object while its thirteen sibling lines are strings, so any JSON value, null
        /// included, is accepted without conversion.
        /// </summary>
        public object L7_Declaree { get; set; }

        public string Cedex { get; set; }

        public string Region { get; set; }

        public string Libelle_Region { get; set; }

        public string Departement { get; set; }

        public string Arrondissement { get; set; }

        public string Canton { get; set; }

        public string Commune { get; set; }

        public string Departement_Unite_Urbaine { get; set; }

        public string Taille_Unite_Urbaine { get; set; }

        public string Numero_Unite_Urbaine { get; set; }

        public string Etablissement_Public_Cooperation_Intercommunale { get; set; }

        public string Tranche_Commune_Detaillee { get; set; }

        public string Zone_Emploi { get; set; }

        /// <summary>
        /// Flags such as Is_Siege, Is_Saisonnier and Is_Ess are strings, not bool, so their raw
        /// text is kept and any test must compare that text.
        /// </summary>
        public string Is_Siege { get; set; }

        public string Enseigne { get; set; }

        public string Indicateur_Champ_Publipostage { get; set; }

        public string Statut_Prospection { get; set; }

        public string Date_Introduction_Base_Diffusion { get; set; }

        public string Nature_Entrepreneur_Individuel { get; set; }

        public string Libelle_Nature_Entrepreneur_Individuel { get; set; }

        public string Libelle_Activite_Principale { get; set; }

        public string Date_Validite_Activite_Principale { get; set; }

        /// <summary>
        /// Workforce band codes and their labels arrive as separate strings, and nothing here ties
        /// a Libelle_ value to its code.
        /// </summary>
        public string Tranche_Effectif_Salarie { get; set; }

        public string Libelle_Tranche_Effectif_Salarie { get; set; }

        public string Tranche_Effectif_Salarie_Centaine_Pret { get; set; }

        public string Date_Validite_Effectif_Salarie { get; set; }

        public string Origine_Creation { get; set; }

        public string Date_Debut_Activite { get; set; }

        public string Nature_Activite { get; set; }

        public string Lieu_Activite { get; set; }

        /// <summary>
        /// Type_Magasin, Participation_Particuliere_Production, Numero_Rna and Email are object, so
        /// they accept any JSON value, not only strings.
        /// </summary>
        public object Type_Magasin { get; set; }

        public string Is_Saisonnier { get; set; }

        public string Modalite_Activite_Pprincipale { get; set; }

        public string Caractere_Productif { get; set; }

        public object Participation_Particuliere_Production { get; set; }

        public string CaractereAuxiliaire { get; set; }

        public string Nom_Raison_Sociale { get; set; }

        public string Sigle { get; set; }

        public string Nom { get; set; }

        public string Prenom { get; set; }

        public string Civilite { get; set; }

        public object Numero_Rna { get; set; }

        public string Nic_Siege { get; set; }

        public string Region_Siege { get; set; }

        public string Departement_Commune_Siege { get; set; }

        public object Email { get; set; }

        /// <summary>
        /// The fields from here to Caractere_Productif_Entreprise repeat, under an _Entreprise
        /// suffix, kinds of data that appear earlier without it: legal nature, activity, workforce
        /// band and validity dates.
        /// </summary>
        public string Nature_Juridique_Entreprise { get; set; }

        public string Libelle_Nature_Juridique_Entreprise { get; set; }

        public string Activite_Principale_Entreprise { get; set; }

        public string Libelle_Activite_Principale_Entreprise { get; set; }

        public string Date_Validite_Activite_Principale_Entreprise { get; set; }

        public object Activite_Principale_Registre_Metier { get; set; }

        public string Is_Ess { get; set; }

        public string Date_Ess { get; set; }

        public string Tranche_Effectif_Salarie_Entreprise { get; set; }

        public string Libelle_Tranche_Effectif_Salarie_Entreprise { get; set; }

        public string Tranche_Effectif_Salarie_Entreprise_Centaine_Pret { get; set; }

        public string Date_Validite_Effectif_Salarie_Entreprise { get; set; }


        public string Categorie_Entreprise { get; set; }

        public string Date_Creation_Entreprise { get; set; }

        public string Date_Introduction_Base_Diffusion_Entreprise { get; set; }

        public string Indice_Monoactivite_Entreprise { get; set; }

        public string Modalite_Activite_Principale_Entreprise { get; set; }

        public string Caractere_Productif_Entreprise { get; set; }

        public string Date_Validite_Rubrique_Niveau_Entreprise_Esa { get; set; }

        public string Tranche_Chiffre_Affaire_Entreprise_Esa { get; set; }

        public string Activite_Principale_Entreprise_Esa { get; set; }

        /// <summary>
        /// Four secondary activity slots: the first is a string and the second to fourth are
        /// object.
        /// </summary>
        public string Premiere_Activite_Secondaire_Entreprise_Esa { get; set; }

        public object Deuxieme_Activite_Secondaire_Entreprise_Esa { get; set; }

        public object Troisieme_Activite_Secondaire_Entreprise_Esa { get; set; }

        public object Quatrieme_Activite_Secondaire_Entreprise_Esa { get; set; }

        /// <summary>
        /// The update nature and its three indicators are all object, so their values are kept as
        /// they arrive.
        /// </summary>
        public object Nature_Mise_A_Jour { get; set; }

        public object Indicateur_Mise_A_Jour_1 { get; set; }

        public object Indicateur_Mise_A_Jour_2 { get; set; }

        public object Indicateur_Mise_A_Jour_3 { get; set; }

        /// <summary>
        /// Together with the inherited Date_Debut, Created_at and Updated_at, this is one of only
        /// four DateTime members; every other date the class declares is a string.
        /// </summary>
        public DateTime Date_Mise_A_Jour { get; set; }
    }
}
