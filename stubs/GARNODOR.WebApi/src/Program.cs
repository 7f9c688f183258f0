// Stands in for the GARNODOR web API server's program: dotnet run --project stubs/GARNODOR.WebApi -- --urls http://127.0.0.1:5080 [--seed path]
using Microsoft.AspNetCore.Builder;

namespace GARNODOR.WebApi
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            WebApiHost.Build(args).Run();
        }
    }
}
