// Stand-in for the phone's Xamarin.Forms platform, a host that does not run here: the services that
// Xamarin.Forms asks of it (main-thread work runs at once; nothing is drawn, so the Ticker sends no
// frames), set up by Init(). The app's own project does not reference it; the example and the
// tests do.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

public class PhonePlatform : IPlatformServices, ISystemResourcesProvider
{
    public static void Init()
    {
        Device.PlatformServices = new PhonePlatform();
        DependencyService.RegisterSingleton<ISystemResourcesProvider>(new PhonePlatform());
    }

    private class NoFrames : Ticker
    {
        protected override void EnableTimer() { }
        protected override void DisableTimer() { }
    }

    public bool IsInvokeRequired => false;
    public string RuntimePlatform => "Console";
    public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
    public void BeginInvokeOnMainThread(Action action) => action();
    public Ticker CreateTicker() => new NoFrames();
    public Assembly[] GetAssemblies() => new Assembly[0];
    public string GetHash(string input) => throw new NotSupportedException();
    public string GetMD5Hash(string input) => throw new NotSupportedException();
    public Color GetNamedColor(string name) => Color.Default;
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
    public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
    public void OpenUriAction(Uri uri) { }
    public void QuitApplication() { }
    public void StartTimer(TimeSpan interval, Func<bool> callback) { }
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();
}
