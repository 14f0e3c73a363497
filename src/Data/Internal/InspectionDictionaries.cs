/*
 * Holds twelve fixed inspection checklists, one for each kind of equipment. Each table maps an
 * item's label to the classes the item applies to and a flag that marks it mandatory. All tables
 * share one type initializer, so they are built together, in declaration order, no later than the
 * first read of any of them. If building one table fails, every table becomes unreachable. Nothing
 * here reads or combines the tables: callers pick a table and then look up or enumerate labels.
 * Lookups use Dictionary's default ordinal, case-sensitive string comparison, so a label must
 * match its key exactly, including any trailing space.
 */
using System;
using System.Collections.Generic;

namespace NorriDor.Data.Internal
{
    /// <summary>
    /// Only static readonly fields live here, so an instance carries no state of its own. Readonly
    /// fixes which Dictionary each field points to, not what it holds. Entries can still be added,
    /// removed or replaced, and any reader anywhere sees the change. In the first table,
    /// MiningEquipment, "Chock / Stop Blocks" and "Two-way radio" list only class "C", so testing
    /// their Classes for "A" or "B" gives false. Every other item in every table lists "A", "B" and
    /// "C". Each of MiningEquipment's six mandatory keys ends in a space, so "Brakes - Park" does
    /// not find "Brakes - Park ".
    /// </summary>
    public class InspectionDictionaries
    {
        // Mining Equipment: "Item": new[] {"A", "B", "C"}
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> MiningEquipment
            = new()
            {
                { "Tyres, Rims, Nuts/Studs, Thread, Tracks", (new[] { "A", "B", "C" }, false) },
                { "Wheel-nut indicators", (new[] { "A", "B", "C" }, false) },
                { "Steering", (new[] { "A", "B", "C" }, false) },
                { "Brakes Service", (new[] { "A", "B", "C" }, false) },
                { "Brakes - Park ", (new[] { "A", "B", "C" }, true) },
                { "Brakes - Emergency ", (new[] { "A", "B", "C" }, true) },
                { "Orange Rotary Light", (new[] { "A", "B", "C" }, false) },
                { "Head Lights", (new[] { "A", "B", "C" }, false) },
                { "Tail and Brake Lights", (new[] { "A", "B", "C" }, false) },
                { "Indicators", (new[] { "A", "B", "C" }, false) },
                { "Reverse Light and Reverse Hooter", (new[] { "A", "B", "C" }, false) },
                { "Other lights", (new[] { "A", "B", "C" }, false) },
                { "Mirrors and Camera Assistance", (new[] { "A", "B", "C" }, false) },
                { "Windscreen, Windows & Wipers", (new[] { "A", "B", "C" }, false) },
                { "Seats & Safety Belts", (new[] { "A", "B", "C" }, false) },
                { "Air-conditioned Cabin", (new[] { "A", "B", "C" }, false) },
                { "Horn or Siren", (new[] { "A", "B", "C" }, false) },
                { "Falling Object Protection Structure", (new[] { "A", "B", "C" }, false) },
                { "Anti-Collision Device (CAS/PDS)", (new[] { "A", "B", "C" }, false) },
                { "Controls (Pedals, speedometer, gauges etc.)", (new[] { "A", "B", "C" }, false) },
                { "Spillages or Leaks (Oil, fuel, driptrays etc.)", (new[] { "A", "B", "C" }, false) },
                { "Abnormal noises", (new[] { "A", "B", "C" }, false) },
                { "Proof of Licence ", (new[] { "A", "B", "C" }, true) },
                { "Reflective taping / Marker lights", (new[] { "A", "B", "C" }, false) },
                { "Elevated Flag", (new[] { "A", "B", "C" }, false) },
                { "Red Triangles (x3)", (new[] { "A", "B", "C" }, false) },
                { "Fire Extinguisher (9kg) ", (new[] { "A", "B", "C" }, true) },
                { "Fire- Automatic Suppression System ", (new[] { "A", "B", "C" }, true) },
                { "Chock / Stop Blocks", (new[] { "C" }, false) },
                { "Service Record KM or Hours ", (new[] { "A", "B", "C" }, true) },
                { "Pre-shift Inspection Book", (new[] { "A", "B", "C" }, false) },
                { "Medical Kit", (new[] { "A", "B", "C" }, false) },
                { "Two-way radio", (new[] { "C" }, false) },
                { "Fatigue Monitor System", (new[] { "A", "B", "C" }, false) },
                { "Key Control/Dispatch Unit", (new[] { "A", "B", "C" }, false) },
                { "Lock-out Mechanism", (new[] { "A", "B", "C" }, false) },
                { "Mechanical Front Bumpers", (new[] { "A", "B", "C" }, false) },
                { "Guarding on moving parts", (new[] { "A", "B", "C" }, false) },
                { "Access Points (walkways, handrails, steps etc.)", (new[] { "A", "B", "C" }, false) },
                { "Emergency Egress / Articulation locking device", (new[] { "A", "B", "C" }, false) },
                { "Limit switch for tipped bowl + locking pins", (new[] { "A", "B", "C" }, false) },
                { "Towing bracket", (new[] { "A", "B", "C" }, false) },
                { "Lubrication system (grease)", (new[] { "A", "B", "C" }, false) }
            };

