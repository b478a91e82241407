/*
 * Builds the F# async workflow that lets a user pick a photo source from an action sheet and
 * returns the photo's file path, plus the small function objects that attach handlers to a web
 * view's events and forward them to the view or view model. On the photo path,
 * DelayedActionSheetAsync delays ShowActionSheetAsync and wraps it in a try-with.
 * ShowActionSheetAsync shows the variant keys and binds the pressed button to
 * VariantSelectionAsync, which takes a camera photo or opens the gallery and binds the MediaFile
 * to its Path. Any exception in that chain, and a null or empty choice, ends as the empty string.
 * Subscriber, unsubscriber, factory and bridge objects adapt curried F# callbacks to the web
 * view's Navigated, Navigating and onShowFileChooser events, and ShowDialogCEAsync awaits the
 * view's dialog result and hands it to a caller's callback.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App.Views.HomeHelpers
{
    internal static partial class HomeViewAsyncHelpers
    {
        /// <summary>
        /// Russian when the language is Ru, else English. This is the title of the camera or
        /// gallery sheet.
        /// </summary>
        internal static string ChooseWayText(Mivevan.Views.HomeView @this, Microsoft.FSharp.Core.Unit unit)
        {
            // The unit parameter is ignored, and ShowActionSheetAsync passes null for it. The text
            // is chosen from the view model's language on each call, so the sheet title always
            // follows the language in effect when the sheet is built.
            if (@this.viewModel.getLang().IsRu)
            {
                return "Выберите способ";
            }

            return "Choose a way";
        }
        /// <summary>
        /// Uses the same language test as ChooseWayText, and the unit parameter is ignored.
        /// DisplayActionSheet returns the text of the pressed button, so pressing cancel returns
        /// this string. VariantSelectionAsync then uses it as a dictionary key, and unless a
        /// variant key has the same text, that lookup throws and the outer try-with yields "".
        /// </summary>
        internal static string CancelText(Mivevan.Views.HomeView @this, Microsoft.FSharp.Core.Unit unit)
        {
            if (@this.viewModel.getLang().IsRu)
            {
                return "Отмена";
            }

            return "Cancel";
        }
        /// <summary>
        /// Handler result for every exception caught around the photo workflow. The exception is
        /// dropped and the workflow succeeds with "", so a caller sees the same result for a
        /// failure as for a null or empty choice.
        /// </summary>
        internal static Microsoft.FSharp.Control.FSharpAsync<string> ExceptionToEmptyAsync(System.Exception exception)
        {
            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.EmptyStringDefaultAsync());
        }

        /// <summary>
        /// Async body that completes at once with the string stored at construction.
        /// MediaPathToStringAsync uses it to turn a camera photo's path back into an
        /// FSharpAsync&lt;string&gt;.
        /// </summary>
        [System.Serializable]
        internal sealed class ResultStringAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public string value;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ResultStringAsync(string value)
            {
                this.value = value;
            }
            /// <summary>
            /// OnSuccess passes the value to the activation's success continuation, so the bind
            /// that awaited this async receives the path as its result.
            /// </summary>
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return ctxt.OnSuccess(this.value);
            }
        }
        /// <summary>
        /// Binder for the camera branch. It receives the MediaFile that the awaited TakePhotoAsync
        /// task produced and returns an async that yields that file's Path.
        /// </summary>
        [System.Serializable]
        internal sealed class MediaPathToStringAsync : Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal MediaPathToStringAsync()
            {
            }
            public override Microsoft.FSharp.Control.FSharpAsync<string> Invoke(Plugin.Media.Abstractions.MediaFile mediaFile)
            {
                // A null MediaFile makes this property access throw. The exception travels up to
                // the try-with set up by TryWithStringAsync and ends as "".
                string path = mediaFile.Path;
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.ResultStringAsync(path));
            }
        }
        /// <summary>
        /// Async body for the camera branch. Bind first runs computation, the awaited
        /// TakePhotoAsync task, and then calls binder with the resulting MediaFile. It continues
        /// ctxt with the string that the binder's async produces.
        /// </summary>
        [System.Serializable]
        internal sealed class BindMediaFileAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Control.FSharpAsync<Plugin.Media.Abstractions.MediaFile> computation;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>> binder;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal BindMediaFileAsync(Microsoft.FSharp.Control.FSharpAsync<Plugin.Media.Abstractions.MediaFile> computation, Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>> binder)
            {
                this.computation = computation;
                this.binder = binder;
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                // If computation fails, Bind hands the exception to ctxt's exception continuation
                // and binder is not called, so the failure reaches the outer try-with.
                return Microsoft.FSharp.Control.AsyncPrimitives.Bind<string, Plugin.Media.Abstractions.MediaFile>(ctxt, this.computation, this.binder);
            }
        }
        /// <summary>
        /// Behaves like ResultStringAsync: it completes at once with the stored string. The gallery
        /// branch reaches it through MediaFilePathAsync.
        /// </summary>
        [System.Serializable]
        internal sealed class ValueStringAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public string value;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ValueStringAsync(string value)
            {
                this.value = value;
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return ctxt.OnSuccess(this.value);
            }
        }
        /// <summary>
        /// Binder for the gallery branch. It maps the MediaFile from PickPhotoAsync to an async
        /// that yields its Path.
        /// </summary>
        [System.Serializable]
        internal sealed class MediaFilePathAsync : Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal MediaFilePathAsync()
            {
            }
            public override Microsoft.FSharp.Control.FSharpAsync<string> Invoke(Plugin.Media.Abstractions.MediaFile mediaFile)
            {
                // As on the camera branch, a null file throws here, and the outer try-with turns
                // that exception into "".
                string path = mediaFile.Path;
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.ValueStringAsync(path));
            }
        }
        /// <summary>
        /// Gallery counterpart of BindMediaFileAsync. It awaits the PickPhotoAsync task, runs
        /// MediaFilePathAsync on the file and continues ctxt with the resulting path string.
        /// </summary>
        [System.Serializable]
        internal sealed class BindGalleryFileAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Control.FSharpAsync<Plugin.Media.Abstractions.MediaFile> computation;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>> binder;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal BindGalleryFileAsync(Microsoft.FSharp.Control.FSharpAsync<Plugin.Media.Abstractions.MediaFile> computation, Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>> binder)
            {
                this.computation = computation;
                this.binder = binder;
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return Microsoft.FSharp.Control.AsyncPrimitives.Bind<string, Plugin.Media.Abstractions.MediaFile>(ctxt, this.computation, this.binder);
            }
        }
        /// <summary>
        /// Result of VariantSelectionAsync when the sheet yields null or an empty string. It
        /// succeeds with "" without calling the media plugin.
        /// </summary>
        [System.Serializable]
        internal sealed class EmptyStringAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal EmptyStringAsync()
            {
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return ctxt.OnSuccess("");
            }
        }
        [System.Serializable]
        internal sealed partial class VariantSelectionAsync : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<string>>
        {
            /// <summary>
            /// VariantSelectionAsync is the binder that runs after the action sheet, turning the
            /// pressed button text into an async of a file path. This field holds the view whose
            /// view model provides the variants dictionary, and its entries decide camera versus
            /// gallery.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.Views.HomeView @this;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal VariantSelectionAsync(Mivevan.Views.HomeView @this)
            {
                this.@this = @this;
            }
            public override Microsoft.FSharp.Control.FSharpAsync<string> Invoke(string selected)
            {
                // OfObj maps a null selection to None, which is null at runtime, so the check
                // below filters out a sheet that returned no text.
                Microsoft.FSharp.Core.FSharpOption<string> option = Microsoft.FSharp.Core.OptionModule.OfObj<string>(selected);
                if (option != null)
                {
                    // An empty selection falls through to the same final return as null, so both
                    // give "".
                    if (!string.Equals(option.Value, ""))
                    {
                        string variant = option.Value;
                        Microsoft.FSharp.Control.FSharpAsync<Plugin.Media.Abstractions.MediaFile> photoTask;
                        Microsoft.FSharp.Core.FSharpFunc<Plugin.Media.Abstractions.MediaFile, Microsoft.FSharp.Control.FSharpAsync<string>> pathBinder;
                        // The selected text is used as a dictionary key, and a text that is not a
                        // key makes the indexer throw. For example, the cancel text "Cancel"
                        // throws unless it is also a variant key, and the try-with from
                        // DelayedActionSheetAsync turns that into "". An entry whose IsCamera is
                        // false goes to the gallery branch.
                        if (this.@this.viewModel.getVariantsDict()[variant].IsCamera)
                        {
                            // Camera takes a new photo; Galery opens the gallery picker.
                            photoTask = Microsoft.FSharp.Control.FSharpAsync.AwaitTask<Plugin.Media.Abstractions.MediaFile>(Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions()));
                            pathBinder = new HomeViewAsyncHelpers.MediaPathToStringAsync();
                            return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.BindMediaFileAsync(photoTask, pathBinder));
                        }
                        // PickPhotoAsync starts here with null options when Invoke runs. AwaitTask
                        // only waits on the returned task, and its MediaFile goes to
                        // MediaFilePathAsync.
                        photoTask = Microsoft.FSharp.Control.FSharpAsync.AwaitTask<Plugin.Media.Abstractions.MediaFile>(Plugin.Media.CrossMedia.Current.PickPhotoAsync(null));
                        pathBinder = new HomeViewAsyncHelpers.MediaFilePathAsync();
                        return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.BindGalleryFileAsync(photoTask, pathBinder));
                    }
                }

                // Only reached when the selection is null or an empty string. Every non-empty
                // selection either returns a branch above or throws on the dictionary lookup.
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.EmptyStringAsync());
            }
        }
        /// <summary>
        /// Joins the sheet's result to VariantSelectionAsync. Bind awaits the sheet's string, calls
        /// the selection handler with it and continues with the handler's async, so the final
        /// result is a photo path or "".
        /// </summary>
        [System.Serializable]
        internal sealed class BindStringAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Control.FSharpAsync<string> computation;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<string>> binder;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal BindStringAsync(Microsoft.FSharp.Control.FSharpAsync<string> computation, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<string>> binder)
            {
                this.computation = computation;
                this.binder = binder;
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return Microsoft.FSharp.Control.AsyncPrimitives.Bind<string, string>(ctxt, this.computation, this.binder);
            }
        }
        [System.Serializable]
        internal sealed partial class ShowActionSheetAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<string>>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.Views.HomeView @this;
            public Microsoft.FSharp.Core.FSharpRef<Mivevan.Views.HomeView> self;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ShowActionSheetAsync(Mivevan.Views.HomeView @this, Microsoft.FSharp.Core.FSharpRef<Mivevan.Views.HomeView> self)
            {
                this.@this = @this;
                this.self = self;
            }
            public override Microsoft.FSharp.Control.FSharpAsync<string> Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                // CheckThis throws if self.contents is still null. Because this runs inside Delay,
                // that exception is also caught by the try-with and becomes "".
                Mivevan.Views.HomeView ownerView = Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.CheckThis<Mivevan.Views.HomeView>(this.self.contents);
                string title = HomeViewAsyncHelpers.ChooseWayText(this.@this, null);
                string cancelText = HomeViewAsyncHelpers.CancelText(this.@this, null);
                Microsoft.FSharp.Control.FSharpAsync<string> selection;
                Mivevan.ViewModels.HomeViewModel viewModel = this.@this.viewModel;
                // The dictionary keys become the button texts, so a pressed button returns exactly
                // a string that VariantSelectionAsync can look up. OfSeq copies them into the
                // array that DisplayActionSheet takes.
                System.Collections.Generic.ICollection<string> variants = viewModel.getVariantsDict().Keys;
                // The null destruction argument means the sheet has no destructive button.
                // DisplayActionSheet runs when Invoke runs, and AwaitTask waits for the pressed
                // button's text, or a null result, before the bind below continues.
                selection = Microsoft.FSharp.Control.FSharpAsync.AwaitTask<string>(ownerView.DisplayActionSheet(title, cancelText, null, Microsoft.FSharp.Collections.ArrayModule.OfSeq<string>(variants)));
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<string>> selectionHandler = new HomeViewAsyncHelpers.VariantSelectionAsync(this.@this);
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.BindStringAsync(selection, selectionHandler));
            }
        }
        /// <summary>
        /// Body of the async that ExceptionToEmptyAsync returns. It completes at once with "" after
        /// an exception, in the same way EmptyStringAsync does for an empty choice.
        /// </summary>
        [System.Serializable]
        internal sealed class EmptyStringDefaultAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal EmptyStringDefaultAsync()
            {
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return ctxt.OnSuccess("");
            }
        }
        /// <summary>
        /// Exception filter for TryWith. It returns Some for every exception, so each one is
        /// handled by switching to the "" async and none is passed on to the caller; returning None
        /// would let the exception continue.
        /// </summary>
        [System.Serializable]
        internal sealed class ExceptionToOptionAsync : Microsoft.FSharp.Core.FSharpFunc<System.Exception, Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Control.FSharpAsync<string>>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ExceptionToOptionAsync()
            {
            }
            public override Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Control.FSharpAsync<string>> Invoke(System.Exception exception)
            {
                return Microsoft.FSharp.Core.FSharpOption<Microsoft.FSharp.Control.FSharpAsync<string>>.Some(HomeViewAsyncHelpers.ExceptionToEmptyAsync(exception));
            }
        }
        /// <summary>
        /// Async body that runs computation under TryWith. An exception raised while computation
        /// runs, including inside its later binds, goes to ExceptionToOptionAsync.
        /// </summary>
        [System.Serializable]
        internal sealed class TryWithStringAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<string>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Control.FSharpAsync<string> computation;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal TryWithStringAsync(Microsoft.FSharp.Control.FSharpAsync<string> computation)
            {
                this.computation = computation;
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<string> ctxt)
            {
                return Microsoft.FSharp.Control.AsyncPrimitives.TryWith<string>(ctxt, this.computation, new HomeViewAsyncHelpers.ExceptionToOptionAsync());
            }
        }
        [System.Serializable]
        internal sealed partial class DelayedActionSheetAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<string>>
        {
            /// <summary>
            /// Entry point of the photo workflow. Each Invoke builds a new delayed body protected
            /// by the try-with, and nothing happens until the returned async is started.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.Views.HomeView @this;
            public Microsoft.FSharp.Core.FSharpRef<Mivevan.Views.HomeView> self;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DelayedActionSheetAsync(Mivevan.Views.HomeView @this, Microsoft.FSharp.Core.FSharpRef<Mivevan.Views.HomeView> self)
            {
                this.@this = @this;
                this.self = self;
            }
            public override Microsoft.FSharp.Control.FSharpAsync<string> Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                // Delay postpones ShowActionSheetAsync.Invoke until the async runs inside TryWith.
                // Without Delay, an exception while building the sheet, such as from CheckThis or
                // the language lookup, would be thrown before the try-with existed and would reach
                // the caller.
                Microsoft.FSharp.Control.FSharpAsync<string> body = Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Delay<string>(new HomeViewAsyncHelpers.ShowActionSheetAsync(this.@this, this.self));
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<string>(new HomeViewAsyncHelpers.TryWithStringAsync(body));
            }
        }
        /// <summary>
        /// Add function for the web view's Navigated event. It subscribes the given delegate and
        /// returns null, which is how F# unit is represented.
        /// </summary>
        [System.Serializable]
        internal sealed class NavigatedSubscriber : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NavigatedSubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate)
            {
                this.webView.Navigated += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Remove function for Navigated. .NET removes a handler by delegate equality, so it must
        /// receive the same delegate instance that was added. A new delegate from
        /// NavigatedEventFactory wraps a new bridge object and would remove nothing.
        /// </summary>
        [System.Serializable]
        internal sealed class NavigatedUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NavigatedUnsubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate)
            {
                this.webView.Navigated -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried F# callback, taking sender and then the navigation args, to the
        /// two-argument EventHandler shape. The callback is stored once and called on every event.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class NavigatedEventBridge
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback;
            public NavigatedEventBridge(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, Xamarin.Forms.WebNavigatedEventArgs args)
            {
                // InvokeFast applies sender and args together when the callback supports two
                // arguments at once, instead of first building a partial function for the sender.
                Microsoft.FSharp.Core.FSharpFunc<object, Xamarin.Forms.WebNavigatedEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        /// <summary>
        /// Creates an EventHandler for a curried callback. Each call makes a new bridge and a new
        /// delegate, so the delegate from one call cannot be used to remove the delegate from
        /// another.
        /// </summary>
        [System.Serializable]
        internal sealed class NavigatedEventFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NavigatedEventFactory()
            {

            }
            public override System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                return new System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>(new HomeViewAsyncHelpers.NavigatedEventBridge(callback).Invoke);
            }
        }
        /// <summary>
        /// Navigated handler body that drops the sender and passes the args to the view model's
        /// webViewNavigated. It returns null for unit.
        /// </summary>
        [System.Serializable]
        internal sealed class ViewModelNavigatedForwarder : Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.ViewModels.HomeViewModel viewModel;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ViewModelNavigatedForwarder(Mivevan.ViewModels.HomeViewModel viewModel)
            {
                this.viewModel = viewModel;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Xamarin.Forms.WebNavigatedEventArgs args)
            {
                this.viewModel.webViewNavigated(args);
                return null;
            }
        }
        /// <summary>
        /// Adds a delegate to the same Navigated event as NavigatedSubscriber. Both subscriptions
        /// stay active side by side, and each delegate is called on every navigation.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewNavigatedSubscriber : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewNavigatedSubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate)
            {
                this.webView.Navigated += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Remove function for this Navigated subscription. As with NavigatedUnsubscriber, only the
        /// exact delegate instance that was added is removed.
        /// </summary>
        [System.Serializable]
        internal sealed class WebViewNavigatedUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebViewNavigatedUnsubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> eventDelegate)
            {
                this.webView.Navigated -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Same curried-to-EventHandler adaptation as NavigatedEventBridge, for delegates made by
        /// WebNavigatedEventFactory.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class WebNavigatedBridge
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback;
            public WebNavigatedBridge(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, Xamarin.Forms.WebNavigatedEventArgs args)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, Xamarin.Forms.WebNavigatedEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        /// <summary>
        /// Creates a new WebNavigatedBridge and EventHandler for each callback it receives.
        /// </summary>
        [System.Serializable]
        internal sealed class WebNavigatedEventFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal WebNavigatedEventFactory()
            {

            }
            public override System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                return new System.EventHandler<Xamarin.Forms.WebNavigatedEventArgs>(new HomeViewAsyncHelpers.WebNavigatedBridge(callback).Invoke);
            }
        }
        /// <summary>
        /// Navigated handler body that sends the args to the view's own webViewNavigated instead of
        /// the view model's. It returns null for unit.
        /// </summary>
        [System.Serializable]
        internal sealed class HomeViewNavigatedForwarder : Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatedEventArgs, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.Views.HomeView view;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal HomeViewNavigatedForwarder(Mivevan.Views.HomeView view)
            {
                this.view = view;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Xamarin.Forms.WebNavigatedEventArgs args)
            {
                this.view.webViewNavigated(args);
                return null;
            }
        }
        /// <summary>
        /// Add function for the web view's Navigating event. It uses a plain .NET += subscription
        /// and returns null for unit.
        /// </summary>
        [System.Serializable]
        internal sealed class NavigatingSubscriber : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NavigatingSubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate)
            {
                this.webView.Navigating += eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Remove function for Navigating. It needs the same delegate instance that was added.
        /// </summary>
        [System.Serializable]
        internal sealed class NavigatingUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NavigatingUnsubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> eventDelegate)
            {
                this.webView.Navigating -= eventDelegate;
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried callback to EventHandler&lt;WebNavigatingEventArgs&gt;. It calls the
        /// callback with the sender and args through InvokeFast.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class NavigatingEventBridge
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback;
            public NavigatingEventBridge(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, Xamarin.Forms.WebNavigatingEventArgs args)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, Xamarin.Forms.WebNavigatingEventArgs>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, args);
            }
        }
        /// <summary>
        /// Creates a new NavigatingEventBridge and delegate on each call.
        /// </summary>
        [System.Serializable]
        internal sealed class NavigatingEventFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>>, System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal NavigatingEventFactory()
            {

            }
            public override System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs> Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>> callback)
            {
                return new System.EventHandler<Xamarin.Forms.WebNavigatingEventArgs>(new HomeViewAsyncHelpers.NavigatingEventBridge(callback).Invoke);
            }
        }
        /// <summary>
        /// Navigating handler body that records the navigation in the view model and drops the
        /// sender.
        /// </summary>
        [System.Serializable]
        internal sealed class ViewModelNavigatingForwarder : Microsoft.FSharp.Core.FSharpFunc<Xamarin.Forms.WebNavigatingEventArgs, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.ViewModels.HomeViewModel viewModel;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ViewModelNavigatingForwarder(Mivevan.ViewModels.HomeViewModel viewModel)
            {
                this.viewModel = viewModel;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Xamarin.Forms.WebNavigatingEventArgs args)
            {
                // Each navigation start overwrites _sourceUrl with the URL being loaded, then sets
                // InProgress. Nothing shown here sets InProgress back to false.
                this.viewModel._sourceUrl = args.Url;
                this.viewModel.InProgress = true;
                return null;
            }
        }
        /// <summary>
        /// Add function for the web view's F# event onShowFileChooser. It registers the handler
        /// through the event's Publish side, and the event's argument is a callback that takes a
        /// string.
        /// </summary>
        [System.Serializable]
        internal sealed class ShowFileChooserSubscriber : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ShowFileChooserSubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> eventDelegate)
            {
                this.webView.onShowFileChooser.Publish.AddHandler(eventDelegate);
                return null;
            }
        }
        /// <summary>
        /// Remove function for onShowFileChooser. RemoveHandler matches the handler by delegate
        /// equality, so it needs the same FSharpHandler instance that was added.
        /// </summary>
        [System.Serializable]
        internal sealed class ShowFileChooserUnsubscriber : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Core.Unit>
        {
            public Mivevan.Controls.ExtendedWebView webView;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ShowFileChooserUnsubscriber(Mivevan.Controls.ExtendedWebView webView)
            {
                this.webView = webView;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> eventDelegate)
            {
                this.webView.onShowFileChooser.Publish.RemoveHandler(eventDelegate);
                return null;
            }
        }
        /// <summary>
        /// Adapts a curried callback, taking sender and then the string callback, to the
        /// FSharpHandler delegate shape that the F# event expects.
        /// </summary>
        [System.Serializable]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        [System.Runtime.CompilerServices.SpecialName]
        [Microsoft.FSharp.Core.CompilationMapping(Microsoft.FSharp.Core.SourceConstructFlags.Closure)]
        internal sealed class ShowFileChooserBridge
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>> callback;
            public ShowFileChooserBridge(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>> callback)
            {
                this.callback = callback;
            }
            internal void Invoke(object sender, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> resultCallback)
            {
                Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>.InvokeFast<Microsoft.FSharp.Core.Unit>(this.callback, sender, resultCallback);
            }
        }
        /// <summary>
        /// Creates a new ShowFileChooserBridge and FSharpHandler on each call, so a handler kept
        /// for removal must be the one this call returned.
        /// </summary>
        [System.Serializable]
        internal sealed class ShowFileChooserHandlerFactory : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>>, Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>>
        {
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ShowFileChooserHandlerFactory()
            {

            }
            public override Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>> Invoke(Microsoft.FSharp.Core.FSharpFunc<object, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>> callback)
            {
                return new Microsoft.FSharp.Control.FSharpHandler<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>>(new HomeViewAsyncHelpers.ShowFileChooserBridge(callback).Invoke);
            }
        }
        /// <summary>
        /// File chooser handler body that drops the sender and hands the string callback from the
        /// event to the view's showDialog.
        /// </summary>
        [System.Serializable]
        internal sealed class HomeViewDialogForwarder : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Core.Unit>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.Views.HomeView view;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal HomeViewDialogForwarder(Mivevan.Views.HomeView view)
            {
                this.view = view;
            }
            public override Microsoft.FSharp.Core.Unit Invoke(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> resultCallback)
            {
                this.view.showDialog(resultCallback);
                return null;
            }
        }
        /// <summary>
        /// Binder that runs after the dialog result arrives. It calls the stored callback once with
        /// the result and then completes with unit.
        /// </summary>
        [System.Serializable]
        internal sealed class DialogResultCallback : Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit>>
        {
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> callback;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DialogResultCallback(Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> callback)
            {
                this.callback = callback;
            }
            public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> Invoke(string result)
            {
                // Both branches call the callback, so null and "" both give callback(""), and any
                // other text passes through unchanged. For example, "a.jpg" gives
                // callback("a.jpg").
                if (!string.IsNullOrEmpty(result))
                {
                    this.callback.Invoke(result);
                    // Zero is an async that completes at once with unit, so the workflow ends
                    // right after the callback returns.
                    return Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
                }
                this.callback.Invoke("");
                return Microsoft.FSharp.Core.ExtraTopLevelOperators.DefaultAsyncBuilder.Zero();
            }
        }
        /// <summary>
        /// Async body that awaits the dialog's string and then runs DialogResultCallback with it.
        /// Bind continues ctxt with the binder's unit result.
        /// </summary>
        [System.Serializable]
        internal sealed class DialogResultBindAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.Unit>, Microsoft.FSharp.Control.AsyncReturn>
        {
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Control.FSharpAsync<string> computation;
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit>> binder;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal DialogResultBindAsync(Microsoft.FSharp.Control.FSharpAsync<string> computation, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit>> binder)
            {
                this.computation = computation;
                this.binder = binder;
            }
            public override Microsoft.FSharp.Control.AsyncReturn Invoke(Microsoft.FSharp.Control.AsyncActivation<Microsoft.FSharp.Core.Unit> ctxt)
            {
                return Microsoft.FSharp.Control.AsyncPrimitives.Bind<Microsoft.FSharp.Core.Unit, string>(ctxt, this.computation, this.binder);
            }
        }
        [System.Serializable]
        internal sealed partial class ShowDialogCEAsync : Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Core.Unit, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit>>
        {
            /// <summary>
            /// ShowDialogCEAsync holds the view that owns the dialog async and the callback that
            /// receives its result. Each Invoke builds a new bind of the two.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
            public Mivevan.Views.HomeView @this;
            public Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> callback;
            [System.Diagnostics.DebuggerNonUserCodeAttribute]
            internal ShowDialogCEAsync(Mivevan.Views.HomeView @this, Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Core.Unit> callback)
            {
                this.@this = @this;
                this.callback = callback;
            }
            public override Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit> Invoke(Microsoft.FSharp.Core.Unit unit)
            {
                // showDialogCEWithResult is read when Invoke runs, and the bind starts it when the
                // returned async is started. This chain has no try-with, so an exception from the
                // dialog reaches whoever started the async and the callback is not called.
                Microsoft.FSharp.Control.FSharpAsync<string> dialogResult = this.@this.showDialogCEWithResult;
                Microsoft.FSharp.Core.FSharpFunc<string, Microsoft.FSharp.Control.FSharpAsync<Microsoft.FSharp.Core.Unit>> resultHandler = new HomeViewAsyncHelpers.DialogResultCallback(this.callback);
                return Microsoft.FSharp.Control.AsyncPrimitives.MakeAsync<Microsoft.FSharp.Core.Unit>(new HomeViewAsyncHelpers.DialogResultBindAsync(dialogResult, resultHandler));
            }
        }
    }
}
