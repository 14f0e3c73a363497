/*
 * Stores one equipment inspection as a Realm object: who, where and what was inspected as strings,
 * three dates defaulted from the creation time, and a list of checked items.
 */
using PropertyChanged;
using Realms;
using System;
using System.Collections.Generic;

namespace NorriDor.Data.Internal
{
    /// <summary>
    /// Every scalar property carries DoNotNotify, which excludes it from PropertyChanged
    /// change-notification weaving; only InspectionItems lacks it.
    /// </summary>
    public class Inspection : RealmObject
    {
        public Inspection()
        {

        }

        /// <summary>
        /// Each new instance gets a fresh GUID string as its primary key unless it is overwritten
        /// before being stored.
        /// </summary>
        [PrimaryKey, DoNotNotify]
        public string Id { get; set; } = System.Guid.NewGuid().ToString();

        [DoNotNotify]
        public string SiteName { get; set; }

        [DoNotNotify]
        public string OEMModel { get; set; }

        [DoNotNotify]
        public string OperatorName { get; set; }

        [DoNotNotify]
        public string EmpIdNo { get; set; }

        [DoNotNotify]
        public string EquipmentDetail { get; set; }

        [DoNotNotify]
        public string RegistrationNo { get; set; }

        [DoNotNotify]
        public string CompanyName { get; set; }

        [DoNotNotify]
        public string ContactNo { get; set; }

        [DoNotNotify]
        public string IdentificationSignage { get; set; }

        [DoNotNotify]
        public string AreaOfUse { get; set; }

        [DoNotNotify]
        public string Type { get; set; }

        [DoNotNotify]
        public string FuelLevel { get; set; }

        /// <summary>
        /// Defaults to creation time plus two hours, so an instance created at 10:00 starts at
        /// 12:00.
        /// </summary>
        [DoNotNotify]
        public DateTimeOffset? InspectionDate { get; set; } = DateTimeOffset.Now.AddHours(2);

        /// <summary>
        /// Defaults to four months after creation.
        /// </summary>
        [DoNotNotify]
        public DateTimeOffset NextServiceDate { get; set; } = DateTimeOffset.Now.AddMonths(4);

        [DoNotNotify]
        public DateTimeOffset ExpirationDate { get; set; } = DateTime.Now;

        [DoNotNotify]
        public string OdometerHours { get; set; }

        /// <summary>
        /// Has no setter, so items are added to this list rather than assigned as a new list.
        /// </summary>
        public IList<InspectionItem> InspectionItems { get; }
    }
}
