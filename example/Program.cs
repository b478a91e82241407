// The phone's part, done on the console: what the Xamarin.Forms platform does for the app on a
// phone. Commands: open URL, back, file, quit; an action sheet's answer is the next line.
using System;
using System.Linq;
using Microsoft.FSharp.Core;
using Mivevan.Controls;
using Mivevan.ViewModels;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

// Init comes first so that Device.PlatformServices and the system resources are in place before
// the app and its page are built.
PhonePlatform.Init();
var app = new Mivevan.App();
var page = app.MainPage;
var viewModel = (HomeViewModel)page.BindingContext;
// Single throws unless the page holds exactly one ExtendedWebView, and the cast above throws
// unless the binding context is a HomeViewModel.
var webView = page.Descendants().OfType<ExtendedWebView>().Single();

void Permissions(string when) => Console.WriteLine($"permissions {when}: camera {CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera).Result}, storage {CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage).Result}");
void State() => Console.WriteLine($"url {viewModel.SourceUrl}, in progress {viewModel.InProgress}");
// Replays a page load the way the web view reports one: Navigating and then Navigated, with the
// same source. State prints between the two so the mid-load values are shown.
void Load(string url)
{
    var source = new UrlWebViewSource { Url = url };
    ((IWebViewController)webView).SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url));
    State();
    ((IWebViewController)webView).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
}

Permissions("before start");
app.SendStart();
Permissions("after start");
// Xamarin.Forms sends a page's action sheet through MessagingCenter only once the page is
// platform-enabled, and the handler below answers it there.
page.IsPlatformEnabled = true;
// Prints the title, the buttons and Cancel on one line. The typed line becomes the sheet's result,
// and an empty string is used at end of input.
MessagingCenter.Subscribe<Page, ActionSheetArguments>(app, Page.ActionSheetSignalName, (sender, sheet) =>
{
    Console.WriteLine($"{sheet.Title}: {string.Join(" | ", sheet.Buttons.Append(sheet.Cancel))}");
    var answer = Console.ReadLine() ?? "";
    Console.WriteLine($"> {answer}");
    sheet.SetResult(answer);
});
// When the app itself sets a new Source (a back press, say), the load is replayed for that URL.
webView.PropertyChanged += (sender, e) =>
{
    if (e.PropertyName == WebView.SourceProperty.PropertyName) Load(((UrlWebViewSource)webView.Source).Url);
};
Load(((UrlWebViewSource)webView.Source).Url);
State();

// State runs as the loop's step, after every command. The loop ends when input ends, and unknown
// commands do nothing.
for (string line; (line = Console.ReadLine()) != null; State())
{
    Console.WriteLine($"> {line}");
    // Splitting only at the first space keeps any later spaces in the URL.
    var command = line.Split(' ', 2);
    switch (command[0])
    {
        case "open":
            Load(command[1]);
            break;
        case "back":
            // False means the page did not take the press, so a phone would close the app.
            if (!page.SendBackButtonPressed())
            {
                Console.WriteLine("the page does not keep the back press: the app ends");
                return;
            }
            break;
        case "file":
            webView.ShowFileChooser(FuncConvert.FromAction<string>(path => Console.WriteLine($"the site receives \"{path}\"")));
            break;
        case "quit":
            return;
    }
}
