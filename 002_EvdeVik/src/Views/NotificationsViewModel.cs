/*
 * NotificationsViewModel fills a grouped notifications list with generated sample data and handles
 * the list's commands. InitializeAsync splits the built-in text `_bsText` into words and builds
 * random NotificationDTO items from them for the last 20 days. CreateGroups turns these into one
 * NotificationGroup per day, and the result replaces NotificationCollection on the main thread.
 * Refresh clears the list and runs InitializeAsync again. Tapping a notification toggles its
 * expansion and marks it read. MarkAsRead marks every notification read once the user confirms.
 */
using EvdeVik.ApiService.Dto;
using EvdeVik.Helpers.Extensions;
using EvdeVik.Models;
using EvdeVik.Resx;
using System.Collections.ObjectModel;
using System.Windows.Input;
using AsyncAwaitBestPractices.MVVM;
using CommunityToolkit.Mvvm.Input;
using EvdeVik.Services;
using Microsoft.Extensions.Logging;

namespace EvdeVik.Views;

public partial class NotificationsViewModel : BaseViewModel
{
    private readonly ILogger<NotificationsViewModel> _loggingService;
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Word pool filled by InitializeAsync; GetRandomSentance indexes into it, so it must run after
    /// that split.
    /// </summary>
    private string[] _bsSplit;
    private readonly string _bsText =
"Title: Unveiling the Veil: A Discourse on Bullshit\n\n" +
"Introduction\n\n" +
"In the realm of human discourse, there exists a peculiar yet ubiquitous phenomenon — bullshit. " +
"Despite its pervasive presence, the concept of bullshit often eludes precise definition, shrouded in ambiguity and subjectivity. " +
"This essay endeavors to unravel the layers of this enigmatic entity, exploring its manifestations, implications, and perhaps, its unexpected virtues.\n\n" +
"Defining Bullshit: A Philosophical Odyssey\n\n" +
"To grapple with the notion of bullshit, one must first embark on a philosophical odyssey to delineate its essence. " +
"Philosopher Harry Frankfurt famously dissected bullshit in his seminal work, \"On Bullshit,\" distinguishing it from lies. " +
"While lies distort truth, bullshit, according to Frankfurt, disregards truth altogether. " +
"It is a form of communication that is indifferent to facts and reality, crafted solely to impress, persuade, or deceive.\n\n" +
"Manifestations of Bullshit: From the Mundane to the Profound\n\n" +
"Bullshit permeates various facets of human interaction, from casual conversations to political rhetoric. " +
"In everyday discourse, it manifests as embellished anecdotes, exaggerated claims, and empty pleasantries — a social lubricant masking insincerity. " +
"In the political arena, it morphs into grandiose promises, misleading narratives, and manipulative rhetoric, undermining the trust between governors and governed.\n\n" +
"However, the realm of bullshit extends beyond mere linguistic acrobatics. " +
"It infiltrates academia, where jargon-laden prose and pseudo-intellectualism obscure rather than illuminate knowledge. " +
"It infiltrates the corporate world, where buzzwords and management-speak obfuscate rather than clarify strategies. " +
"Bullshit, thus, thrives in environments where appearances reign supreme, and substance takes a backseat.\n\n" +
"The Perils of Bullshit: Erosion of Truth and Trust\n\n" +
"While bullshit may appear harmless, its proliferation poses profound dangers to society. " +
"At its core lies a disregard for truth and authenticity, corroding the very fabric of meaningful discourse. " +
"When truth becomes malleable, and sincerity a rarity, trust — the bedrock of human relationships and institutions — erodes. " +
"In the post-truth era, where alternative facts and fake news proliferate, the line between reality and fabrication blurs, leaving society adrift in a sea of uncertainty.\n\n" +
"Moreover, the prevalence of bullshit engenders cynicism and apathy, as individuals become disillusioned with the authenticity of communication. " +
"When words lose their weight and meaning, genuine connection becomes elusive, fostering a sense of alienation and disengagement.\n\n" +
"The Unexpected Virtues of Bullshit: A Paradoxical Perspective\n\n" +
"Paradoxically, amidst the chaos wrought by bullshit, there exist hidden virtues waiting to be unearthed. " +
"Bullshit, with its capacity to defy logic and conventions, serves as a catalyst for creativity and innovation. " +
"In the realm of art, literature, and satire, bullshit becomes a tool for subversion, challenging societal norms and prompting introspection.\n\n" +
"Furthermore, bullshit possesses an inherent absurdity that invites laughter and levity, offering respite from the grim realities of existence. " +
"In the hands of comedians and satirists, bullshit becomes fodder for entertainment, transforming the mundane into the extraordinary.\n\n" +
"Conclusion: Navigating the Labyrinth of Bullshit\n\n" +
"In conclusion, the phenomenon of bullshit remains a perplexing yet pervasive aspect of human communication. " +
"While its proliferation threatens the integrity of truth and trust, it also harbors unexpected virtues — from its role as a catalyst for creativity to its capacity for inducing laughter. " +
"As we navigate the labyrinth of bullshit, let us tread cautiously, discerning between the benign and the pernicious, while remaining vigilant guardians of truth and authenticity in an increasingly surreal world.";

