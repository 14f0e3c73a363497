/*
 * Renders an equipment inspection form at /Inspection and saves what the user enters.
 * OnInitialized reads the "type" query parameter and picks one checklist table from
 * InspectionDictionaries into activeInspection. Choosing an area of use then filters that table
 * into Items, which BuildRenderTree draws as cards with an applicability toggle, Pass/Fail
 * buttons, notes and an optional expiry date. The general fields write straight into the shared
 * Inspection object from input events, and IsFormValid controls both the warning text and whether
 * Save is enabled. SaveInspection stamps the inspection time, passes Inspection and Items to the
 * injected service, then fully reloads the inspection home page.
 */
using NorriDor.Data.Internal;
using NorriDor.Services.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.JSInterop;
using SkiaSharp;
using System.Globalization;

namespace NorriDor.Components.Pages.Inspection
{
    [Route("/Inspection")]
    public class InspectionPage : ComponentBase
    {
        /// <summary>
        /// Services supplied by dependency injection; in this page only _js, _pdf and _auth are
        /// injected without being read, while _rauth saves and _nav handles the URL and navigation.
        /// </summary>
        [Inject] private IPDFService _pdf { get; set; }
        [Inject] private IJSRuntime _js { get; set; }
        [Inject] private IRAuthentication _rauth { get; set; }
        [Inject] private AuthService _auth { get; set; }
        [Inject] private NavigationManager _nav { get; set; }

        /// <summary>
        /// Raw value of the "type" query parameter, shown under the page title; it stays empty when
        /// the parameter is absent.
        /// </summary>
        private string type = string.Empty;
        /// <summary>
        /// Model that every general-information field writes into as the user types, and that
        /// SaveInspection sends as is.
        /// </summary>
        private Data.Internal.Inspection Inspection = new Data.Internal.Inspection();
        /// <summary>
        /// Checklist rows for the current area of use, rebuilt by OnAreaOfUseChanged; each card's
        /// toggle, buttons and inputs change these objects in place.
        /// </summary>
        List<InspectionItem> Items = new List<InspectionItem>();

        /// <summary>
        /// Requires every listed general field to be non-blank and a next service date to be set,
        /// since default(DateTimeOffset) means the date input has never held a value. SiteName,
        /// FuelLevel and OdometerHours are not checked, so they may stay empty.
        /// </summary>
        public bool IsFormValid =>
            !string.IsNullOrWhiteSpace(Inspection.OEMModel) &&
            !string.IsNullOrWhiteSpace(Inspection.OperatorName) &&
            !string.IsNullOrWhiteSpace(Inspection.EmpIdNo) &&
            !string.IsNullOrWhiteSpace(Inspection.EquipmentDetail) &&
            !string.IsNullOrWhiteSpace(Inspection.RegistrationNo) &&
            !string.IsNullOrWhiteSpace(Inspection.CompanyName) &&
            !string.IsNullOrWhiteSpace(Inspection.ContactNo) &&
            !string.IsNullOrWhiteSpace(Inspection.IdentificationSignage) &&
            !string.IsNullOrWhiteSpace(Inspection.AreaOfUse) &&
            Inspection.NextServiceDate != default(DateTimeOffset) &&
            Items.All(item => item.Passed != null || (item.Passed == null && true));

