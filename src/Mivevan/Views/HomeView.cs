using System;

using App.Views.HomeHelpers;
using Mivevan.ViewModels;
using Microsoft.FSharp.Control;
using Microsoft.FSharp.Core;

using Xamarin.Forms;
namespace Mivevan.Views {
  [Serializable()]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class HomeView : ContentPage {
    internal HomeViewModel viewModel;
    internal ProgressBar progressBar;
    internal FSharpAsync<string> showDialogCEWithResult;
    internal int initializationState;

    public void webViewNavigated(WebNavigatedEventArgs e) {
      // FailInit throws if this runs before the page's constructor has finished.
      if (initializationState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
      // Resetting to 0 makes each navigation restart the 5-second animation from empty.
      progressBar.Progress = 0;
      var t = progressBar.ProgressTo(1, 5000, Easing.CubicIn);
    }

    public void showDialog(FSharpFunc<string, Unit> callback) {
      var HomeView = this;
      if (initializationState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
      var clo1 = HomeView.showDialogCE(callback);
      // Runs on the calling thread until its first wait.
      FSharpAsync.StartImmediate(clo1, null);
    }

    internal FSharpAsync<Unit> showDialogCE(FSharpFunc<string, Unit> callback) {
      return ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<Unit>(new HomeViewAsyncHelpers.ShowDialogCEAsync(this, callback));
    }

    /// <summary>
    /// Returning true keeps the back press inside the page.
    /// </summary>
    protected override bool OnBackButtonPressed() {
      if (initializationState < 1) LanguagePrimitives.IntrinsicFunctions.FailInit();
      return viewModel.navigateBack();
    }
  }
}
