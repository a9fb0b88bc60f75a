/*
 * Optional vehicle details for an imported asset. Both dates are nullable and, when given, reduced
 * to their calendar day at midnight UTC.
 */
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;
using System;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations
{
    public class VehicleImport
    {
        private DateTimeOffset? _firstReleaseDate;
        private DateTimeOffset? _registrationDate;
        public VehicleCategoryImport? VehicleCategory { get; set; }
        public string PlateNumber { get; set; }
        public DateTimeOffset? FirstReleaseDate
        {
            get { return _firstReleaseDate; }
            set
            {
                // Null passes through as null. Otherwise value.Value.Date drops the time and
                // offset, so 2019-05-10T18:00-04:00 becomes 2019-05-10T00:00+00:00.
                _firstReleaseDate = value != null ? new DateTimeOffset(DateTime.SpecifyKind(value.Value.Date, DateTimeKind.Utc), TimeSpan.Zero) : (DateTimeOffset?)null;
            }
        }
        public string VehicleBrand { get; set; }
        public string VehicleModel { get; set; }
        public string BodyType { get; set; }
        public EnergyTypeImport? EnergyType { get; set; }
        public int? FiscalPower { get; set; }
        /// <summary>
        /// Unlike fiscal power and seat count, this rate is not nullable and reads zero when never
        /// set.
        /// </summary>
        public int Co2EmissionRate { get; set; }
        public DateTimeOffset? RegistrationDate
        {
            get { return _registrationDate; }
            set
            {
                _registrationDate = value != null ? new DateTimeOffset(DateTime.SpecifyKind(value.Value.Date,DateTimeKind.Utc), TimeSpan.Zero) : (DateTimeOffset?)null;
            }
        }
        public int? NumberOfSeats { get; set; }
    }
}
