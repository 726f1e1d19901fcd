// Stand-in for the phone's platform services, which Android and iOS give the app and which do not run
// here: main-thread work runs inline, a named size is one number, an opened address is printed.
using System.Collections.Concurrent;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost;

public class Plataforma(TextWriter salida) : IPlatformServices, ISystemResourcesProvider
{
    public bool IsInvokeRequired => false;
    public OSAppTheme RequestedTheme => OSAppTheme.Light;
    public string RuntimePlatform => Device.Android;

    public void BeginInvokeOnMainThread(Action action) => action();
    public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
    public Color GetNamedColor(string name) => Color.Default;
    public void OpenUriAction(Uri uri) => salida.WriteLine("ABRE " + uri);
    public IResourceDictionary GetSystemResources() => new ResourceDictionary();

    public Ticker CreateTicker() => throw new NotSupportedException();
    public string GetHash(string input) => throw new NotSupportedException();
    public string GetMD5Hash(string input) => throw new NotSupportedException();
    public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
    public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
    public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
    public void QuitApplication() => throw new NotSupportedException();
    public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
}

// The main thread: runs an action, then whatever it posted, until every async void it started has ended.
public class HiloPrincipal : SynchronizationContext
{
    readonly BlockingCollection<(SendOrPostCallback, object)> cola = new();
    int operaciones;

    public override void Post(SendOrPostCallback d, object state) => cola.Add((d, state));
    public override void OperationStarted() => Interlocked.Increment(ref operaciones);
    public override void OperationCompleted() { Interlocked.Decrement(ref operaciones); cola.Add((_ => { }, null)); }

    public void Ejecutar(Action accion)
    {
        var anterior = Current;
        SetSynchronizationContext(this);
        try
        {
            accion();
            while (operaciones > 0 || cola.Count > 0)
            {
                var (d, state) = cola.Take();
                d(state);
            }
        }
        finally { SetSynchronizationContext(anterior); }
    }
}
