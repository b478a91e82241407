/*
 * Drives the app the way example/Program.cs does, but with assertions. The constructor builds the
 * app and finds its view model and its single web view. Navigate replays a load and checks the
 * view model. UseNewMediaFolder points CrossMedia at an empty folder through MEDIA_FOLDER.
 * ChooseFile answers the action sheet under a chosen UI culture and returns the path the site
 * gets.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.FSharp.Core;
using Mivevan.Controls;
using Mivevan.ViewModels;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

/// <summary>Each test starts the app as the phone's platform does, with the platform stand-in.</summary>
public class AppTests
{
    private readonly Mivevan.App app;
    private readonly Page page;
    private readonly HomeViewModel viewModel;
    private readonly ExtendedWebView webView;
    /// <summary>
    /// Holds the last sheet answered in ChooseFile, so a test can check its title and buttons.
    /// </summary>
    private ActionSheetArguments sheet;

    public AppTests()
    {
        PhonePlatform.Init();
        app = new Mivevan.App();
        page = app.MainPage;
        // This is set before any sheet can be raised, so sheets reach the MessagingCenter handler
        // in ChooseFile.
        page.IsPlatformEnabled = true;
        viewModel = (HomeViewModel)page.BindingContext;
        webView = page.Descendants().OfType<ExtendedWebView>().Single();
    }

    [Fact]
    public async Task StartAsksForTheCameraAndStoragePermissions()
    {
        // The CrossPermissions shown grants everything that is requested, so Granted here means
        // start asked for both permissions.
        app.SendStart();

        Assert.Equal(PermissionStatus.Granted, await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera));
        Assert.Equal(PermissionStatus.Granted, await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage));
    }

    [Fact]
    public void TheBackButtonStepsBackThroughThePagesVisited()
    {
        Navigate("http://localhost/a");
        Navigate("http://localhost/b");

        // After a then b, the press is kept and the source goes back to a.
        Assert.True(page.SendBackButtonPressed());
        Assert.Equal("http://localhost/a", ((UrlWebViewSource)webView.Source).Url);
        Navigate("http://localhost/a");
        // Once a is loaded again there is nothing left to go back to, so the press is not kept.
        Assert.False(page.SendBackButtonPressed());
    }

    [Fact]
    public void TheFileInputGetsANewPhotoFromTheCameraAndNothingWhenCancelled()
    {
        var folder = UseNewMediaFolder();

        // Answering "Camera" leads to TakePhotoAsync, which writes a new empty .jpg in the folder.
        var photo = ChooseFile("en-US", "Camera");
        Assert.Equal(folder, Path.GetDirectoryName(photo));
        Assert.True(File.Exists(photo));
        Assert.Equal("", ChooseFile("en-US", "Cancel"));
        Assert.Equal("", ChooseFile("en-US", ""));
    }

    [Fact]
    public void TheRussianSheetPicksTheNewestFileFromTheGallery()
    {
        var folder = UseNewMediaFolder();
        var older = Path.Combine(folder, "older.jpg");
        var newest = Path.Combine(folder, "newest.jpg");
        File.WriteAllText(older, "");
        File.WriteAllText(newest, "");
        // Both files may get the same write time, so older is moved one minute back to make newest
        // the single latest file by LastWriteTimeUtc.
        File.SetLastWriteTimeUtc(older, DateTime.UtcNow.AddMinutes(-1));

        Assert.Equal(newest, ChooseFile("ru-RU", "Галерея"));
        Assert.Equal("Выберите способ", sheet.Title);
        Assert.Equal(new[] { "Камера", "Галерея" }, sheet.Buttons);
    }

    /// <summary>The web view loads a page: Navigating sets the Url and InProgress, Navigated clears InProgress.</summary>
    private void Navigate(string url)
    {
        var source = new UrlWebViewSource { Url = url };
        ((IWebViewController)webView).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url));
        Assert.Equal(url, viewModel.SourceUrl);
        Assert.True(viewModel.InProgress);
        ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
        Assert.False(viewModel.InProgress);
    }

    private static string UseNewMediaFolder()
    {
        // Each test gets a new empty folder, so files from other tests are never picked.
        // CrossMedia reads the variable on every access.
        var folder = Directory.CreateTempSubdirectory().FullName;
        Environment.SetEnvironmentVariable("MEDIA_FOLDER", folder);
        return folder;
    }

    /// <summary>Taps the site's file input under the UI culture given, answers the sheet, and returns what the site receives.</summary>
    private string ChooseFile(string culture, string answer)
    {
        var uiCulture = CultureInfo.CurrentUICulture;
        // The culture is set before the chooser runs, so the sheet is built with texts for that
        // culture.
        CultureInfo.CurrentUICulture = new CultureInfo(culture);
        // The handler records the sheet and answers it at once. The page argument limits it to
        // sheets sent by this page.
        MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (sender, shown) => (sheet = shown).SetResult(answer), page);
        string received = null;
        try
        {
            // received is read straight after this call. That works because the sheet is answered
            // inside the send and the media calls return tasks that are already complete.
            webView.ShowFileChooser(FuncConvert.FromAction<string>(path => received = path));
        }
        finally
        {
            // This runs even if the chooser throws, so no stale handler answers later sheets and
            // the caller's culture is restored.
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            CultureInfo.CurrentUICulture = uiCulture;
        }
        return received;
    }
}