        /// <summary>
        /// Four items here are mandatory: "Fire extinguisher (9kg) ", "Medical kit ", "Brakes " and
        /// "Proof of licenses (permits) ". Each of these keys ends in a space, and every other
        /// entry is optional. The casing differs from MiningEquipment ("Fire extinguisher (9kg) "
        /// against "Fire Extinguisher (9kg) "), so with the case-sensitive comparer a label taken
        /// from one table does not find the matching item in the other. The initializer calls Add
        /// for each entry. If a key repeats, Add throws ArgumentException while the type is being
        /// initialized, and no table can then be read.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> RollersCompactors
            = new()
            {
                    { "Foot plate or Roller wear", (new[] { "A", "B", "C" }, false) },
                    { "Control handles, throttle functionality", (new[] { "A", "B", "C" }, false) },
                    { "Starter rope/mechanism/handle", (new[] { "A", "B", "C" }, false) },
                    { "Machine access controlled", (new[] { "A", "B", "C" }, false) },
                    { "Bolts security", (new[] { "A", "B", "C" }, false) },
                    { "Air filter cleanliness", (new[] { "A", "B", "C" }, false) },
                    { "Fuel tank cap", (new[] { "A", "B", "C" }, false) },
                    { "Oil or fuel leakages", (new[] { "A", "B", "C" }, false) },
                    { "Water leakages", (new[] { "A", "B", "C" }, false) },
                    { "Dead-man control / Emergency stop", (new[] { "A", "B", "C" }, false) },
                    { "Hydraulic oil level", (new[] { "A", "B", "C" }, false) },
                    { "Engine oil level", (new[] { "A", "B", "C" }, false) },
                    { "Fire extinguisher (9kg) ", (new[] { "A", "B", "C" }, true) },
                    { "Medical kit ", (new[] { "A", "B", "C" }, true) },
                    { "2-way radio", (new[] { "A", "B", "C" }, false) },
                    { "Chock / stop blocks", (new[] { "A", "B", "C" }, false) },
                    { "Brakes ", (new[] { "A", "B", "C" }, true) },
                    { "Proof of licenses (permits) ", (new[] { "A", "B", "C" }, true) },
                    { "Orange rotary light", (new[] { "A", "B", "C" }, false) },
                    { "Siren or Horn", (new[] { "A", "B", "C" }, false) },
                    { "Operational control & levers", (new[] { "A", "B", "C" }, false) }

            };


        /// <summary>
        /// Only one item is mandatory: "Brakes: Service ", which includes its trailing space. Three
        /// keys end in "(Heading)": "Braking system (Heading)", "General (Heading)" and "Purpose
        /// related (Heading)". They are stored with the same three classes and a false flag like
        /// any other item, so only their text sets them apart. The blank lines between groups are
        /// layout only, because the dictionary keeps no grouping. The weight-band entries, such as
        /// "Above 750kg and below 2 ton" and "Above 11 ton", are separate keys. Any order among
        /// them comes only from Dictionary enumeration, and the type does not promise that this
        /// matches insertion order.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> Trailers
        = new()
        {
                { "Wheels", (new[] { "A", "B", "C" }, false) },
                { "Tyres, rims, nuts/studs, and tread", (new[] { "A", "B", "C" }, false) },
                { "Wheel-nut indicators", (new[] { "A", "B", "C" }, false) },
                { "Chock / stop blocks", (new[] { "A", "B", "C" }, false) },

                { "Chassis", (new[] { "A", "B", "C" }, false) },
                { "A-frame (U-Bolts, assembly bolts etc.)", (new[] { "A", "B", "C" }, false) },
                { "Jockey Wheel / winch / stand installed", (new[] { "A", "B", "C" }, false) },
                { "Hitch point safety catch", (new[] { "A", "B", "C" }, false) },
                { "Panels and doors (operational)", (new[] { "A", "B", "C" }, false) },
                { "Secondary connecting device (chain or cable)", (new[] { "A", "B", "C" }, false) },

                { "Visibility", (new[] { "A", "B", "C" }, false) },
                { "Brake lights and tal lights", (new[] { "A", "B", "C" }, false) },
                { "Indicator lights", (new[] { "A", "B", "C" }, false) },
                { "Rotate lamp", (new[] { "A", "B", "C" }, false) },
                { "Elevated flag", (new[] { "A", "B", "C" }, false) },
                { "Reflectors/Tape front, side and rear", (new[] { "A", "B", "C" }, false) },
                { "Red and yellow chevron backboard", (new[] { "A", "B", "C" }, false) },

                { "Anti-collision device (CAS/PDS)", (new[] { "A", "B", "C" }, false) },
                { "Braking system (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Brakes: Service ", (new[] { "A", "B", "C" }, true) },
                { "Brakes: overrun / inertia", (new[] { "A", "B", "C" }, false) },
                { "Brake couplings (hydraulic, pneumatic etc.", (new[] { "A", "B", "C" }, false) },

                { "General (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Proof of license (paper disc)", (new[] { "A", "B", "C" }, false) },
                { "Roadworthy certificate", (new[] { "A", "B", "C" }, false) },
                { "Pre-shift inspection book", (new[] { "A", "B", "C" }, false) },

                { "Purpose related (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Lock-out system for machine mounted on trailer", (new[] { "A", "B", "C" }, false) },
                { "Trailers without lights must be escorted", (new[] { "A", "B", "C" }, false) },
                { "Trailers below 750kg - No brakes required", (new[] { "A", "B", "C" }, false) },
                { "Above 3 ton and below 11 ton", (new[] { "A", "B", "C" }, false) },
                { "Above 750kg and below 2 ton", (new[] { "A", "B", "C" }, false) },
                { "Above 11 ton", (new[] { "A", "B", "C" }, false) },
                { "Signs related to purpose if needed", (new[] { "A", "B", "C" }, false) },

                { "Inspection certificate: e.g. compressors etc.", (new[] { "A", "B", "C" }, false) },
                { "Spillages or leaks (Oil, fuel, driptrays etc.", (new[] { "A", "B", "C" }, false) },
                { "Fire extinguisher", (new[] { "A", "B", "C" }, false) },
                { "GVM", (new[] { "A", "B", "C" }, false) }
        };

