/*
 * Builds the home page: a progress bar above a web view whose source is bound to the view model's
 * SourceUrl, with the view model as binding context. The constructor routes the web view's events
 * through helper forwarders to the view model and to this page, then marks the page ready; the
 * public handlers throw if they run before that. Each load restarts the progress animation, a back
 * press goes through the view model's history, and dialogs run as async work started on the
 * calling thread.
 */
using System;

using App.Views.HomeHelpers;
using Mivevan.Controls;
using Mivevan.ViewModels;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Core.CompilerServices;

using Xamarin.Forms;
namespace Mivevan.Views {
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class HomeView : ContentPage {
    internal HomeViewModel viewModel;
    internal ProgressBar progressBar;
    internal FSharpAsync<string> showDialogCEWithResult;
    internal int initializationState;

    public HomeView() {
      // A reference cell that points at this page before the helpers get it, so the delayed dialog
      // computation can reach the page.
      FSharpRef<HomeView> self = new FSharpRef<HomeView>(null);
      self.contents = this;
      viewModel = new HomeViewModel();
      BindingContext = viewModel;
      progressBar = new ProgressBar();
      var webView = new ExtendedWebView { VerticalOptions = LayoutOptions.FillAndExpand };
      // The binding follows the SourceUrl path, so any set of SourceUrl, including one from
      // navigateBack, makes the web view load that address.
      webView.SetBinding(WebView.SourceProperty, nameof(HomeViewModel.SourceUrl));
      Content = new StackLayout { Children = { progressBar, webView } };
      // Each of these four lines subscribes one web view event through the helper's subscribe and
      // unsubscribe pair, then forwards it to the view model or this page.
      CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent(new HomeViewAsyncHelpers.NavigatedSubscriber(webView), new HomeViewAsyncHelpers.NavigatedUnsubscriber(webView), new HomeViewAsyncHelpers.NavigatedEventFactory()), new HomeViewAsyncHelpers.ViewModelNavigatedForwarder(viewModel));
      CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent(new HomeViewAsyncHelpers.WebViewNavigatedSubscriber(webView), new HomeViewAsyncHelpers.WebViewNavigatedUnsubscriber(webView), new HomeViewAsyncHelpers.WebNavigatedEventFactory()), new HomeViewAsyncHelpers.HomeViewNavigatedForwarder(this));
      CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent(new HomeViewAsyncHelpers.NavigatingSubscriber(webView), new HomeViewAsyncHelpers.NavigatingUnsubscriber(webView), new HomeViewAsyncHelpers.NavigatingEventFactory()), new HomeViewAsyncHelpers.ViewModelNavigatingForwarder(viewModel));
      CommonExtensions.AddToObservable(RuntimeHelpers.CreateEvent(new HomeViewAsyncHelpers.ShowFileChooserSubscriber(webView), new HomeViewAsyncHelpers.ShowFileChooserUnsubscriber(webView), new HomeViewAsyncHelpers.ShowFileChooserHandlerFactory()), new HomeViewAsyncHelpers.HomeViewDialogForwarder(this));
      // Delay wraps the helper, so nothing in it runs until the async value is started.
      showDialogCEWithResult = ExtraTopLevelOperators.DefaultAsyncBuilder.Delay(new HomeViewAsyncHelpers.DelayedActionSheetAsync(this, self));
      // Set last; the handlers below call FailInit, which throws, if they run before this point.
      initializationState = 1;
    }

    public void webViewNavigated(WebNavigatedEventArgs e) {
      if (initializationState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
      progressBar.Progress = 0;
      // Animates from 0 to 1 over 5000 ms with cubic easing, on a timer rather than from real load
      // progress.
      progressBar.ProgressTo(1, 5000, Easing.CubicIn);
    }

    public void showDialog(FSharpFunc<string, Unit> callback) {
      if (initializationState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
      // StartImmediate runs the dialog on the current thread until its first wait, then returns
      // without waiting for the callback.
      FSharpAsync.StartImmediate(showDialogCE(callback), null);
    }

    internal FSharpAsync<Unit> showDialogCE(FSharpFunc<string, Unit> callback) {
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new HomeViewAsyncHelpers.ShowDialogCEAsync(this, callback));
    }

    protected override bool OnBackButtonPressed() {
      if (initializationState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
      // Returning true consumes the back press; false lets the platform's default back handling
      // run.
      return viewModel.navigateBack();
    }
  }
}
