namespace EvdeVik.Views;

using CommunityToolkit.Maui.Extensions;
using System.Text.Json;
using Microsoft.Extensions.Logging.Abstractions;
using MetroLog;

public partial class TripsPage : BaseContentPage
{
}