        /// <summary>
        /// Ten items here are mandatory, which is more than any other table. Four of them are the
        /// "LMI" certificates and hook and structure checks. Mandatory status belongs to the table,
        /// not to the label. Here "Brakes - Service " is mandatory and "Brakes - Park" is optional.
        /// In MiningEquipment the reverse holds: "Brakes - Park " is mandatory and "Brakes Service"
        /// is optional. "Orange Rotary Light " is mandatory only in this table, while the similar
        /// labels elsewhere are optional. A mandatory check therefore has to read the flag from the
        /// table for the equipment in hand.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> MobileCranes
        = new()
        {
                { "Tyres, Rims, Studs, thread, Indicators", (new[] { "A", "B", "C" }, false) },
                { "Brakes - Service ", (new[] { "A", "B", "C" }, true) },
                { "Orange Rotary Light ", (new[] { "A", "B", "C" }, true) },
                { "Brakes - Park", (new[] { "A", "B", "C" }, false) },
                { "Head Lights", (new[] { "A", "B", "C" }, false) },
                { "Tail Lights", (new[] { "A", "B", "C" }, false) },
                { "Brake Lights", (new[] { "A", "B", "C" }, false) },
                { "Indicators and hazards", (new[] { "A", "B", "C" }, false) },
                { "Reverse Light and Reverse Hooter", (new[] { "A", "B", "C" }, false) },
                { "Mirrors / Reverse Camera", (new[] { "A", "B", "C" }, false) },
                { "Windscreen, Windows, Wipers", (new[] { "A", "B", "C" }, false) },
                { "Seats & Safety Belts", (new[] { "A", "B", "C" }, false) },
                { "Air Conditioned Cabin", (new[] { "A", "B", "C" }, false) },
                { "Falling Object Protection Structure", (new[] { "A", "B", "C" }, false) },
                { "Anti-Collision Device (CAS/PDS)", (new[] { "A", "B", "C" }, false) },
                { "Controls (Pedals, speedometer, etc.)", (new[] { "A", "B", "C" }, false) },
                { "Spillages or Leaks (Oil, fuel, driptrays etc.)", (new[] { "A", "B", "C" }, false) },
                { "Proof of Licence (Permits) ", (new[] { "A", "B", "C" }, true) },
                { "Reflective taping", (new[] { "A", "B", "C" }, false) },
                { "Red Triangles (x3)", (new[] { "A", "B", "C" }, false) },
                { "Horn or Siren", (new[] { "A", "B", "C" }, false) },
                { "Fire Extinguisher / Fire suppression ", (new[] { "A", "B", "C" }, true) },
                { "Chock / Stop Blocks", (new[] { "A", "B", "C" }, false) },
                { "Service Record KM or Hours ", (new[] { "A", "B", "C" }, true) },
                { "Pre-shift Inspection Book", (new[] { "A", "B", "C" }, false) },
                { "Medical Kit ", (new[] { "A", "B", "C" }, true) },
                { "Cab control & accessories", (new[] { "A", "B", "C" }, false) },
                { "Two-way radio", (new[] { "A", "B", "C" }, false) },
                { "Out rigger, pad & cylinder", (new[] { "A", "B", "C" }, false) },
                { "LMI Load Test Certificate ", (new[] { "A", "B", "C" }, true) },
                { "LMI Rope Test Certificate ", (new[] { "A", "B", "C" }, true) },
                { "LMI Load Capacity Indicator Lights", (new[] { "A", "B", "C" }, false) },
                { "LMI Maximum Load Indication Sign (Crane & Hooks)", (new[] { "A", "B", "C" }, false) },
                { "LMI Main Hook & Auxiliary Hook (Safety latch on Hooks) ", (new[] { "A", "B", "C" }, true) },
                { "LMI Carrier and Superstructure ", (new[] { "A", "B", "C" }, true) },
                { "Hoist ropes, spoolingg and connection", (new[] { "A", "B", "C" }, false) }
        };


        /// <summary>
        /// No entry here is mandatory, so selecting items whose IsMandatory is true gives an empty
        /// result for this table. None of its keys ends in a space. Labels that carry a trailing
        /// space in other tables appear here without one, for example "Medical Kit" against
        /// MobileCranes' "Medical Kit " and "Service Record KM or Hours" against "Service Record KM
        /// or Hours ". A label copied from another table can therefore miss the matching item here.
        /// Like every table except MiningEquipment, each item lists classes "A", "B" and "C".
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> PublicVehicles
        = new()
        {
                { "Tyres, Rims, Nuts/Studs, thread", (new[] { "A", "B", "C" }, false) },
                { "Wheel-nut indicators (If applicable)", (new[] { "A", "B", "C" }, false) },
                { "Spare wheel (include jack & wheel spanner)", (new[] { "A", "B", "C" }, false) },
                { "Brakes Service", (new[] { "A", "B", "C" }, false) },
                { "Brakes - Park", (new[] { "A", "B", "C" }, false) },
                { "Steering", (new[] { "A", "B", "C" }, false) },
                { "Orange Rotary Light", (new[] { "A", "B", "C" }, false) },
                { "Head Lights", (new[] { "A", "B", "C" }, false) },
                { "Tail Lights", (new[] { "A", "B", "C" }, false) },
                { "Brake Lights", (new[] { "A", "B", "C" }, false) },
                { "Indicators", (new[] { "A", "B", "C" }, false) },
                { "Reverse Light and Reverse Hooter", (new[] { "A", "B", "C" }, false) },
                { "Mirrors / Reverse Camera", (new[] { "A", "B", "C" }, false) },
                { "Windscreen, Windows, Wipers", (new[] { "A", "B", "C" }, false) },
                { "Abnormalities (noise/dents/damages", (new[] { "A", "B", "C" }, false) },
                { "Seats & Safety Belts", (new[] { "A", "B", "C" }, false) },
                { "Airbags", (new[] { "A", "B", "C" }, false) },
                { "Air conditioned Cabin", (new[] { "A", "B", "C" }, false) },
                { "Roll-over Protection (approved/certified)", (new[] { "A", "B", "C" }, false) },
                { "Anti-Collision Device (CAS/PDS)", (new[] { "A", "B", "C" }, false) },
                { "Controls (Pedals, speedometer, gauges, warning device)", (new[] { "A", "B", "C" }, false) },
                { "Lockout point and sticker", (new[] { "A", "B", "C" }, false) },
                { "Spillages or Leaks (Oil, fuel, driptrays etc.)", (new[] { "A", "B", "C" }, false) },
                { "Guarding of moving parts", (new[] { "A", "B", "C" }, false) },
                { "Roadworthy Certificate", (new[] { "A", "B", "C" }, false) },
                { "Proof of Licences", (new[] { "A", "B", "C" }, false) },
                { "Reflective taping", (new[] { "A", "B", "C" }, false) },
                { "Elevated Flag", (new[] { "A", "B", "C" }, false) },
                { "Red Triangles (x3)", (new[] { "A", "B", "C" }, false) },
                { "Horn or Siren", (new[] { "A", "B", "C" }, false) },
                { "Fire Extinguisher", (new[] { "A", "B", "C" }, false) },
                { "Chock / Stop Blocks", (new[] { "A", "B", "C" }, false) },
                { "Service Record KM or Hours", (new[] { "A", "B", "C" }, false) },
                { "Pre-shift Inspection Book", (new[] { "A", "B", "C" }, false) },
                { "Medical Kit", (new[] { "A", "B", "C" }, false) },
                { "Two-way radio", (new[] { "A", "B", "C" }, false) },
                { "Towing bracket", (new[] { "A", "B", "C" }, false) },
                { "Cargo barriers / ropes", (new[] { "A", "B", "C" }, false) },
                { "GVM (kg)", (new[] { "A", "B", "C" }, false) }
        };


