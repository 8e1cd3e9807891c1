namespace EvdeVik.Views;

using CommunityToolkit.Maui.Extensions;
using EvdeVik.Views.TabPages;
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using EvdeVik.ViewModels;
using static Services.EnumServices.BundleEnum;
using MetroLog;
using Services.IServices;
using Services.Models;

public partial class TripsPage : BaseContentPage
{
}
