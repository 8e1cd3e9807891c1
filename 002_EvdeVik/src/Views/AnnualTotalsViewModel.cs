/*
 * Loads one employee's yearly private, business and total distances for a chosen year and exposes
 * them as bound properties plus a two-slice doughnut chart. The constructor preselects the current
 * year. InitializeAsync must run before any chart is built, because it caches the two theme
 * colours used as slice fills and then does the first load. SelectYear lets the user pick one of
 * the last five years and reloads through the same GetMileageTotals path. Every property setter
 * skips the change notification when the value is unchanged.
 */
using Application = Microsoft.Maui.Controls.Application;
using Color = Microsoft.Maui.Graphics.Color;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.Services;
using EvdeVik.Resx;
using EvdeVik.ApiService;
using EvdeVik.ApiService.Dto.Trips;
using EvdeVik.Helpers.Extensions;
using LiveChartsCore;
using LiveChartsCore.Kernel;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.Painting;

namespace EvdeVik.Views;

public partial class AnnualTotalsViewModel : BaseViewModel
{
    private readonly INavigationService _navigationService;
    private readonly IApiManager _apiManager;
    private readonly ISessionService _sessionService;

    /// <summary>
    /// Both are null until InitializeAsync reads them from the application resources.
    /// </summary>
    private Color _secondaryActionColor;
    private Color _primaryActionColor;

    public AnnualTotalsViewModel(
        INavigationService navigationService,
        IApiManager apiManager,
        ISessionService sessionService)
    {
        _navigationService = navigationService;
        _apiManager = apiManager;
        _sessionService = sessionService;

        // Kept as text to match the action-sheet result assigned in SelectYear; GetMileageTotals
        // parses it back to an int.
        SelectedYear = DateTime.Now.Year.ToString();
    }

    public override async Task InitializeAsync()
    {
        // The colours are cached before the first load because the pie series built in
        // GetMileageTotals reads them for the slice fills.
        Application.Current.Resources.TryGetValue("PrimaryActionColor", out var primaryActionColorValue);
        _primaryActionColor = (Color)primaryActionColorValue!;

        Application.Current.Resources.TryGetValue("SecondaryActionColor", out var secondaryActionColorValue);
        _secondaryActionColor = (Color)secondaryActionColorValue!;

        await GetMileageTotals(SelectedYear);
    }