        /// <summary>
        /// Two items are mandatory: "Operator &amp; machine authorisation permit " and "Fire
        /// extinguisher ". "Brakes " also ends in a space but is optional, so a trailing space does
        /// not mark an item as mandatory; only the flag does. The keys "Exterior (Heading)" and "In
        /// Cab (Heading)" are ordinary entries with a false flag, and "Lock-Out system in place"
        /// comes before the first of them. "Head and rear lights condition" and "Head and rear
        /// lights" are distinct keys, so each is its own entry and has its own flag.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> SkidSteer
        = new()
        {
                { "Lock-Out system in place", (new[] { "A", "B", "C" }, false) },
                { "Exterior (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Access Point", (new[] { "A", "B", "C" }, false) },
                { "Visibility tape & vehicle identification", (new[] { "A", "B", "C" }, false) },
                { "Abnormalities (Noise / Dents / Damages)", (new[] { "A", "B", "C" }, false) },
                { "Wheel Nuts and Studs", (new[] { "A", "B", "C" }, false) },
                { "Tyre condition: Cuts and Cracks Wear pressure", (new[] { "A", "B", "C" }, false) },
                { "Mirrors (crcks, cleanliness and visibility)", (new[] { "A", "B", "C" }, false) },
                { "Head and rear lights condition", (new[] { "A", "B", "C" }, false) },
                { "Rotating Light", (new[] { "A", "B", "C" }, false) },
                { "Windscreen (cracks, cleanliness and visibility) (If applciable)", (new[] { "A", "B", "C" }, false) },
                { "Windscree wipers condition and washers / level (If applicable", (new[] { "A", "B", "C" }, false) },

                { "Operator & machine authorisation permit ", (new[] { "A", "B", "C" }, true) },

                { "Grab irons, steps, handholds", (new[] { "A", "B", "C" }, false) },

                { "Undercarriage (Dirt, debris, tension, excessive damage)", (new[] { "A", "B", "C" }, false) },
                { "Lift arms", (new[] { "A", "B", "C" }, false) },
                { "Work tool (Debris betweeen lift arm and worktool damage", (new[] { "A", "B", "C" }, false) },
                { "Fan belt/s general condition", (new[] { "A", "B", "C" }, false) },
                { "Water leaks", (new[] { "A", "B", "C" }, false) },
                { "Hoses general condition", (new[] { "A", "B", "C" }, false) },
                { "Hoses leaking (Hydraulic, diesel, water)", (new[] { "A", "B", "C" }, false) },
                { "Guarding on moving parts", (new[] { "A", "B", "C" }, false) },
                { "Hydraulic oil level", (new[] { "A", "B", "C" }, false) },
                { "Check play on bucket pins", (new[] { "A", "B", "C" }, false) },
                { "Oil leaks", (new[] { "A", "B", "C" }, false) },
                { "Fuel leaks", (new[] { "A", "B", "C" }, false) },
                { "Battery and terminals", (new[] { "A", "B", "C" }, false) },
                { "Lubrication system (grease)", (new[] { "A", "B", "C" }, false) },
                { "Safety guards / Covers", (new[] { "A", "B", "C" }, false) },

                { "Fire extinguisher ", (new[] { "A", "B", "C" }, true) },
                { "Chock / Stop blocks", (new[] { "A", "B", "C" }, false) },

                { "In Cab (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Danger triangles", (new[] { "A", "B", "C" }, false) },
                { "Safety belts", (new[] { "A", "B", "C" }, false) },
                { "Two way radio", (new[] { "A", "B", "C" }, false) },
                { "Head and rear lights", (new[] { "A", "B", "C" }, false) },
                { "Brake lights", (new[] { "A", "B", "C" }, false) },
                { "Indicators and hazards", (new[] { "A", "B", "C" }, false) },
                { "Reverse lights", (new[] { "A", "B", "C" }, false) },
                { "Hooter (Horn)", (new[] { "A", "B", "C" }, false) },
                { "Reverse siren", (new[] { "A", "B", "C" }, false) },
                { "Warning lights", (new[] { "A", "B", "C" }, false) },
                { "Gauges / indicators", (new[] { "A", "B", "C" }, false) },
                { "Engine oil level", (new[] { "A", "B", "C" }, false) },
                { "Radiator coolant", (new[] { "A", "B", "C" }, false) },
                { "Air cleaner filter", (new[] { "A", "B", "C" }, false) },
                { "Anti-Collision device (CAS/PDS)", (new[] { "A", "B", "C" }, false) },
                { "Control levels operational", (new[] { "A", "B", "C" }, false) },
                { "Steering (free play)", (new[] { "A", "B", "C" }, false) },
                { "Brakes ", (new[] { "A", "B", "C" }, false) }

        };

