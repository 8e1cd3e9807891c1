// Stand-in for the EvdeVik backend on net10.0: vehicle inspection sheets, inspections in progress
// and signed, and the PDF report built from one. Not the backend's code.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace EvdeVikServer;

public sealed partial class Store
{
    /// <summary>VehicleInspectionCustomSheetDTOs whose vehicle type is asked for (all when none is).</summary>
    public List<object> Sheets(IReadOnlyCollection<int> vehicleTypes) => Read(() => _s.Sheets
        .Where(s => vehicleTypes.Count == 0 || vehicleTypes.Contains(s.ApplicableVehicleType))
        .Select(s => (object)new
        {
            s.Id, s.ApplicableVehicleType, s.Name, s.Description, s.PrimaryLanguage, s.SecondaryLanguages, s.ActiveFrom,
            s.FailedItemsCommentRequired, s.FailedItemsAttachmentRequired, s.EnableMileageField, s.EnableCustomField,
            s.EnableEngineTotalHoursOfOperationField, s.CustomFieldName,
        }).ToList());

    /// <summary>POST /VehicleInspections/: starts an inspection of a sheet. Returns an
    /// ExistingVehicleInspectionItemResultDto whose id is the new inspection's id, or an error text.</summary>
    public (object? Result, string? Error) NewInspection(JsonObject o, long userId) => Read<(object?, string?)>(() =>
    {
        if (Sheet(o.Long("sheetId") ?? 0) is not { } sheet) return (null, "sheetId does not name an inspection sheet");
        var truck = Vehicle(o.Long("truckId"));
        var trailer = Vehicle(o.Long("trailerId"));
        if (o.Long("truckId") is not null && truck is null) return (null, "truckId does not name a vehicle");
        if (o.Long("trailerId") is not null && trailer is null) return (null, "trailerId does not name a vehicle");
        var inspection = new Inspection
        {
            Id = NewId(), EmployeeId = o.Long("employeeId") ?? userId, SheetId = sheet.Id, TruckId = truck?.Id, TrailerId = trailer?.Id,
            TruckRegistrationNumber = o.Str("truckRegistrationNumber") ?? truck?.LicensePlate,
            TrailerRegistrationNumber = o.Str("trailerRegistrationNumber") ?? trailer?.LicensePlate,
            TruckMileage = o.Dec("truckMileage") ?? 0, CustomFieldValue = o.Dec("customFieldValue"),
            EngineTotalHoursOfOperation = o.Dec("engineTotalHoursOfOperation"),
            InspectionLatitude = o.Dbl("inspectionLatitude") ?? 0, InspectionLongitude = o.Dbl("inspectionLongitude") ?? 0,
            InspectionAddress = o.Str("inspectionAddress") ?? "", Created = Now,
        };
        inspection.Results = Leaves(sheet.Items).Select(i => new ItemResult { ItemId = i.Id }).ToList();
        _s.Inspections.Add(inspection);
        if (truck is not null && inspection.TruckMileage > truck.Odometer) truck.Odometer = inspection.TruckMileage;
        return (new
        {
            inspection.Id, Ordinal = 0, Applicability = sheet.Items.Aggregate(0, (a, i) => a | i.Applicability),
            Inspect = sheet.Name, InspectionDetails = sheet.Description ?? "", Conclusion = 0, Comment = "", SubItems = Array.Empty<object>(),
        }, null);
    });

    static IEnumerable<SheetItem> Leaves(IEnumerable<SheetItem> items) =>
        items.SelectMany(i => i.SubItems.Count == 0 ? new[] { i } : Leaves(i.SubItems));

    /// <summary>The inspection's items as a tree, in the culture asked for (falling back to the sheet's primary language).</summary>
    public List<object>? InspectionItems(long inspectionId, string? culture) => Read(() =>
    {
        if (_s.Inspections.FirstOrDefault(i => i.Id == inspectionId) is not { } inspection || Sheet(inspection.SheetId) is not { } sheet) return null;
        inspection.Culture = culture ?? inspection.Culture;
        return sheet.Items.OrderBy(i => i.Ordinal).Select(i => ItemDto(i, inspection, sheet, culture)).ToList();
    });