    private async Task GetMileageTotals(string year)
    {
        // All three guards must pass or nothing happens: the year text must parse, a user must be
        // selected (non-zero id) and the year must be non-zero. A null or non-numeric year makes
        // no request.
        if (int.TryParse(year, out var yearInt) &&
            _sessionService.SelectedUserId != 0 &&
            yearInt != 0)
        {
            EmployeeTotalDistanceDto? annualTotals = await _apiManager.GetEmployeeTotalDistance(yearInt, _sessionService.SelectedUserId);

            // A null response leaves every value from the previous load in place.
            if (annualTotals is not null)
            {
                // The updates are queued to the main thread because they drive bound UI, so this
                // method can return before the values change.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    // decimal.ToInt32 truncates toward zero, so 1234.9 km shows as 1234. A value
                    // outside the int range throws OverflowException.
                    PrivateMileage = decimal.ToInt32(annualTotals.PrivateDistance);
                    BusinessMileage = decimal.ToInt32(annualTotals.BusinessDistance);
                    TotalMileage = decimal.ToInt32(annualTotals.TotalDistance);

                    // Without a norm, the quota and the progress keep whatever an earlier load
                    // set.
                    if (annualTotals.MobilityNormPrivateDistance.HasValue)
                    {
                        PrivateMileageQuota = decimal.ToInt32(annualTotals.MobilityNormPrivateDistance.Value);

                        if (PrivateMileageQuota != 0)
                        {
                            // The float cast avoids integer division. For 4400 km against a 10000
                            // km quota, 4400 / 10000 * 0.88 = 0.3872, and 12000 km gives 1.056, so
                            // the value exceeds 0.88 once the quota is passed.
                            PrivateProgress = (float)PrivateMileage / PrivateMileageQuota * 0.88f;
                            RaisePropertyChanged(nameof(PrivateProgress));
                        }
                    }

                    // The flag is set only when a quota exists and is strictly exceeded, so
                    // exactly 10000 of 10000 does not set it.
                    LimitReached = (PrivateMileageQuota != 0) && (PrivateMileage > PrivateMileageQuota);

                    // A new array is built on every load, so the reference-based Equals in the
                    // setter always lets the notification through. InnerRadius 115 makes both
                    // slices doughnut rings. The private slice's centre label reads PrivateMileage
                    // when the formatter runs, not when the series is built.
                    MileageSeries =
                    [
                        // Private Mileage Series
                        new PieSeries<double>
                        {
                            Values = [PrivateMileage],
                            InnerRadius = 115,
                            Name = AppResources.Private,
                            HoverPushout = 8,
                            Fill = new SolidColorPaint(_primaryActionColor.ToSKColor()),
                            DataLabelsPosition = PolarLabelsPosition.ChartCenter,
                            DataLabelsFormatter = label => $"{PrivateMileage} km",
                        },

                        // Business Mileage Series
                        new PieSeries<double>
                        {
                            Values = [BusinessMileage],
                            InnerRadius = 115,
                            Name = AppResources.Business,
                            HoverPushout = 8,
                            Fill = new SolidColorPaint(_secondaryActionColor.ToSKColor()),
                            DataLabelsPosition = PolarLabelsPosition.End,
                            DataLabelsRotation = 30,
                        }
                    ];
                });
            }
        }
    }

    private ISeries[] _mileageSeries = null!;
    public ISeries[] MileageSeries
    {
        get => _mileageSeries;
        set
        {
            if (Equals(_mileageSeries, value)) return;
            _mileageSeries = value;
            RaisePropertyChanged(nameof(MileageSeries));
        }
    }

    private int _totalMileage = 0;
    public int TotalMileage
    {
        get => _totalMileage;
        set
        {
            if (_totalMileage == value) return;
            _totalMileage = value;
            RaisePropertyChanged(nameof(TotalMileage));
        }
    }

    private int _businessMileage = 0;
    public int BusinessMileage
    {
        get => _businessMileage;
        set
        {
            if (_businessMileage == value) return;
            _businessMileage = value;
            RaisePropertyChanged(nameof(BusinessMileage));
        }
    }

    private int _privateMileage = 0;
    public int PrivateMileage
    {
        get => _privateMileage;
        set
        {
            if (_privateMileage == value) return;
            _privateMileage = value;
            RaisePropertyChanged(nameof(PrivateMileage));
        }
    }

    private int _privateMileageQuota = 0;
    public int PrivateMileageQuota
    {
        get => _privateMileageQuota;
        set
        {
            if (_privateMileageQuota == value) return;
            _privateMileageQuota = value;
            RaisePropertyChanged(nameof(PrivateMileageQuota));
        }
    }

    private long _employeeId = 0;
    public long EmployeeId
    {
        get => _employeeId;
        set
        {
            if (_employeeId == value) return;
            _employeeId = value;
            RaisePropertyChanged(nameof(EmployeeId));
        }
    }

    private bool _limitReached = false;
    public bool LimitReached
    {
        get => _limitReached;
        set
        {
            if (_limitReached == value) return;
            _limitReached = value;
            RaisePropertyChanged(nameof(LimitReached));
        }
    }

    [RelayCommand]
    private async Task Cancel()
    {
        // The MainTabs container is returned to its root before PopPage is called on it, and the
        // two awaits keep that order.
        var navigationContainer = _navigationService.GetNavigationContainer(NavigationContainer.MainTabs);
        await navigationContainer.PopToRoot(true);
        await navigationContainer.PopPage(true, true);
    }

    [RelayCommand]
    private async Task SelectYear()
    {
        // The choices are the current year and the four before it, newest first: for a current
        // year Y the list is Y, Y-1, Y-2, Y-3, Y-4.
        var years = Enumerable.Range(0, 5).Select(n => (DateTime.Now.Year - n).ToString());

        var result = await Application.Current!.MainPage!.DisplayActionSheet(
            AppResources.SelectYear,
            AppResources.Cancel!,
            null,
            [.. years]);

        // Choosing Cancel keeps the previous year and skips the reload. Any other result,
        // including null, becomes SelectedYear, and the TryParse guard then blocks a request for
        // non-numeric text.
        if (result != AppResources.Cancel)
        {
            SelectedYear = result;
            await GetMileageTotals(SelectedYear);
        }
    }

    private string _selectedYear = null!;
    public string SelectedYear
    {
        get => _selectedYear;
        set
        {
            if (string.Equals(_selectedYear, value, StringComparison.Ordinal)) return;
            _selectedYear = value;
            RaisePropertyChanged(nameof(SelectedYear));
        }
    }

    private float _privateProgress;
    public float PrivateProgress
    {
        get => _privateProgress;
        set
        {
            if (_privateProgress == value) return;
            _privateProgress = value;
            RaisePropertyChanged(nameof(PrivateProgress));
        }
    }

    private string label(ChartPoint<double, DoughnutGeometry, LabelGeometry> label) => $"{_privateMileage} km";
}