        /// <summary>
        /// Two items are mandatory: "Fire extinguisher " and "Proof of licenses (Permit) ".
        /// "Brake-Park " is optional even though it ends in a space. Many labels repeat in
        /// WaterPump with different spelling and flags. Here "Fire extinguisher " is mandatory,
        /// while WaterPump's "Fire extinguisher" has no trailing space and is optional. Here
        /// "Brake-Park " is optional, while WaterPump's "Brake: park " is mandatory. Code that
        /// treats the two machines alike must still read each table's own keys and flags.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> Generator
        = new()
        {
                { "Lights", (new[] { "A", "B", "C" }, false) },
                { "Electrical wire condition", (new[] { "A", "B", "C" }, false) },
                { "Electrical plugs and distribution boards", (new[] { "A", "B", "C" }, false) },
                { "Lock-out mechanism", (new[] { "A", "B", "C" }, false) },
                { "Hooking and safety chain (Tow bar)", (new[] { "A", "B", "C" }, false) },
                { "Support legs / Outriggers", (new[] { "A", "B", "C" }, false) },
                { "Panels and doors, Hitch points, Safety catch", (new[] { "A", "B", "C" }, false) },

                { "Fire extinguisher ", (new[] { "A", "B", "C" }, true) },
                { "Guarding of moving parts", (new[] { "A", "B", "C" }, false) },
                { "Chock / Stop blocks", (new[] { "A", "B", "C" }, false) },

                { "Reflector Tape", (new[] { "A", "B", "C" }, false) },
                { "Identification", (new[] { "A", "B", "C" }, false) },
                { "Tyres, rims, nuts/studs and tread", (new[] { "A", "B", "C" }, false) },
                { "Spillages or leaks (oil, fuel, driptrays etc.)", (new[] { "A", "B", "C" }, false) },
                { "Proof of licenses (Permit) ", (new[] { "A", "B", "C" }, true) },
                { "Oil level", (new[] { "A", "B", "C" }, false) },
                { "Abnormalities (Noise/Dents/Damages)", (new[] { "A", "B", "C" }, false) },
                { "Wheel nut indicators", (new[] { "A", "B", "C" }, false) },
                { "A-Frame (U-Bolts, assembly bolts etc.)", (new[] { "A", "B", "C" }, false) },
                { "Jockey wheel / winch / stand installed", (new[] { "A", "B", "C" }, false) },
                { "Fuel Cap", (new[] { "A", "B", "C" }, false) },
                { "Brake-Park ", (new[] { "A", "B", "C" }, false) }

        };

        /// <summary>
        /// Three items are mandatory: "Operator &amp; machine autorisation permit ", "Fire
        /// extinguisher " and "Brakes ", and each key ends in a space. The key "Brakes " is
        /// mandatory here but optional in SkidSteer. The same string therefore carries opposite
        /// flags in two tables, so the flag cannot be carried from one table to another. No key
        /// here ends in "(Heading)", and every item lists all three classes.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> CherryPicker
        = new()
        {
                { "Coolant level", (new[] { "A", "B", "C" }, false) },
                { "Raidator / pipes water leaks", (new[] { "A", "B", "C" }, false) },
                { "Fan belt/s general condition", (new[] { "A", "B", "C" }, false) },
                { "Hoses leaking (Hydraulic, diesel, water)", (new[] { "A", "B", "C" }, false) },
                { "Fuel leaks", (new[] { "A", "B", "C" }, false) },
                { "Oil leaks", (new[] { "A", "B", "C" }, false) },
                { "Battery and terminals", (new[] { "A", "B", "C" }, false) },
                { "Tyre condition, cuts and cracks, wear pressure", (new[] { "A", "B", "C" }, false) },
                { "Hydraulic cylinders", (new[] { "A", "B", "C" }, false) },
                { "Hydraulic pipes", (new[] { "A", "B", "C" }, false) },
                { "Functionality and condition or operational contreols and levers", (new[] { "A", "B", "C" }, false) },
                { "Lock-Out system", (new[] { "A", "B", "C" }, false) },
                { "Wheel studs and nuts, visual observation if nuts are tight and in place", (new[] { "A", "B", "C" }, false) },
                { "Operator & machine autorisation permit ", (new[] { "A", "B", "C" }, true) },
                { "Visibility tape & clear vehicle identification", (new[] { "A", "B", "C" }, false) },
                { "Motion siren / alarm", (new[] { "A", "B", "C" }, false) },
                { "Two-way radio in pit area", (new[] { "A", "B", "C" }, false) },

                { "Fire extinguisher ", (new[] { "A", "B", "C" }, true) },
                { "Brakes ", (new[] { "A", "B", "C" }, true) },
                { "Hydraulic oil level", (new[] { "A", "B", "C" }, false) },
                { "Strobe / rotating light", (new[] { "A", "B", "C" }, false) },
                { "Hooter (horn)", (new[] { "A", "B", "C" }, false) },
                { "Extension arm condition", (new[] { "A", "B", "C" }, false) },
                { "Man-cage (handrails, platform, door)", (new[] { "A", "B", "C" }, false) },
                { "Safety harness hooking points", (new[] { "A", "B", "C" }, false) },
                { "Safe working load displayed", (new[] { "A", "B", "C" }, false) },
                { "Chcok / stop blocks", (new[] { "A", "B", "C" }, false) },
                { "Lubrication system (grease)", (new[] { "A", "B", "C" }, false) },
                { "Warning lights", (new[] { "A", "B", "C" }, false) },
                { "Gauges / indicators", (new[] { "A", "B", "C" }, false) },
                { "Anti-collision device (CAS/PDS)", (new[] { "A", "B", "C" }, false) }

        };