        /// <summary>
        /// Text for the warning paragraph; BuildRenderTree only reads it when the form is invalid.
        /// </summary>
        private string ValidationMessage
        {
            get
            {
                if (!IsFormValid)
                    return "Please complete all fields before saving.";
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the markup by hand, so each sequence number is a fixed literal that lets the
        /// renderer match frames between renders. Keep each number tied to the same element or
        /// attribute when editing, and keep them increasing within this method.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "inspection-main");

            // Header with back button and inspection type
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "page-top-gradient");
            builder.AddAttribute(4, "style", "position: relative !important;");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "back-icon");
            // The back icon sends the user to the site root with client-side navigation.
            builder.AddAttribute(7, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => _nav.NavigateTo("/")));
            builder.AddMarkupContent(8, "&#xe138;");
            builder.CloseElement();
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "row");
            builder.OpenElement(12, "div");
            builder.AddAttribute(13, "class", "col-12 mt-2");
            builder.OpenElement(14, "h1");
            builder.AddAttribute(15, "style", "font-weight: 200;");
            builder.AddMarkupContent(16, "Inspection<br>");
            builder.OpenElement(17, "strong");
            builder.AddContent(18, type);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            // General information
            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "info-box");
            // Each call takes a block of ten sequence numbers (22, 32, 42 and so on) because
            // AddTextField wraps its frames in a region; the next free number after these calls is
            // 112.
            AddTextField(builder, 22, "siteName", "Site/Mine Name:", "text", value => Inspection.SiteName = value);
            AddTextField(builder, 32, "oemModel", "OEM Model", "text", value => Inspection.OEMModel = value);
            AddTextField(builder, 42, "operatorName", "Name of Operator", "text", value => Inspection.OperatorName = value);
            AddTextField(builder, 52, "employeeId", "Emp. / ID No", "text", value => Inspection.EmpIdNo = value);
            AddTextField(builder, 62, "equipmentDetail", "Equipment Detail", "text", value => Inspection.EquipmentDetail = value);
            AddTextField(builder, 72, "registrationNo", "Registration No", "text", value => Inspection.RegistrationNo = value);
            AddTextField(builder, 82, "companyName", "Company Name", "text", value => Inspection.CompanyName = value);
            // Although rendered as a number input, the value is stored as the string the browser
            // reports.
            AddTextField(builder, 92, "contactNo", "Contact No", "number", value => Inspection.ContactNo = value);
            AddTextField(builder, 102, "identificationSignage", "Identification Signage / Fleet No:", "text", value => Inspection.IdentificationSignage = value);

            // The area of use is a dropdown rather than a text field because its change event also
            // rebuilds the checklist through OnAreaOfUseChanged.
            builder.OpenElement(112, "div");
            builder.AddAttribute(113, "class", "info-item");
            builder.AddMarkupContent(114, "<label for=\"areaOfUse\">Area of use</label>");
            builder.OpenElement(115, "select");
            builder.AddAttribute(116, "id", "areaOfUse");
            builder.AddAttribute(117, "name", "areaOfUse");
            builder.AddAttribute(118, "required");
            builder.AddAttribute(119, "onchange", EventCallback.Factory.Create<ChangeEventArgs>(this, OnAreaOfUseChanged));
            // Placeholder option shown selected at first; if it is chosen again its value lands in
            // AreaOfUse, and a blank AreaOfUse hides the checklist and fails IsFormValid.
            builder.OpenElement(120, "option");
            builder.AddAttribute(121, "value");
            builder.AddAttribute(122, "selected");
            builder.AddContent(123, "Please Select");
            builder.CloseElement();
            builder.OpenElement(125, "option");
            builder.AddAttribute(126, "value", "A");
            builder.AddContent(127, "A-Offices");
            builder.CloseElement();
            builder.OpenElement(129, "option");
            builder.AddAttribute(130, "value", "B");
            builder.AddContent(131, "B-Plant");
            builder.CloseElement();
            builder.OpenElement(133, "option");
            builder.AddAttribute(134, "value", "C");
            builder.AddContent(135, "C-Pit or Red Area");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(137, "div");
            builder.AddAttribute(138, "class", "info-item");
            builder.AddMarkupContent(139, "<label for=\"nextServiceDate\">Next Service Date</label>");
            builder.OpenElement(140, "input");
            builder.AddAttribute(141, "type", "date");
            builder.AddAttribute(142, "id", "nextServiceDate");
            builder.AddAttribute(143, "name", "nextServiceDate");
            builder.AddAttribute(144, "required");
            // Two-way binding: the model value is formatted as yyyy-MM-dd with the invariant
            // culture for the date input, and the binder parses the same format back into
            // Inspection.NextServiceDate.
            builder.AddAttribute(145, "value", BindConverter.FormatValue(Inspection.NextServiceDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
            builder.AddAttribute(146, "onchange", EventCallback.Factory.CreateBinder(this, (DateTimeOffset value) => Inspection.NextServiceDate = value, Inspection.NextServiceDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
            // Tells the renderer that the change event updates "value", so the browser's edited
            // value and the render tree stay in step.
            builder.SetUpdatesAttributeName("value");
            builder.CloseElement();
            builder.CloseElement();

            AddTextField(builder, 148, "fuelLevel", "Fuel Level", "text", value => Inspection.FuelLevel = value);
            AddTextField(builder, 158, "odometer", "Odometer / Hours", "text", value => Inspection.OdometerHours = value);
            builder.CloseElement();

            // Checklist for the selected area of use
            if (!string.IsNullOrWhiteSpace(Inspection.AreaOfUse))
            {
                builder.OpenElement(167, "div");
                builder.AddAttribute(168, "class", "inspection-item-card-container");

                // Every iteration reuses the same sequence numbers, which the renderer accepts for
                // repeated content; rows are matched by position because no key is set.
                foreach (var item in Items)
                {
                    // A key containing the "(Heading)" marker becomes a section title with the
                    // marker removed, for example "X (Heading)" becomes "X", and gets no card or
                    // controls.
                    if (item.Item.Contains("(Heading)"))
                    {
                        builder.OpenElement(169, "h3");
                        builder.AddAttribute(170, "class", "inspection-heading");
                        builder.AddContent(171, item.Item.Replace("(Heading)", "").Trim());
                        builder.CloseElement();
                        continue;
                    }

                    builder.OpenElement(172, "div");
                    builder.AddAttribute(173, "class", "inspection-item-card");
                    builder.OpenElement(174, "h4");
                    // The "(DatePicker)" marker is removed only from the displayed title; whether
                    // a date input appears depends on RequiresDatePicker.
                    builder.AddContent(175, item.Item.Replace("(DatePicker)", "").Trim());
                    builder.CloseElement();

                    builder.OpenElement(177, "div");
                    builder.AddAttribute(178, "class", "toggle-container");
                    builder.OpenElement(179, "div");
                    builder.AddAttribute(180, "style", "margin-bottom: 7px;");
                    builder.OpenElement(181, "label");
                    builder.AddAttribute(182, "class", "switch");
                    builder.OpenElement(183, "input");
                    builder.AddAttribute(184, "type", "checkbox");
                    // The switch binds to IsApplicable; turning it off hides the Pass/Fail
                    // buttons, notes and date input but keeps any value already stored on the
                    // item.
                    builder.AddAttribute(185, "checked", BindConverter.FormatValue(item.IsApplicable));
                    builder.AddAttribute(186, "onchange", EventCallback.Factory.CreateBinder(this, (bool value) => item.IsApplicable = value, item.IsApplicable));
                    builder.SetUpdatesAttributeName("checked");
                    builder.CloseElement();
                    builder.AddMarkupContent(187, "<span class=\"slider\"></span>");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.OpenElement(189, "div");
                    builder.OpenElement(190, "span");
                    builder.AddAttribute(191, "class", "toggle-label");
                    builder.AddContent(192, item.IsApplicable ? "Applicable" : "N/A");
                    builder.CloseElement();
                    builder.CloseElement();
                    builder.CloseElement();

                    if (item.IsApplicable)
                    {
                        builder.OpenElement(193, "div");
                        builder.AddAttribute(194, "class", "inspection-item-card-content");
                        builder.OpenElement(195, "button");
                        // The "active" class marks whichever of Pass or Fail matches the current
                        // Passed value; while Passed is null neither button is highlighted.
                        builder.AddAttribute(196, "class", "btn btn-pass " + (item.Passed == true ? "active" : ""));
                        builder.AddAttribute(197, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => item.Passed = true));
                        builder.AddContent(198, "Pass");
                        builder.CloseElement();
                        builder.OpenElement(200, "button");
                        builder.AddAttribute(201, "class", "btn btn-fail " + (item.Passed == false ? "active" : ""));
                        builder.AddAttribute(202, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => item.Passed = false));
                        builder.AddContent(203, "Fail");
                        builder.CloseElement();
                        builder.CloseElement();

                        // The notes box appears only once Pass or Fail has been chosen.
                        if (item.Passed.HasValue)
                        {
                            builder.OpenElement(204, "textarea");
                            builder.AddAttribute(205, "value", BindConverter.FormatValue(item.Notes));
                            builder.AddAttribute(206, "onchange", EventCallback.Factory.CreateBinder(this, (string value) => item.Notes = value, item.Notes));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                        }

                        if (item.RequiresDatePicker)
                        {
                            builder.OpenElement(207, "input");
                            builder.AddAttribute(208, "type", "date");
                            builder.AddAttribute(209, "style", "margin-top: 10px;");
                            builder.AddAttribute(210, "value", BindConverter.FormatValue(item.ExpirationDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                            // The nullable binder lets the expiry date be cleared back to null,
                            // using the same yyyy-MM-dd invariant format as the next service date.
                            builder.AddAttribute(211, "onchange", EventCallback.Factory.CreateBinder(this, (DateTimeOffset? value) => item.ExpirationDate = value, item.ExpirationDate, "yyyy-MM-dd", CultureInfo.InvariantCulture));
                            builder.SetUpdatesAttributeName("value");
                            builder.CloseElement();
                        }
                    }

                    builder.CloseElement();
                }

                builder.CloseElement();
            }

            if (!IsFormValid)
            {
                builder.OpenElement(212, "p");
                builder.AddAttribute(213, "class", "validation-message");
                builder.AddAttribute(214, "style", "padding: 20px;");
                builder.AddContent(215, ValidationMessage);
                builder.CloseElement();
            }

            builder.OpenElement(216, "button");
            builder.AddAttribute(217, "class", "inspection-save-btn");
            builder.AddAttribute(218, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, SaveInspection));
            // Blazor omits the disabled attribute when the value is false, so the button turns on
            // as soon as IsFormValid becomes true on a later render.
            builder.AddAttribute(219, "disabled", !IsFormValid);
            builder.AddContent(220, "Save");
            builder.CloseElement();
            builder.CloseElement();

            // Hides elements with the mobile-nav class for as long as this page is rendered, since
            // the style block is part of its output.
            builder.AddMarkupContent(222, "<style>\r\n    .mobile-nav {\r\n        display: none;\r\n    }\r\n</style>");
        }

        /// <summary>
        /// Writes one labelled input inside its own region, so the inner sequence numbers restart
        /// at 0 and the caller only supplies a starting number. Values flow one way, from each
        /// oninput event into setValue; no value attribute is rendered, so the box shows whatever
        /// the browser holds. The id and label are inserted into raw markup without encoding.
        /// </summary>
        private void AddTextField(RenderTreeBuilder builder, int sequence, string id, string label, string inputType, Action<string> setValue)
        {
            builder.OpenRegion(sequence);
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "info-item");
            builder.AddMarkupContent(2, $"<label for=\"{id}\">{label}</label>");
            builder.OpenElement(3, "input");
            // Fires on every keystroke, so the model and IsFormValid update before the field loses
            // focus; a null event value is passed on as null.
            builder.AddAttribute(4, "oninput", EventCallback.Factory.Create<ChangeEventArgs>(this, e => setValue(e.Value?.ToString())));
            builder.AddAttribute(5, "type", inputType);
            builder.AddAttribute(6, "id", id);
            builder.AddAttribute(7, "name", id);
            builder.AddAttribute(8, "required");
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseRegion();
        }

        protected override void OnInitialized()
        {
            // Parses the query string of the current absolute URI, so "/Inspection?type=Trailer"
            // gives a "type" entry of "Trailer".
            var query = QueryHelpers.ParseQuery(_nav.ToAbsoluteUri(_nav.Uri).Query);
            // Items starts empty on every initialisation; rows appear only after an area of use is
            // chosen.
            Items = new List<InspectionItem>();

            if (query.TryGetValue("type", out var typeValue))
            {
                this.type = typeValue;

                // Matching is exact and case-sensitive, and each known type both selects its
                // checklist table and records the type on the model.
                switch (this.type)
                {
                    case "Mining Equipment":
                        activeInspection = InspectionDictionaries.MiningEquipment;
                        this.Inspection.Type = "Mining Equipment";
                        break;
                    case "Roller Compactor":
                        activeInspection = InspectionDictionaries.RollersCompactors;
                        this.Inspection.Type = "Roller Compactor";
                        break;
                    case "Trailer":
                        activeInspection = InspectionDictionaries.Trailers;
                        this.Inspection.Type = "Trailer";
                        break;
                    case "Mobile Crane":
                        activeInspection = InspectionDictionaries.MobileCranes;
                        this.Inspection.Type = "Mobile Crane";
                        break;
                    case "Public Vehicle":
                        activeInspection = InspectionDictionaries.PublicVehicles;
                        this.Inspection.Type = "Public Vehicle";
                        break;
                    case "Drill Rig":
                        activeInspection = InspectionDictionaries.DrillRig;
                        this.Inspection.Type = "Drill Rig";
                        break;
                    case "Skid Steer":
                        activeInspection = InspectionDictionaries.SkidSteer;
                        this.Inspection.Type = "Skid Steer";
                        break;
                    case "Generator":
                        activeInspection = InspectionDictionaries.Generator;
                        this.Inspection.Type = "Generator";
                        break;
                    case "Lightning Plant":
                        activeInspection = InspectionDictionaries.LightningPlant;
                        this.Inspection.Type = "Lightning Plant";
                        break;
                    case "Mobile Crusher and Screening Plant":
                        activeInspection = InspectionDictionaries.MobileCrusher;
                        this.Inspection.Type = "Mobile Crusher and Screening Plant";
                        break;
                    case "Water Pump":
                        activeInspection = InspectionDictionaries.WaterPump;
                        this.Inspection.Type = "Water Pump";
                        break;
                    case "Cherry Picker - Sky Jack":
                        activeInspection = InspectionDictionaries.CherryPicker;
                        this.Inspection.Type = "Cherry Picker - Sky Jack";
                        break;
                    // An unknown type leaves activeInspection empty and Inspection.Type unset, so
                    // any later area choice yields no checklist rows while the header still shows
                    // the raw value.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Checklist table for the chosen type: each key is the item text, including any marker,
        /// and each value gives the area codes the item applies to and whether it needs an expiry
        /// date.
        /// </summary>
        public Dictionary<string, (string[] Applicability, bool RequiresDatePicker)> activeInspection = new Dictionary<string, (string[] Applicability, bool RequiresDatePicker)>();

        /// <summary>
        /// Runs when the dropdown changes: it stores the chosen code and rebuilds Items from
        /// activeInspection in the table's enumeration order.
        /// </summary>
        public void OnAreaOfUseChanged(ChangeEventArgs e)
        {
            var selectedAreaOfUse = e.Value?.ToString();
            this.Inspection.AreaOfUse = selectedAreaOfUse;

            // Clearing and creating fresh InspectionItem objects discards any answers, notes and
            // dates entered under the previous area.
            Items.Clear();

            foreach (var entry in activeInspection)
            {
                var item = new InspectionItem
                {
                    Item = entry.Key,
                    Conditions = string.Join(",", entry.Value.Applicability),
                    RequiresDatePicker = entry.Value.RequiresDatePicker
                };

                // Inclusion is a substring test on the comma-joined codes: Applicability {"A","C"}
                // becomes "A,C", so choosing "C" keeps the row and choosing "B" drops it.
                if (item.Conditions.Contains(this.Inspection.AreaOfUse))
                {
                    Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Reached only through the Save button, which is disabled while IsFormValid is false.
        /// </summary>
        public async Task SaveInspection()
        {
            // Records the server's local time plus two hours as the inspection date.
            this.Inspection.InspectionDate = DateTime.Now.AddHours(2);
            // Sends the model and the current checklist rows, including rows marked not applicable
            // and heading rows.
            await _rauth.SaveInspection(this.Inspection, Items);

            // forceLoad is true, so the browser performs a full page load of the home page instead
            // of client-side navigation, and this component's state is discarded.
            _nav.NavigateTo("/Inspection/Home", true);
        }

        void HandleValidSubmit()
        {
            
        }

    }
}
