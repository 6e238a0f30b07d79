// Stand-in para a plataforma do telefone: os serviços que o Xamarin.Forms pede a uma plataforma
// e os diálogos do DisplayAlert, mostrados no terminal. Não desenha nada.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Plataforma
{
    public static class Telefone
    {
        // Decide a resposta de um alerta com dois botões: true é Accept, false é Cancel
        public static Func<AlertArguments, bool> Responder = alerta => false;

        public static AlertArguments UltimoAlerta;   //O último alerta mostrado

        static readonly object assinante = new object();   //O MessagingCenter guarda o assinante só por referência fraca

        public static void Iniciar()
        {
            Device.PlatformServices = new Servicos();
            DependencyService.Register<ISystemResourcesProvider, RecursosSistema>();
            MessagingCenter.Subscribe<Page, AlertArguments>(assinante, Page.AlertSignalName, (pagina, alerta) =>
            {
                Console.WriteLine($"[{alerta.Title}] {alerta.Message} ({string.Join("/", alerta.Accept, alerta.Cancel).Trim('/')})");
                UltimoAlerta = alerta;
                alerta.SetResult(alerta.Accept != null && Responder(alerta));
            });
        }

        class RecursosSistema : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class Servicos : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => "Plataforma";
            public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;
            /// <summary>
            /// Runs the action at once on the calling thread, whereas a real Xamarin.Forms platform
            /// queues it to the UI thread.
            /// </summary>
            public void BeginInvokeOnMainThread(Action action) => action();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            /// <summary>
            /// Gives 14 for every named size and element type, where real platforms return a size
            /// that depends on both.
            /// </summary>
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Color GetNamedColor(string name) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) => throw new NotSupportedException();
            public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
        }
    }
}