        /// <summary>
        /// Only "Brake: park " is mandatory here. "Fire extinguisher", which has no trailing space,
        /// is optional, unlike Generator's mandatory "Fire extinguisher ". Most labels follow
        /// Generator's list with small differences in spelling and case, so a key from one table
        /// usually does not match the other. This table also adds "Lubrication system (grease)" and
        /// three pump entries after the last blank line. All keys are distinct, so the Add calls
        /// made by the initializer succeed.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> WaterPump
        = new()
        {
                { "Lights", (new[] { "A", "B", "C" }, false) },
                { "Electrical wire condition", (new[] { "A", "B", "C" }, false) },
                { "Electrical plugs and distribution boards", (new[] { "A", "B", "C" }, false) },
                { "Louck-out mechanism", (new[] { "A", "B", "C" }, false) },
                { "Hooking and safety chain (tow bar)", (new[] { "A", "B", "C" }, false) },
                { "Support legs / outriggers", (new[] { "A", "B", "C" }, false) },
                { "Panels and doors, hitch points safety chain", (new[] { "A", "B", "C" }, false) },

                { "Fire extinguisher", (new[] { "A", "B", "C" }, false) },
                { "Guarding of moving parts", (new[] { "A", "B", "C" }, false) },
                { "Chock /stop blocks", (new[] { "A", "B", "C" }, false) },

                { "Reflector tape", (new[] { "A", "B", "C" }, false) },
                { "Identification", (new[] { "A", "B", "C" }, false) },
                { "Tyres, rims, nuts/stud and tread", (new[] { "A", "B", "C" }, false) },
                { "Spillages or leaks (oil, fuel, driptrays etc.)", (new[] { "A", "B", "C" }, false) },
                { "Proof of licenses (permits)", (new[] { "A", "B", "C" }, false) },
                { "Oil level", (new[] { "A", "B", "C" }, false) },
                { "Abnormalities (noice /dents /damages)", (new[] { "A", "B", "C" }, false) },
                { "Wheel nut indicators", (new[] { "A", "B", "C" }, false) },
                { "A-frame (U-bolts, assembly bolts etc.)", (new[] { "A", "B", "C" }, false) },
                { "Jockey wheel/ winch/stand installed", (new[] { "A", "B", "C" }, false) },
                { "Lubrication system (grease)", (new[] { "A", "B", "C" }, false) },
                { "Fuel cap", (new[] { "A", "B", "C" }, false) },
                { "Brake: park ", (new[] { "A", "B", "C" }, true) },

                { "Discharge and suction nozzles", (new[] { "A", "B", "C" }, false) },
                { "Flanges", (new[] { "A", "B", "C" }, false) },
                { "Water leaks", (new[] { "A", "B", "C" }, false) }
        };

        /// <summary>
        /// No item here is mandatory, as in PublicVehicles and LightningPlant. Ten keys end in
        /// "(Heading)", from "Feeder (Heading)" to "Safety (Heading)", and they split the list into
        /// sections. The data holds no link between an item and the heading above it, only their
        /// positions. Those positions survive only through Dictionary enumeration order, which the
        /// type does not promise. "Engine oil, coolant and fuel leaks " ends in a space and is
        /// still optional. "Check oil level", "Engine oil level" and "Hydraulic oil level" are
        /// three separate keys.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> MobileCrusher
        = new()
        {
                { "Feeder (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Condition of the Grizzly bar", (new[] { "A", "B", "C" }, false) },
                { "Condition of the feeder frame", (new[] { "A", "B", "C" }, false) },
                { "Condition of the feeder wings", (new[] { "A", "B", "C" }, false) },
                { "Feeder free movement", (new[] { "A", "B", "C" }, false) },
                { "Vibrating mechanism greased", (new[] { "A", "B", "C" }, false) },
                { "Oil level and free of leaks", (new[] { "A", "B", "C" }, false) },
                { "Condition of springs/marshmallows", (new[] { "A", "B", "C" }, false) },
                { "Vibrating screen and skirting condition", (new[] { "A", "B", "C" }, false) },
                { "Feeder bin condition", (new[] { "A", "B", "C" }, false) },
                { "Jaw (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Pitmen bearing greased", (new[] { "A", "B", "C" }, false) },
                { "V-Belts good condition and correct tension and fitment", (new[] { "A", "B", "C" }, false) },
                { "Condition of flywheel", (new[] { "A", "B", "C" }, false) },
                { "Check crusher / machines standing level on platform", (new[] { "A", "B", "C" }, false) },
                { "Crusher dampers", (new[] { "A", "B", "C" }, false) },
                { "Check jaw liner fixing bolts for tightness", (new[] { "A", "B", "C" }, false) },
                { "Check toggle plate condition and positioning", (new[] { "A", "B", "C" }, false) },
                { "Check tension spring condition", (new[] { "A", "B", "C" }, false) },
                { "Katsa Gearbox (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Check oil level", (new[] { "A", "B", "C" }, false) },
                { "Condition of gearbox - Leaks, pulleys etc.", (new[] { "A", "B", "C" }, false) },
                { "Check breather condition", (new[] { "A", "B", "C" }, false) },
                { "Check fluid drive for any leaks", (new[] { "A", "B", "C" }, false) },
                { "Check fluid drive fuse link plug", (new[] { "A", "B", "C" }, false) },
                { "Hydraulic (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Hydraulic oil level", (new[] { "A", "B", "C" }, false) },
                { "Oil leaks", (new[] { "A", "B", "C" }, false) },
                { "Condition of hydraulic cylinders", (new[] { "A", "B", "C" }, false) },
                { "Condition of hydraulic valve banks and power pack", (new[] { "A", "B", "C" }, false) },
                { "Engine (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Engine oil level", (new[] { "A", "B", "C" }, false) },
                { "Engine oil, coolant and fuel leaks ", (new[] { "A", "B", "C" }, false) },
                { "Engine breather", (new[] { "A", "B", "C" }, false) },
                { "Coolant level", (new[] { "A", "B", "C" }, false) },
                { "Cooling system, hoses and clamps", (new[] { "A", "B", "C" }, false) },
                { "Fan belts, serpentine belts, shrouds and pulleys", (new[] { "A", "B", "C" }, false) },
                { "Converyor Belts (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Check for stationary and noisy idlers", (new[] { "A", "B", "C" }, false) },
                { "Check tracking condition and the splice on conveyor belting", (new[] { "A", "B", "C" }, false) },
                { "Check condition of trough and return rollers", (new[] { "A", "B", "C" }, false) },
                { "Speed sensor and wiring", (new[] { "A", "B", "C" }, false) },
                { "Condition of conveyor frame", (new[] { "A", "B", "C" }, false) },
                { "Drive drum, hydraulic motor & piping", (new[] { "A", "B", "C" }, false) },
                { "Check belt skirting and drum lagging", (new[] { "A", "B", "C" }, false) },
                { "Electrical (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Electric cabinets secured and damage free", (new[] { "A", "B", "C" }, false) },
                { "Lights are working", (new[] { "A", "B", "C" }, false) },
                { "Start-up flashing unit working", (new[] { "A", "B", "C" }, false) },
                { "Damages to electrical cables and harnesses", (new[] { "A", "B", "C" }, false) },
                { "Remote controol for moving crusher/screen", (new[] { "A", "B", "C" }, false) },
                { "Instrument and display has no damages and locked", (new[] { "A", "B", "C" }, false) },
                { "Baterry and terminals", (new[] { "A", "B", "C" }, false) },
                { "Level sensors", (new[] { "A", "B", "C" }, false) },
                { "Under Carriage (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Check track, track pins and idles for wear or damage", (new[] { "A", "B", "C" }, false) },
                { "Check final drives for any leaks", (new[] { "A", "B", "C" }, false) },
                { "Final drive oil level", (new[] { "A", "B", "C" }, false) },
                { "General (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Walk around inspectioon for loose/ missing /damaged bolts", (new[] { "A", "B", "C" }, false) },
                { "All rocks caught in conveyor & machine frame removed", (new[] { "A", "B", "C" }, false) },
                { "Check dust suppression system working and opersational", (new[] { "A", "B", "C" }, false) },
                { "Check handrails and walking platforms", (new[] { "A", "B", "C" }, false) },

                { "Safety (Heading)", (new[] { "A", "B", "C" }, false) },
                { "Lubrication system (grease)", (new[] { "A", "B", "C" }, false) },
                { "Check that control and warning devices are operational", (new[] { "A", "B", "C" }, false) },
                { "Check that all pull wires and e-stops are in working order", (new[] { "A", "B", "C" }, false) },
                { "Check start-up alarm siren is operational", (new[] { "A", "B", "C" }, false) },
                { "Fire extinguisher present and in working order", (new[] { "A", "B", "C" }, false) },
                { "Check all safety gurads in place and bolted down", (new[] { "A", "B", "C" }, false) },
                { "Check all nip guar in place and clean", (new[] { "A", "B", "C" }, false) },
                { "Anti-collision device (CAS/PDS)", (new[] { "A", "B", "C" }, false) }, 

                { "Reflector/Tape", (new[] { "A", "B", "C" }, false) },
                { "Identification", (new[] { "A", "B", "C" }, false) },
                { "Pre-shift inspection book", (new[] { "A", "B", "C" }, false) },
                { "Proof of licenses (permits)", (new[] { "A", "B", "C" }, false) },
                { "Lock-out mechanism", (new[] { "A", "B", "C" }, false) },
                { "Signs and labelling", (new[] { "A", "B", "C" }, false) }


        };