    object ItemDto(SheetItem item, Inspection inspection, Sheet sheet, string? culture)
    {
        var result = inspection.Results.FirstOrDefault(r => r.ItemId == item.Id);
        return new
        {
            item.Id, item.Ordinal, item.Applicability,
            Inspect = Text(item.Inspect, culture, sheet.PrimaryLanguage) ?? "",
            InspectionDetails = Text(item.InspectionDetails, culture, sheet.PrimaryLanguage) ?? "",
            Conclusion = result?.Conclusion ?? 0, Comment = result?.Comment ?? "",
            SubItems = item.SubItems.OrderBy(i => i.Ordinal).Select(i => ItemDto(i, inspection, sheet, culture)).ToList(),
        };
    }

    static string? Text(JsonElement? text, string? culture, string? primary)
    {
        if (text is not { } e) return null;
        if (e.ValueKind == JsonValueKind.String) return e.GetString();
        if (e.ValueKind != JsonValueKind.Object) return null;
        var byCulture = e.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetString(), StringComparer.OrdinalIgnoreCase);
        if (culture is not null && byCulture.TryGetValue(culture, out var exact)) return exact;
        var language = culture?.Split('-')[0];
        var near = byCulture.FirstOrDefault(p => language is not null && p.Key.Split('-')[0].Equals(language, StringComparison.OrdinalIgnoreCase));
        if (near.Value is not null) return near.Value;
        return primary is not null && byCulture.TryGetValue(primary, out var first) ? first : byCulture.Values.FirstOrDefault();
    }

    public enum EditResult { Done, NotFound, Signed, Invalid }

    /// <summary>PATCH /VehicleInspectionItemResults/Patch: a conclusion and comment for one item.</summary>
    public EditResult UpdateItem(long inspectionId, long itemId, int? conclusion, string? comment) => Read(() =>
    {
        if (_s.Inspections.FirstOrDefault(i => i.Id == inspectionId) is not { } inspection) return EditResult.NotFound;
        if (inspection.SignedOn is not null) return EditResult.Signed;
        if (inspection.Results.FirstOrDefault(r => r.ItemId == itemId) is not { } result) return EditResult.NotFound;
        if (conclusion is not null) result.Conclusion = conclusion.Value;
        result.Comment = comment ?? result.Comment;
        return EditResult.Done;
    });

    /// <summary>POST …/AddAttachmentsToInspectionItem: base64 pictures kept with the item.</summary>
    public EditResult AddAttachments(long inspectionId, long itemId, IReadOnlyList<string> base64)
    {
        var files = new List<byte[]>();
        foreach (var text in base64)
        {
            try { files.Add(Convert.FromBase64String(text)); }
            catch (FormatException) { return EditResult.Invalid; }
        }
        return Read(() =>
        {
            if (_s.Inspections.FirstOrDefault(i => i.Id == inspectionId) is not { } inspection) return EditResult.NotFound;
            if (inspection.SignedOn is not null) return EditResult.Signed;
            if (inspection.Results.FirstOrDefault(r => r.ItemId == itemId) is not { } result) return EditResult.NotFound;
            result.Attachments.AddRange(files);
            return EditResult.Done;
        });
    }

    /// <summary>PATCH /VehicleInspections/Patch?id=: the signature closes the inspection.</summary>
    public EditResult Sign(long inspectionId, string? signature) => Read(() =>
    {
        if (string.IsNullOrWhiteSpace(signature)) return EditResult.Invalid;
        if (_s.Inspections.FirstOrDefault(i => i.Id == inspectionId) is not { } inspection) return EditResult.NotFound;
        if (inspection.SignedOn is not null) return EditResult.Signed;
        inspection.Signature = signature;
        inspection.SignedOn = Now;
        return EditResult.Done;
    });

    /// <summary>Signed inspections on or before the date, newest first, paged by skip/take,
    /// for one vehicle (as truck or trailer) or one registration number.</summary>
    public List<object> InspectionHistory(DateTime? signedOnOrBefore, int skip, int take, long? administrationId, string? registration) => Read(() =>
    {
        static string Plate(string? s) => new string((s ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        var plate = Plate(registration);
        return _s.Inspections
            .Where(i => i.SignedOn is not null && (signedOnOrBefore is null || i.SignedOn <= signedOnOrBefore))
            .Where(i => administrationId is null || i.TruckId == administrationId || i.TrailerId == administrationId)
            .Where(i => plate.Length == 0 || Plate(i.TruckRegistrationNumber) == plate || Plate(i.TrailerRegistrationNumber) == plate)
            .OrderByDescending(i => i.SignedOn).ThenByDescending(i => i.Id)
            .Skip(Math.Max(0, skip)).Take(take > 0 ? take : int.MaxValue)
            .Select(i => (object)new
            {
                i.Id, i.Signature, i.SignedOn, i.Conclusion, i.EmployeeId, i.TruckId, i.TrailerId, i.TruckRegistrationNumber,
                i.TrailerRegistrationNumber, i.TruckMileage, i.InspectionLatitude, i.InspectionLongitude, i.InspectionAddress,
                i.SheetId, i.CustomFieldValue, i.EngineTotalHoursOfOperation,
            }).ToList();
    });

    /// <summary>ReportResultDTO with a PDF of the inspection; null when it is unknown.</summary>
    public object? InspectionReport(long inspectionId) => Read<object?>(() =>
    {
        if (_s.Inspections.FirstOrDefault(i => i.Id == inspectionId) is not { } inspection) return null;
        var sheet = Sheet(inspection.SheetId);
        var culture = inspection.Culture ?? sheet?.PrimaryLanguage;
        string Conclusion(int c) => c switch { 1 => "Failed", 2 => "Passed", 3 => "Rectified", _ => "Not checked" };
        var title = $"Vehicle inspection {inspection.Id}";
        var lines = new List<string>
        {
            $"Sheet: {sheet?.Name}",
            $"Vehicle: {inspection.TruckRegistrationNumber ?? Vehicle(inspection.TruckId)?.Description ?? "-"}",
            $"Trailer: {inspection.TrailerRegistrationNumber ?? "-"}",
            $"Inspector: {Employee(inspection.EmployeeId)?.FullName ?? User(inspection.EmployeeId)?.FullName ?? inspection.EmployeeId.ToString()}",
            $"Started: {inspection.Created:yyyy-MM-dd HH:mm}",
            $"Signed: {(inspection.SignedOn is { } s ? s.ToString("yyyy-MM-dd HH:mm") : "not signed")}",
            $"Mileage: {inspection.TruckMileage:0} km",
        };
        if (sheet?.EnableCustomField == true) lines.Add($"{sheet.CustomFieldName}: {inspection.CustomFieldValue}");
        if (inspection.EngineTotalHoursOfOperation is { } hours) lines.Add($"Engine hours: {hours}");
        lines.Add($"Location: {inspection.InspectionAddress} ({inspection.InspectionLatitude:0.#####}, {inspection.InspectionLongitude:0.#####})");
        lines.Add($"Conclusion: {(inspection.SignedOn is null ? "Open" : Conclusion(inspection.Conclusion))}");
        lines.Add("");
        foreach (var category in (sheet?.Items ?? new()).OrderBy(i => i.Ordinal))
        {
            lines.Add(Text(category.Inspect, culture, sheet?.PrimaryLanguage) ?? "");
            foreach (var item in (category.SubItems.Count == 0 ? new() { category } : category.SubItems).OrderBy(i => i.Ordinal))
            {
                var result = inspection.Results.FirstOrDefault(r => r.ItemId == item.Id);
                var line = $"    {Text(item.Inspect, culture, sheet?.PrimaryLanguage)}: {Conclusion(result?.Conclusion ?? 0)}";
                if (!string.IsNullOrWhiteSpace(result?.Comment)) line += $" - {result.Comment}";
                if (result?.Attachments.Count > 0) line += $" ({result.Attachments.Count} photo(s))";
                lines.Add(line);
            }
        }
        return new { Success = true, IsCompressedStream = false, ReportTitle = title, Messages = Array.Empty<string>(), ReportData = Pdf.Build(title, lines) };
    });
}
