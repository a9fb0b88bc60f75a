using System;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Décrit la structure d'un compte pour une exportation en COFTW
    /// </summary>
    public class EchangeCOFTWCompte : EchangeCOFTWBase
    {

        /// <summary>
        /// Permet d'avoir accès aux constantes relatives à la table des comptes
        /// </summary>
        private readonly EchangeCompte echangeCompte = new EchangeCompte();

        /// <summary>
        /// Permet d'avoir accès aux constantes relatives à la table des comptes sur exercice
        /// </summary>
        private readonly EchangeCptExo echangeCptExo = new EchangeCptExo();

        /// <summary>
        /// Permet d'avoir accès aux constantes relatives à la table des comptes paramétrage de saisie
        /// </summary>
        private readonly EchangeCptParamSaisie echangeCptParamSaisie = new EchangeCptParamSaisie();

        /// <summary>
        /// Permet d'avoir accès aux constantes relatives à la table des comptes commentaires
        /// </summary>
        private readonly EchangeCptCommentaire echangeCptCommentaire = new EchangeCptCommentaire();

        /// <summary>
        /// Permet d'avoir accès aux constantes relatives à la table des comptes périodicité visa
        /// </summary>
        private readonly EchangeCptPerioVisa echangeCptPerioVisa = new EchangeCptPerioVisa();

        /// <summary>
        /// Unité qt1
        /// </summary>
        private const string _uniteQt1 = "UniteQt1";
        /// <summary>
        /// Libellé de la qt1
        /// </summary>
        private const string _libelleQt1 = "LibelleQt1";
        /// <summary>
        /// Unité qt2
        /// </summary>
        private const string _uniteQt2 = "UniteQt2";
        /// <summary>
        /// Libelle de la qt2
        /// </summary>
        private const string _libelleQt2 = "LibelleQt2";

        /// <summary>
        /// Saisie du numéro de compte
        /// </summary>
        private const string _estSaisieNumero = "EstSaisieNumero";

        /// <summary>
        /// Type de compte (banque/caisse/taf)
        /// </summary>
        private const string _typeCompte = "TypeCompte";
        /// <summary>
        /// Code du tiers affecté au compte
        /// </summary>
        private const string _codeTiers = "CodeTiers";
        /// <summary>
        /// Sens de saisie
        /// </summary>
        private const string _sensSaisieCpt = "SensSaisieCpt";
        /// <summary>
        /// Nombre d'activités nécessaires
        /// </summary>
        private const string _nbActiCpt = "NbActiCpt";
        /// <summary>
        /// Code de la devise
        /// </summary>
        private const string _codeDevise = "CodeDevise";
        /// <summary>
        /// Saisie de la qt1
        /// </summary>
        private const string _estSaisieQt1 = "EstSaisieQt1";
        /// <summary>
        /// Saisie de la qt2
        /// </summary>
        private const string _estSaisieQt2 = "EstSaisieQt2";
        /// <summary>
        /// Analytique obligatoire
        /// </summary>
        private const string _estAnaObligatoire = "EstAnaObligatoire";
        /// <summary>
        /// Analytique possible
        /// </summary>
        private const string _estAnaPossible = "EstAnaPossible";
        /// <summary>
        /// Autorisation de saisie de la devise
        /// </summary>
        private const string _possedeDevise = "PossedeDevise";
        /// <summary>
        /// Autorisation de saisie du commentaire
        /// </summary>
        private const string _possedeCommentaire = "PossedeCommentaire";
        /// <summary>
        /// Autorisation de saisie de la révision
        /// </summary>
        private const string _possedeRevision = "PossedeRevision";
        /// <summary>
        /// Gestion de la périodicité du visa saisissable
        /// </summary>
        private const string _possedeVisa = "PossedeVisa";
        /// <summary>
        /// Rempli les caractères restants jusqu'à atteindre la longueur max
        /// </summary>
        private const string _filler = "Filler";
        /// <summary>
        /// Indicateur d'échéance en fin de mois
        /// </summary>
        private const string _indicateurEcheanceFinMois = "IndicateurEcheanceFinMois";
        /// <summary>
        /// Libellé de la saisie du numéro
        /// </summary>
        private const string _libelleNumero = "LibelleNumero";
        /// <summary>
        /// Libellé de la date1
        /// </summary>
        private const string _libelleDate1 = "LibelleDate1";
        /// <summary>
        /// Libellé de la date2
        /// </summary>
        private const string _libelleDate2 = "LibelleDate2";
        /// <summary>
        /// Catégorie du compte (général/centralisation/TVA/analytique)
        /// </summary>
        private const string _categCpt = "CategCpt";
        /// <summary>
        /// Type de tiers
        /// </summary>
        private const string _typeTiers = "TypeTiers";
        /// <summary>
        /// Mode de règlement
        /// </summary>
        private const string _modeReglement = "ModeReglement";
        /// <summary>
        /// Type de délai à utiliser après date de la facture
        /// </summary>
        private const string _uniteDelaiApresDtFacture = "UniteDelaiApresDtFacture";
        /// <summary>
        /// Type de délai à utiliser pour la date d'échéance
        /// </summary>
        private const string _typeDelaiRglt = "TypeDelaiRglt";
        /// <summary>
        /// Type de délai à utiliser après la fin de la décade
        /// </summary>
        private const string _uniteDelaiApresFinDecade = "UniteDelaiApresFinDecade";
        /// <summary>
        /// Utilisation du commentaire du lignage
        /// </summary>
        private const string _possedeCommentaireVisa = "PossedeCommentaireVisa";
        /// <summary>
        /// Commentaire du visa
        /// </summary>
        private const string _commentaireVisa = "CommentaireVisa";

        /// <summary>
        /// Indique si flag DAS2 pris
        /// </summary>
        private const string _estPrisEnDAS2 = "EstFlagDAS2";

        #region Propriétés virtuelles pour entite Compte

        /// <summary>
        /// Nom de la table source
        /// </summary>
        public virtual string NomTable
        {
            // This is the source table name that the field columns refer to. Overrides for another
            // entity change it together with NomTablePosition.
            get { return "Compte"; }
        }

        /// <summary>
        /// Nom de la table des positions
        /// </summary>
        public virtual string NomTablePosition
        {
            get { return "ComptePosition"; }
        }

        /// <summary>
        /// Compte
        /// </summary>
        public virtual DescriptionChampCOFTW Compte
        {
            // Each read builds a new description object. Changes made to the returned instance are
            // lost on the next read. To change a field for good, override the property.
            get
            {
                // The first positioned field starts at index 6, not 0. Positions 0 to 5 are left
                // outside this class's fields. This field covers 6 to 15, since 6 + 10 = 16, which
                // is exactly where Libelle starts. Changing any start or length means shifting
                // every later field so that each start still equals the previous start plus its
                // length.
                return (new DescriptionChampCOFTW
                    {
                        InfosChamp = this.echangeCompte.Compte,
                        IndiceDeDepart = 6,
                        Longueur = 10,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        public virtual DescriptionChampCOFTW Libelle
        {
            get
            {
                // The 30-character label covers 16 to 45, so CodeAlpha starts at 46.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptExo.Libelle,
                        IndiceDeDepart = 16,
                        Longueur = 30,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Code alpha
        /// </summary>
        public virtual DescriptionChampCOFTW CodeAlpha
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCompte.CodeAlpha,
                        IndiceDeDepart = 46,
                        Longueur = 10,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Unité qt1
        /// </summary>
        public virtual DescriptionChampCOFTW UniteQt1
        {
            get
            {
                // This column is built on the spot under a name from the constants above, not
                // taken from a shared table description. It belongs to no DataTable when returned.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_uniteQt1, typeof(string)),
                        IndiceDeDepart = 56,
                        Longueur = 3,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Libellé de la qt1
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleQt1
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_libelleQt1, typeof(string)),
                        IndiceDeDepart = 59,
                        Longueur = 10,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Unité qt2
        /// </summary>
        public virtual DescriptionChampCOFTW UniteQt2
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_uniteQt2, typeof(string)),
                        IndiceDeDepart = 69,
                        Longueur = 3,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Libellé de la qt2
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleQt2
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_libelleQt2, typeof(string)),
                        IndiceDeDepart = 72,
                        Longueur = 10,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Saisie du numéro de compte
        /// </summary>
        public virtual DescriptionChampCOFTW EstSaisieNumero
        {
            get
            {
                // Boolean flags are one character wide. Required flags with default false get a
                // value even when the source leaves them empty, so the position is never blank.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_estSaisieNumero, typeof(bool)),
                        IndiceDeDepart = 82,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Dernier code lettrage utilisé
        /// </summary>
        public virtual DescriptionChampCOFTW DernierCodeLettr
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptExo.DernierCodeLettr,
                        IndiceDeDepart = 83,
                        Longueur = 3,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Type de compte (banque/caisse/taf)
        /// </summary>
        public virtual DescriptionChampCOFTW TypeCompte
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_typeCompte, typeof(string)),
                        IndiceDeDepart = 86,
                        Longueur = 2,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Code du tiers affecté au compte
        /// </summary>
        public virtual DescriptionChampCOFTW CodeTiers
        {
            get
            {
                // AlignementGauche is left unset here, so it stays null, unlike the fields that
                // say true or false. Compte also leaves it null. Whatever reads the description
                // has to handle the null case.
                return (new DescriptionChampCOFTW
                    {
                        InfosChamp = new DataColumn(_codeTiers, typeof(string)),
                        IndiceDeDepart = 88,
                        Longueur = 7,
                        SupprimerEspace = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Compte associé débit
        /// </summary>
        public virtual DescriptionChampCOFTW CptAssocieDebit
        {
            get
            {
                // The debit and credit associated accounts, the centralising account, the
                // reference account and the linked account are all 10 wide like Compte. Each is
                // marked as a functional identifier, since it holds another account's number.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptParamSaisie.CptAssocieDebit,
                        IndiceDeDepart = 95,
                        Longueur = 10,
                        SupprimerEspace = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Compte associé crédit
        /// </summary>
        public virtual DescriptionChampCOFTW CptAssocieCredit
        {
            get
            {
                return
                    (new DescriptionChampCOFTW
                        {
                            AlignementGauche = false,
                            InfosChamp = this.echangeCptParamSaisie.CptAssocieCredit,
                            IndiceDeDepart = 105,
                            Longueur = 10,
                            SupprimerEspace = true,
                            EstIdentifiantFonctionnel = true
                        }
                        );
            }
        }

        /// <summary>
        /// Est un compte de centralisation ou de gestion commerciale
        /// </summary>
        public virtual DescriptionChampCOFTW EstCentralisationGL
        {
            get
            {
                return
                    (new DescriptionChampCOFTW
                        {
                            AlignementGauche = true,
                            InfosChamp = this.echangeCompte.EstCentralisationGL,
                            IndiceDeDepart = 115,
                            Longueur = 1,
                            SupprimerEspace = true,
                            ValeurObligatoire = true,
                            ValeurParDefaut = false
                        }
                        );
            }
        }

        /// <summary>
        /// Sens de saisie
        /// </summary>
        public virtual DescriptionChampCOFTW SensSaisieCpt
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_sensSaisieCpt, typeof(string)),
                        IndiceDeDepart = 116,
                        Longueur = 2,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Code tvd par défaut
        /// </summary>
        public virtual DescriptionChampCOFTW TVADefautCode
        {
            get
            {
                // This two-character VAT code is marked as a functional identifier, so it is
                // handled like the account references rather than like plain text.
                return
                    (new DescriptionChampCOFTW
                        {
                            AlignementGauche = true,
                            InfosChamp = this.echangeCptParamSaisie.TVADefautCode,
                            IndiceDeDepart = 118,
                            Longueur = 2,
                            SupprimerEspace = true,
                            EstIdentifiantFonctionnel = true
                        }
                        );
            }
        }

        /// <summary>
        /// Colonne tva accessible
        /// </summary>
        public virtual DescriptionChampCOFTW EstAccesColonneTva
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptParamSaisie.EstAccesColonneTva,
                        IndiceDeDepart = 120,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Compte centralisateur numéro
        /// </summary>
        public virtual DescriptionChampCOFTW CptCentralisateurNumero
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCompte.CptCentralisateurNumero,
                        IndiceDeDepart = 121,
                        Longueur = 10,
                        SupprimerEspace = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Compte de référence de traitement
        /// </summary>
        public virtual DescriptionChampCOFTW CptRefTraitement
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCompte.CptRefTraitement,
                        IndiceDeDepart = 131,
                        Longueur = 10,
                        SupprimerEspace = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Compte lie numero
        /// </summary>
        public virtual DescriptionChampCOFTW CptLieNumero
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCompte.CptLieNumero,
                        IndiceDeDepart = 141,
                        Longueur = 10,
                        SupprimerEspace = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Est lettrable
        /// </summary>
        public virtual DescriptionChampCOFTW EstLettrable
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptExo.EstLettrable,
                        IndiceDeDepart = 151,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Est non lettré détaillé
        /// </summary>
        public virtual DescriptionChampCOFTW EstDetailANNonLettres
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptExo.EstDetailANNonLettres,
                        IndiceDeDepart = 152,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Est pointable
        /// </summary>
        public virtual DescriptionChampCOFTW EstPointable
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptExo.EstPointable,
                        IndiceDeDepart = 153,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Libellé des mouvements
        /// </summary>
        public virtual DescriptionChampCOFTW LibMvt
        {
            get
            {
                // The entry label is 30 wide, from 154 to 183.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptParamSaisie.LibMvt,
                        IndiceDeDepart = 154,
                        Longueur = 30,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Nombre d'activités nécessaires
        /// </summary>
        public virtual DescriptionChampCOFTW NbActiCpt
        {
            get
            {
                // This is an int in 4 right-side characters (AlignementGauche = false), so 0 to
                // 9999 fit. Positions run 184 to 187, and CodeDevise follows at 188.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_nbActiCpt, typeof(int)),
                        IndiceDeDepart = 184,
                        Longueur = 4,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Code de la devise
        /// </summary>
        public virtual DescriptionChampCOFTW CodeDevise
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_codeDevise, typeof(string)),
                        IndiceDeDepart = 188,
                        Longueur = 3,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Est un compte de gestion commerciale
        /// </summary>
        public virtual DescriptionChampCOFTW EstCptGC
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCompte.EstCptGC,
                        IndiceDeDepart = 191,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Saisie de la qt1
        /// </summary>
        public virtual DescriptionChampCOFTW EstSaisieQt1
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_estSaisieQt1, typeof(bool)),
                        IndiceDeDepart = 192,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Saisie de la qt2
        /// </summary>
        public virtual DescriptionChampCOFTW EstSaisieQt2
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_estSaisieQt2, typeof(bool)),
                        IndiceDeDepart = 193,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Colonne tva si gestion multi pays activée
        /// </summary>
        public virtual DescriptionChampCOFTW EstArretColonneTVA
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptParamSaisie.EstArretColonneTVA,
                        IndiceDeDepart = 194,
                        Longueur = 1,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Analytique obligatoire
        /// </summary>
        public virtual DescriptionChampCOFTW EstAnaObligatoire
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_estAnaObligatoire, typeof(bool)),
                        IndiceDeDepart = 195,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Analytique possible
        /// </summary>
        public virtual DescriptionChampCOFTW EstAnaPossible
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_estAnaPossible, typeof(bool)),
                        IndiceDeDepart = 196,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Autorisation de saisie de la devise
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeDevise
        {
            get
            {
                // Unlike most boolean flags, this one has neither a default nor the required
                // marker. An empty source value is not replaced by false.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_possedeDevise, typeof(bool)),
                        IndiceDeDepart = 197,
                        Longueur = 1,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Autorisation de saisie du commentaire
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeCommentaire
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_possedeCommentaire, typeof(bool)),
                        IndiceDeDepart = 198,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurObligatoire = true,
                        ValeurParDefaut = false
                    }
                    );
            }
        }

        /// <summary>
        /// Autorisation de saisie de la révision
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeRevision
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_possedeRevision, typeof(bool)),
                        IndiceDeDepart = 199,
                        Longueur = 1,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Gestion de la périodicité du visa saisissable
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeVisa
        {
            get { return (new DescriptionChampCOFTW
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_possedeVisa, typeof(bool)),
                    IndiceDeDepart = 200,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = false
                }
              ); }
        }

        /// <summary>
        /// Identifiant fonctionnel du cycle
        /// </summary>
        public virtual DescriptionChampCOFTW IdFonctionnelCycle
        {
            get
            {
                // This identifier is 11 wide, from 201 to 211, and ends right before the filler at
                // 212.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptExo.IdFonctionnelCycle,
                        IndiceDeDepart = 201,
                        Longueur = 11,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Rempli les caractères restants jusqu'à atteindre la longueur max
        /// </summary>
        public virtual DescriptionChampCOFTW Filler
        {
            get
            {
                // The filler takes positions 212 to 225 (212 + 14 = 226), which closes the gap
                // before EstTVADebit. Its column is never tied to a source table. If another field
                // grows into this range, shrink the filler by the same amount so later starts stay
                // put.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_filler, typeof(string)),
                        IndiceDeDepart = 212,
                        Longueur = 14,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Est un compte TVA débit
        /// </summary>
        public virtual DescriptionChampCOFTW EstTVADebit
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptExo.EstTVADebit,
                        IndiceDeDepart = 226,
                        Longueur = 1,
                        SupprimerEspace = true

                    }
                    );
            }
        }

        /// <summary>
        /// Délai à utiliser après la date de la facture
        /// </summary>
        public virtual DescriptionChampCOFTW DelaiApresDtFacture
        {
            get
            {
                // This 3-character delay sits at 227 to 229. Its unit is stored much later, at
                // 281.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptParamSaisie.DelaiApresDtFacture,
                        IndiceDeDepart = 227,
                        Longueur = 3,
                        SupprimerEspace = true

                    }
                    );
            }
        }

        /// <summary>
        /// Indicateur d'échéance en fin de mois
        /// </summary>
        public virtual DescriptionChampCOFTW IndicateurEcheanceFinMois
        {
            get
            {
                // The column is typed int but has a width of one character, so only values 0 to 9
                // fit the field.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_indicateurEcheanceFinMois, typeof(int)),
                        IndiceDeDepart = 230,
                        Longueur = 1,
                        SupprimerEspace = true
                    }
                    
                    );
            }
        }

        /// <summary>
        /// Libellé de la saisie du numéro
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleNumero
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_libelleNumero, typeof(string)),
                        IndiceDeDepart = 231,
                        Longueur = 10,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Libellé de la date1
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleDate1
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_libelleDate1, typeof(string)),
                        IndiceDeDepart = 241,
                        Longueur = 10,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Libellé de la date2
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleDate2
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_libelleDate2, typeof(string)),
                        IndiceDeDepart = 251,
                        Longueur = 10,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Catégorie du compte (général/centralisation/TVA/analytique)
        /// </summary>
        public virtual DescriptionChampCOFTW CategorieCpt
        {
            get
            {
                // This is the only field that is both an int and required, and its default is the
                // integer 0, not false. The default's type follows the column type, so keep the
                // two in step if either changes.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_categCpt, typeof(int)),
                        IndiceDeDepart = 261,
                        Longueur = 1,
                        SupprimerEspace = true,
                        ValeurParDefaut = 0,
                        ValeurObligatoire = true
                    }
                    );
            }
        }

        /// <summary>
        /// Utilisateur posant le visa
        /// </summary>
        public virtual DescriptionChampCOFTW UtilisateurPoseVisa
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptPerioVisa.UtilisateurPoseVisa,
                        IndiceDeDepart = 262,
                        Longueur = 7,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Date de pose du visa
        /// </summary>
        public virtual DescriptionChampCOFTW DtPoseVisa
        {
            get
            {
                // This field is 8 characters wide, from 269 to 276. EstFormatDateHeure is left
                // false here.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptPerioVisa.DtPoseVisa,
                        IndiceDeDepart = 269,
                        Longueur = 8,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Type de tiers
        /// </summary>
        public virtual DescriptionChampCOFTW TypeTiers
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_typeTiers, typeof(string)),
                        IndiceDeDepart = 277,
                        Longueur = 2,
                        SupprimerEspace = true

                    }
                    );
            }
        }

        /// <summary>
        /// Mode de règlement
        /// </summary>
        public virtual DescriptionChampCOFTW ModeReglement
        {
            get
            {
                // Mode of payment is the only two-character code in this block marked as a
                // functional identifier. The unit and type codes around it are not.
                return(new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_modeReglement, typeof(string)),
                        IndiceDeDepart = 279,
                        Longueur = 2,
                        SupprimerEspace = true,
                        EstIdentifiantFonctionnel = true
                    }
                    );
            }
        }

        /// <summary>
        /// Type de délai à utiliser après date de la facture
        /// </summary>
        public virtual DescriptionChampCOFTW UniteDelaiApresDtFacture
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_uniteDelaiApresDtFacture, typeof(string)),
                        IndiceDeDepart = 281,
                        Longueur = 2,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Type de délai à utiliser pour la date d'échéance
        /// </summary>
        public virtual DescriptionChampCOFTW TypeDelaiRglt
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_typeDelaiRglt, typeof(string)),
                        IndiceDeDepart = 283,
                        Longueur = 2,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Délai à utiliser après la fin de la décade
        /// </summary>
        public virtual DescriptionChampCOFTW DelaiApresFinDecade
        {
            get
            {
                // A 3-character delay (285 to 287) sits between two 2-character unit/type codes,
                // so the order is 283 type, 285 delay, 288 unit.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = this.echangeCptParamSaisie.DelaiApresFinDecade,
                        IndiceDeDepart = 285,
                        Longueur = 3,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Type de délai à utiliser après la fin de la décade
        /// </summary>
        public virtual DescriptionChampCOFTW UniteDelaiApresFinDecade
        {
            get
            {
                // The doc comment repeats the one on DelaiApresFinDecade. This field holds the
                // unit, at 288 to 289.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = false,
                        InfosChamp = new DataColumn(_uniteDelaiApresFinDecade, typeof(string)),
                        IndiceDeDepart = 288,
                        Longueur = 2,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Utilisation du commentaire du lignage
        /// </summary>
        public virtual DescriptionChampCOFTW PossedeCommentaireVisa
        {
            get
            {
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_possedeCommentaireVisa, typeof(bool)),
                        IndiceDeDepart = 290,
                        Longueur = 1,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// EstFlagDAS2
        /// </summary>
        public virtual DescriptionChampCOFTW EstPrisEnDAS2
        {
            get
            {
                // This is the last positioned field, at index 291 with length 1. The record
                // therefore ends at position 292. It carries a default of false but is not
                // required.
                return (new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_estPrisEnDAS2, typeof(bool)),
                    IndiceDeDepart = 291,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurParDefaut = false
                }
                );
            }
        }

        /// <summary>
        /// Commentaire à mettre dans le fichier de commentaire
        /// (s'il existe)
        /// </summary>
        public virtual DescriptionChampCOFTW Commentaire
        {
            get
            {
                // Start index 0 and length 0 take this field out of the fixed-width layout. The
                // doc comment sends its text to a separate comment file. Giving it a nonzero
                // position would overlap the fields that begin at 6.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = this.echangeCptCommentaire.Commentaire,
                        IndiceDeDepart = 0,
                        Longueur = 0,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        /// <summary>
        /// Commentaire à mettre dans le fichier de commentaire
        /// (s'il existe)
        /// </summary>
        public virtual DescriptionChampCOFTW CommentaireVisa
        {
            get
            {
                // Like Commentaire, this has start 0 and length 0, so it takes no place in the
                // fixed-width record. Its value travels apart from the positioned fields.
                return (new DescriptionChampCOFTW
                    {
                        AlignementGauche = true,
                        InfosChamp = new DataColumn(_commentaireVisa, typeof(string)),
                        IndiceDeDepart = 0,
                        Longueur = 0,
                        SupprimerEspace = true
                    }
                    );
            }
        }

        #endregion
    }

    /// <summary>
    /// Classe permettant de décrir un champ avec les indications
    /// minimales requises pour l'exportation ou l'importation.
    /// </summary>
    /// <remarks>
    /// Il s'agit d'une classe toute simple, dont les propriétés
    /// n'ont de sens qu'une fois instanciées et remplies.
    /// Si les données sont manquantes ou ne sont pas valides,
    /// il se peut que l'exportation ou l'importation qui consomme
    /// cet objet ne fonctionne pas correctement, voire pas du
    /// tout.
    /// </remarks>
    public class DescriptionChampCOFTW
    {
        #region Propriétés

        /// <summary>
        /// Informations de la colonne qui doit personnaliser
        /// </summary>
        /// <remarks>
        /// Il est important de ne pas instancier la colonne,
        /// mais plutôt de copier la référence d'une colonne déjà
        /// existante.
        /// </remarks>
        public DataColumn InfosChamp { get; set; }

        /// <summary>
        /// Longueur du champ
        /// </summary>
        public int Longueur { get; set; }

        /// <summary>
        /// Indice à partir duquel le champ commence
        /// </summary>
        public int IndiceDeDepart { get; set; }

        /// <summary>
        /// Indique si le champ doit être aligné à gauche
        /// </summary>
        public bool? AlignementGauche { get; set; }

        /// <summary>
        /// Indique si le champ doit supprimer les espaces
        /// </summary>
        public bool? SupprimerEspace { get; set; }

        /// <summary>
        /// Si la valeur est obligatoire, elle doit absolument être
        /// renseignée, sinon cela génèrera une erreur.
        /// </summary>
        public bool ValeurObligatoire { get; set; }

        /// <summary>
        /// Valeur utilisée si la valeur n'a pas été renseignée,
        /// et que cela est autorisé
        /// </summary>
        public object ValeurParDefaut { get; set; }

        /// <summary>
        /// Indique si la longueur doit être prise en compte pour le format
        /// date
        /// </summary>
        public bool EstFormatDateHeure { get; set; }

        /// <summary>
        /// Indique si le champ est un identifiant fonctionnel.
        /// </summary>
        public bool EstIdentifiantFonctionnel { get; set; }

        /// <summary>
        /// Indique la valeur n'a pas de longueur définie,
        /// et peut prendre autant de valeurs différentes.
        /// </summary>
        public bool LongueurVariable { get; set; }
        #endregion
    }

    /// <summary>
    /// Classe de base liées aux entités
    /// </summary>
    public abstract class EchangeCOFTWBase
    {
        /// <summary>
        /// Identifiant unique créé en SQL Server
        /// </summary>
        public virtual DataColumn Id { get { return new DataColumn("Id", typeof(Guid)); } }

        /// <summary>
        /// Identifiant de l'entité maître
        /// </summary>
        public virtual DataColumn IdEntiteMaitre { get { return new DataColumn("IdEntiteMaitre", typeof(Guid)); } }

        /// <summary>
        /// Index de début précédent utilisé avec l'entité maître
        /// </summary>
        public virtual DataColumn IndexDebutEntiteMaitre { get { return new DataColumn("IndexDebutEntiteMaitre", typeof(int)); } }

        /// <summary>
        /// Index de fin précédent utilisé avec l'entité maître
        /// </summary>
        public virtual DataColumn IndexFinEntiteMaitre { get { return new DataColumn("IndexFinEntiteMaitre", typeof(int)); } }
    }
}