        /// <summary>
        /// No item here is mandatory, and no key ends in "(Heading)". Several labels match Trailers
        /// exactly, such as "Rotate lamp", "Roadworthy certificate" and "Trailers without lights
        /// must be escorted". Others differ, such as "Proof of license (permit)" here against
        /// Trailers' "Proof of license (paper disc)". A label shared by both tables can therefore
        /// be found in one table and missed in the other. "Brakes park" is optional here, while
        /// WaterPump's "Brake: park " is mandatory.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> LightningPlant
        = new()
        {
                { "Tyres, rims, nuts/studs and tread", (new[] { "A", "B", "C" }, false) },
                { "Wheel-nut indicators", (new[] { "A", "B", "C" }, false) },
                { "Chock / stop blocks", (new[] { "A", "B", "C" }, false) },

                { "A-frame (U-bolts, assembly bolts etc.", (new[] { "A", "B", "C" }, false) },
                { "Jockey wheel/ winch/ stand installed", (new[] { "A", "B", "C" }, false) },
                { "Hitch point safety catch, panels and doors", (new[] { "A", "B", "C" }, false) },

                { "Lights and globes", (new[] { "A", "B", "C" }, false) },
                { "Brake lights and tail lights", (new[] { "A", "B", "C" }, false) },
                { "Hooking and safety chain (tow bar)", (new[] { "A", "B", "C" }, false) },
                { "Indicator lights and hazards", (new[] { "A", "B", "C" }, false) },
                { "Rotate lamp", (new[] { "A", "B", "C" }, false) },
                { "Reflectors/tape-front, sides and rear", (new[] { "A", "B", "C" }, false) },

                { "Identificaiton", (new[] { "A", "B", "C" }, false) },
                { "Brakes park", (new[] { "A", "B", "C" }, false) },
                { "Proof of license (permit)", (new[] { "A", "B", "C" }, false) },
                { "Roadworthy certificate", (new[] { "A", "B", "C" }, false) },
                { "Pre-shift inspection book", (new[] { "A", "B", "C" }, false) },
                { "Lock-out systemfor machine mounted on trailer", (new[] { "A", "B", "C" }, false) },
                { "Trailers without lights must be escorted", (new[] { "A", "B", "C" }, false) },
                { "Signs related to purpose if needed", (new[] { "A", "B", "C" }, false) },
                { "Spillages or leaks (oil, fuel, driptray etc.", (new[] { "A", "B", "C" }, false) },

                { "Fire extinguisher (if applicable)", (new[] { "A", "B", "C" }, false) },
                { "GVM", (new[] { "A", "B", "C" }, false) },
                { "Outriggers", (new[] { "A", "B", "C" }, false) },
                { "Battery and terminals", (new[] { "A", "B", "C" }, false) },
                { "Earth leakage", (new[] { "A", "B", "C" }, false) },
                { "Control box", (new[] { "A", "B", "C" }, false) },
                { "Distribution boards", (new[] { "A", "B", "C" }, false) },
                { "Oil level", (new[] { "A", "B", "C" }, false) },
                { "Hoisting level and mast cable condition", (new[] { "A", "B", "C" }, false) },
                { "Diesel tank cap", (new[] { "A", "B", "C" }, false) },
                { "Electrical cable condition", (new[] { "A", "B", "C" }, false) },
                { "Electrical plug", (new[] { "A", "B", "C" }, false) },
                { "Reading meter", (new[] { "A", "B", "C" }, false) },
                { "Guarding on moving parts", (new[] { "A", "B", "C" }, false) },
                { "Key control", (new[] { "A", "B", "C" }, false) },
                { "V-belt condition",(new[] { "A", "B", "C" }, false) },
                { "Abnormalities (Noise/dents/damages", (new[] { "A", "B", "C" }, false) }
        };