    public NotificationsViewModel(ILogger<NotificationsViewModel> loggingService, IDialogService dialogService)
    {
        _loggingService = loggingService;
        _dialogService = dialogService;
        
    }

    /// <summary>
    /// Each of the 20 days (i = 0 is today) gets between 1 and 4 notifications, because
    /// Random.Next's upper bound is exclusive. For example, a run can give 3 items dated today and
    /// 1 item dated yesterday.
    /// </summary>
    public override Task InitializeAsync()
    {
        var random = new Random();

        var notifications = new List<NotificationDTO>();
        // Splitting on a single space keeps paragraph breaks inside tokens. "Introduction\n\n" is
        // joined to the next sentence with no space, so some words contain newlines.
        _bsSplit = _bsText.Split(" ");
        for (int i = 0; i < 20; i++)
        {
            var randomSize = random.Next(1, 5);
            for (int j = 0; j < randomSize; j++)
            {
                notifications.Add(new NotificationDTO
                {
                    IsRead = random.Next(2) == 1,
                    SentDate = DateTime.Today.AddDays(-i),
                    Message = GetRandomSentance(random.Next(20, 30), random),
                    Title = GetRandomSentance(random.Next(3, 5), random),
                });
            }
        }

        // The collection is bound to the UI, so ReplaceRange is posted to the main thread.
        // InitializeAsync returns without waiting for that update to run.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            NotificationCollection.ReplaceRange(CreateGroups(notifications));
        });
        return base.InitializeAsync();
    }

    /// <summary>
    /// Picks `length` words with replacement from `_bsSplit` and joins them with spaces. The result
    /// always ends in a trailing space, and a length of 0 gives an empty string.
    /// </summary>
    private string GetRandomSentance(int length, Random random)
    {
        var message = string.Empty;
        for(int i = 0; i < length; i++)
        {
            message += _bsSplit[random.Next(0, _bsSplit.Length)] + " ";
        }
        return message;
    }

    private ObservableRangeCollection<NotificationGroup> _notificationCollection = [];

    public ObservableRangeCollection<NotificationGroup> NotificationCollection
    {
        get => _notificationCollection;
        private set
        {
            // Equals compares references here, so assigning the same collection instance raises no
            // change notification.
            if (Equals(_notificationCollection, value))
            {
                return;
            }

            _notificationCollection = value;
            RaisePropertyChanged(nameof(NotificationCollection));
        }
    }

    private bool _isRefreshing;

    /// <summary>
    /// Bound to the pull-to-refresh state; ExecuteRefreshCommand sets it back to false after
    /// reloading.
    /// </summary>
    public bool IsRefreshing
    {
        get => _isRefreshing;
        set
        {
            if (_isRefreshing == value)
            {
                return;
            }

            _isRefreshing = value;
            RaisePropertyChanged(nameof(IsRefreshing));
        }
    }

    /// <summary>
    /// Returns null for a null or empty list instead of an empty list. Sorting by date descending
    /// before GroupBy makes the groups come out newest day first. GroupBy keeps the order in which
    /// each key first appears.
    /// </summary>
    private IList<NotificationGroup> CreateGroups(IList<NotificationDTO> notifications)
    {
        if (notifications == null || notifications.Count == 0)
        {
            return null;
        }

        var groupList = new List<NotificationGroup>();
        // Grouping uses only the Date part, so items sent at different times on the same day share
        // one group.
        var groups = notifications.OrderByDescending(x => x.SentDate.Date).GroupBy(x => x.SentDate.Date);
        foreach (var group in groups)
        {
            var collection = new ObservableCollection<NotificationDTO>(group.ToList());
            groupList.Add(new NotificationGroup(collection));
        }

        return groupList;
    }

    /// <summary>
    /// The toolkit's source generator exposes this method as NotificationTappedCommand for the view
    /// to bind.
    /// </summary>
    [RelayCommand]
    private void NotificationTapped(NotificationDTO notification)
    {
        // A second tap collapses the item but leaves it read, since IsRead is only ever set to
        // true here.
        notification.IsExpanded = !notification.IsExpanded;
        notification.IsRead = true;
    }

    private ICommand _refeshCommand;

    /// <summary>
    /// The command is created on first access and cached in `_refeshCommand`, so the binding always
    /// gets the same instance.
    /// </summary>
    public ICommand RefreshCommand => _refeshCommand ?? (_refeshCommand = new AsyncCommand(ExecuteRefreshCommand));

    private async Task ExecuteRefreshCommand()
    {
        try
        {
            // Both the Clear and the later ReplaceRange go through BeginInvokeOnMainThread, so the
            // list is emptied before it is refilled.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                NotificationCollection.Clear();
            });

            await InitializeAsync();

            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Clears the refresh indicator on the main thread, where bound properties are
                // updated.
                IsRefreshing = false;
            });
        }
        catch (Exception e)
        {
            // The log message includes only the exception's InnerException, which is null when the
            // exception has no inner one.
            _loggingService.LogInformation($"Loading notifications failed: {e.InnerException}");
        }
    }

    private ICommand _remainingItemsThresholdReachedCommand;

    /// <summary>
    /// Created lazily like RefreshCommand. It uses the synchronous Command type rather than
    /// AsyncCommand.
    /// </summary>
    public ICommand RemainingItemsThresholdReachedCommand =>
        _remainingItemsThresholdReachedCommand ??
        (_remainingItemsThresholdReachedCommand = new Command(ExecuteRemainingSearchItems));


    private void ExecuteRemainingSearchItems()
    {
    }

    /// <summary>
    /// Generated as MarkAsReadCommand. Nothing changes unless the confirmation dialog returns true.
    /// </summary>
    [RelayCommand]
    private async Task MarkAsRead()
    {
        var response = await _dialogService.ShowOkCancelDialog(AppResources.AreYouSure, AppResources.NotificationsMarkedAsRead);
        if (response)
        {
            // NotificationCollection holds groups, and each group is enumerated for its
            // NotificationDTO items. Only the groups loaded at the time of the call are updated.
            foreach (var collection in NotificationCollection)
            {
                foreach (var notification in collection)
                {
                    notification.IsRead = true;
                }
            }
        }
    }

    private ICommand _closeCommand;
    public ICommand CloseCommand => _closeCommand ?? (_closeCommand = new AsyncCommand(ExecuteCloseCommand));

    private async Task ExecuteCloseCommand()
    {
        // Clears the busy state before the page is popped, so the page does not close while still
        // marked busy.
        SetBusy(false);
        await CoreMethods.PopPageModel(false, true);
    }
}
