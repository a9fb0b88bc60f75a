/*
 * Extends the EchangeEcheance descriptor with four static columns and overrides its table,
 * container and entity names. The static columns are read through the class name and aren't chosen
 * by an instance's runtime type, unlike the overridden names.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeEcheanceLotReglement : EchangeEcheance
    {
        public static DataColumn ReglementTiersLotId => new DataColumn("ReglementTiersLotId", typeof(Guid));

        public static DataColumn NumeroReglement => new DataColumn("NumeroReglement", typeof(string));

        public static DataColumn MontantReglement => new DataColumn("MontantReglement", typeof(decimal));

        public static DataColumn EcritureId => new DataColumn("EcritureId", typeof(Guid));


        public override string NomTable => "EcheanceLotReglement"; //IC_ECHEANCE_LOTS_REGLEMENTS

        public override string NomConteneur => "EcheanceLotReglement"; 

        public override string NomEntite => "EntiteEcheanceLotReglement"; 
    }
}