        /// <summary>
        /// Five items are mandatory: "Proof of Licence (Permits) ", "Fire Extinguisher (9kg) ",
        /// "Fire- Automatic Suppression System ", "Service Record " and "Medical Kit ". The two
        /// fire keys match MiningEquipment exactly, flags included. "Proof of Licence (Permits) "
        /// matches MobileCranes, not MiningEquipment's "Proof of Licence ". "Service Record " does
        /// not match "Service Record KM or Hours ". "Medical Kit " is mandatory here, while
        /// MiningEquipment's "Medical Kit", which has no trailing space, is optional. This is the
        /// last table the type initializer builds.
        /// </summary>
        public static readonly Dictionary<string, (string[] Classes, bool IsMandatory)> DrillRig
        = new()
        {
                { "Undercarriage/Frame/Tracks/Track Pins", (new[] { "A", "B", "C" }, false) },
                { "Dust Suppression", (new[] { "A", "B", "C" }, false) },
                { "Dust collector", (new[] { "A", "B", "C" }, false) },
                { "Functional trip wire / E-stop", (new[] { "A", "B", "C" }, false) },
                { "Tramming Alarm", (new[] { "A", "B", "C" }, false) },
                { "Mirrors and Camera Assistance", (new[] { "A", "B", "C" }, false) },
                { "Windscreen, Windows & Wipers", (new[] { "A", "B", "C" }, false) },
                { "Front window guards", (new[] { "A", "B", "C" }, false) },
                { "Seats & Safety Belts", (new[] { "A", "B", "C" }, false) },
                { "Air-conditioned Cabin", (new[] { "A", "B", "C" }, false) },
                { "Horn or Siren", (new[] { "A", "B", "C" }, false) },
                { "FOPS / RORS / Roll cage", (new[] { "A", "B", "C" }, false) },
                { "Anti-Collision Device (CAS/PDS)", (new[] { "A", "B", "C" }, false) },
                { "Controls (Operational & Levers)", (new[] { "A", "B", "C" }, false) }, 
                { "Spillages or Leaks (Oil, fuel, water etc.)", (new[] { "A", "B", "C" }, false) },
                { "Proof of Licence (Permits) ", (new[] { "A", "B", "C" }, true) },
                { "Reflective taping / Marker lights", (new[] { "A", "B", "C" }, false) },
                { "Identification", (new[] { "A", "B", "C" }, false) },
                { "Flag", (new[] { "A", "B", "C" }, false) },
                { "Fire Extinguisher (9kg) ", (new[] { "A", "B", "C" }, true) },
                { "Fire- Automatic Suppression System ", (new[] { "A", "B", "C" }, true) },
                { "Service Record ", (new[] { "A", "B", "C" }, true) },
                { "Pre-shift Inspection Book", (new[] { "A", "B", "C" }, false) },
                { "Medical Kit ", (new[] { "A", "B", "C" }, true) },
                { "Two-way radio", (new[] { "A", "B", "C" }, false) },
                { "Key Control/Dispatch Unit", (new[] { "A", "B", "C" }, false) },
                { "Lock-out Mechanism", (new[] { "A", "B", "C" }, false) },
                { "Guarding on moving parts", (new[] { "A", "B", "C" }, false) },
                { "Access Points (walkways, handrails, steps etc.)", (new[] { "A", "B", "C" }, false) },
                { "Emergency Egress", (new[] { "A", "B", "C" }, false) },
                { "Cable & Winch", (new[] { "A", "B", "C" }, false) },
                { "Loose & missing bolts", (new[] { "A", "B", "C" }, false) },
                { "Jack pads", (new[] { "A", "B", "C" }, false) },
                { "Drill bits & hammer condition", (new[] { "A", "B", "C" }, false) },
                { "Mast condition", (new[] { "A", "B", "C" }, false) },
                { "Air compressor", (new[] { "A", "B", "C" }, false) },
                { "Air leaks", (new[] { "A", "B", "C" }, false) },
                { "Batteries & Terminals", (new[] { "A", "B", "C" }, false) },
                { "Radiator", (new[] { "A", "B", "C" }, false) },
                { "Hoses condition (leaking, damaged etc.", (new[] { "A", "B", "C" }, false) },
                { "Oil levels (Hydraulic, pump device, engine etc.", (new[] { "A", "B", "C" }, false) },
                { "Lubrication system (grease)", (new[] { "A", "B", "C" }, false) },
                { "V-Belt condition", (new[] { "A", "B", "C" }, false) },
                { "Hydraulic cylinder", (new[] { "A", "B", "C" }, false) },
                { "Tools (Rod spanner, hammer, shovel etc.)", (new[] { "A", "B", "C" }, false) },
                { "Rubbers", (new[] { "A", "B", "C" }, false) },
                { "Break out pannder condition", (new[] { "A", "B", "C" }, false) }

        };
    }
}
