using EvdeVik.ApiService.Dto;
using EvdeVik.Services;
using EvdeVik.Utils;
using EvdeVik.Views.Administration;
using EvdeVik.Views.Administration.Departments;
using EvdeVik.Views.Administration.Employees;
using EvdeVik.Views.Administration.Vehicles;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;
using System.Linq;

namespace EvdeVik.Views;

public partial class AdministrationsPage : BaseContentPage
{
    public AdministrationsPage(ILogger<AdministrationsPage>? logger = null)
        : base(logger)
    {
        InitializeComponent();

        Title = Translations.Translate("Administration");

        adminHeader.SetPageTitle($"{App.CompanyName} {Translations.Translate("Administration")}");
        adminHeader.FilterArea = FilterAreaMask.CompanyRelated;
        adminHeader.FilterDepartment = FilterDepartmentMask.CompanyRelated;

        // Disable WholeCompany globally (not wanted on administration page)
        adminHeader.FilterArea &= ~FilterAreaMask.WholeCompany;

        _ = BuildButtons();
    }

    private async Task BuildButtons()
    {
        var buttons = new List<MenuButtonInfo>
        {
            new MenuButtonInfo(Translations.Translate("Vehicles"), Translations.Translate("VehicleAdministrationDescription"), VehicleIcons.VehicleAirport, () => vehicles.IsVisible = !vehicles.IsVisible) { 
                BackgroundColor = Styles.ColorSilverPink,
                ButtonTag = new MenuButtonInfo.Tag()
                {
                    ContentScrollView = vehicles
                }
            },
            new MenuButtonInfo(Translations.Translate("Driver"), Translations.Translate("DriverAdministrationDescription"), EmployeesIcons.EmployeeBodyguard, () => employees.IsVisible = !employees.IsVisible) {
                BackgroundColor = Styles.ColorLightGrayBeige,
                ButtonTag = new MenuButtonInfo.Tag()
                {
                    ContentScrollView = employees
                }
            },
            new MenuButtonInfo(Translations.Translate("Department"), Translations.Translate("DepartmentAdministrationDescription"), DepartmentsIcons.DepartmentAmbulanceOffice, () => departments.IsVisible = !departments.IsVisible) {
                BackgroundColor = Styles.ColorSandstone,
                ButtonTag = new MenuButtonInfo.Tag()
                {
                    ContentScrollView = departments
                }
            },
            new MenuButtonInfo(Translations.Translate("Assets"), Translations.Translate("AssetsAdministrationDescription"), AssetsIcons.AssetArchitect) {
                BackgroundColor = Styles.ColorCadetBlue,
                Command = new Command<Button?>(
                    async button =>
                    {
                        var navParameter = await CreateOneTimeNavParameterAsync();
                        await DoOnScreenAsync(
                        name: "Login",
                        page: () =>
                        {
                            var login = new LoginPage(navigationParameter: navParameter);
                            login.SetSideButtonsVisible(true);

                            login.LoginAction =
                                async (token, user) =>
                                {
                                    await DeactivateScreenAsync();
                                    if (!await ShowAssetsWindowAsync(button, token, user))
                                    {
                                        await ActivateScreenAsync();
                                    }
                                };

                            login.CancelAction =
                                async () =>
                                {
                                    await DeactivateScreenAsync();
                                    await Navigation.PopModalAsync(animated: true);
                                    await ActivateScreenAsync();
                                };

                            return login;
                        });
                    })
            },
            new MenuButtonInfo(Translations.Translate("Administration"), Translations.Translate("AdministrationDescription"), AdministrationsIcons.ListForm, () => administration.IsVisible = !administration.IsVisible) {
                BackgroundColor = Styles.ColorMarianBlue,
                ButtonTag = new MenuButtonInfo.Tag()
                {
                    ContentScrollView = administration
                }
            },
            new MenuButtonInfo(Translations.Translate("BASEnrollment"), Translations.Translate("BASEnrollmentDescription"), BaseStationsIcons.BaseSupportSignal, () => baseStations.IsVisible = !baseStations.IsVisible) 
            {
                BackgroundColor = Styles.ColorBackgroundAccentTransparent,
                ButtonTag = new MenuButtonInfo.Tag()
                {
                    ContentScrollView = baseStations
                }
            },
        };

#if DEBUG
        var array = await Assets.GetAllSvgNames();
        var sorted = new ObservableCollection<EvdeVik.ApiService.Dto.AssetDTO>();

        foreach (string icon in array)
        {
            var person = new EvdeVik.ApiService.Dto.AssetDTO()
            {
                Description = icon,
                Glyph = icon.Replace(".svg", ""),
            };

            sorted.Add(person);
        }

        sorted = [.. sorted.OrderBy(x => x.Description)];

        new IconSearch(icons, sorted);
#endif

        adminButtonList.LineSize = Styles.GridRowHeight;
        adminButtonList.SetListContent(new ButtonGridContentList(this, buttons));
    }

    #region Assets

    private bool ShowAssetsWindow(
        EvdeVik.ApiService.Dto.AssetDTO? assetInfo = null)
    {
        assets.Clear();

        bool enableAction(string option)
        {
            return Preferences.Default.Get("administrate_assets_" + option, false);
        };

        if (enableAction("any"))
        {
            assets.Add(new AdministrateAssetsInfo()
            {
                AssetInfo = assetInfo == null ? null : new()
                {
#pragma warning disable CS8629 // Implizite Nullüberprüfung: Möglicherweise NULL-Wert für "nullable"-Werttyp.
                    ID = (long)assetInfo.ID,
#pragma warning restore CS8629 // Implizite Nullüberprüfung: Möglicherweise NULL-Wert für "nullable"-Werttyp.
                    Abbreviation = assetInfo.Abbreviation,
                    Glyph = assetInfo.Glyph,
                    Description = assetInfo.Description,
                },

                Create = enableAction("create"),
                Read = enableAction("read") && assetInfo != null,
                Update = enableAction("update") && assetInfo != null,
                Delete = enableAction("delete") && assetInfo != null,
            });
        }

        // Return true if we changed the layout
        return WindowGenerator.FillGridWithContent(
            tableAssets,
            new ObservableCollection<AdministrateAssetsInfo>(assets));
    }

    private async Task<bool> ShowAssetsWindowAsync(
        Button? button,
        EvdeVik.ApiService.Dto.LoginTokenDTO? token,
        EvdeVik.ApiService.Dto.UserDTO? user)
    {
        if (button != null)
        {
            adminButtonList.ClearButtonSelection(button);
        }

        App.LoginToken = token;
        App.EnrolledUser = user;
        var layoutChanged =
            ShowAssetsWindow(null);

        if (!layoutChanged)
        {
            // scroll to login token
            await scrollViewAssets.ScrollToAsync(
                layoutAssets,
                ScrollToPosition.MakeVisible,
                true);
        }

        // Return true if we changed the layout
        return layoutChanged;
    }

    private void OnAssetsLoginWindowGrid_Center_Clicked(object sender, EventArgs e)
    {
        _ = ShowAssetsWindowAsync(null, token: null, user: null);
    }

    #endregion Assets
}
