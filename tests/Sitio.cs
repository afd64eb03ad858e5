using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The tests share one site and one database: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELMERIA.Tests
{
    /// <summary>Where the site's files are, for what the site writes (logs, mail, uploads).</summary>
    public static class Sitio
    {
        public static readonly string Carpeta = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(Fuente()), "..", "web"));

        private static string Fuente([CallerFilePath] string archivo = "")
        {
            return archivo;
        }
    }
}
