using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace App_eParkingXamarin.Services
{
    public class eParkingServices
    {
        // Sends an error and the method it came from to the back end's log.
        public async Task LogErrors(string error, string method)
        {
            using (var httpClient = new HttpClient())
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "error", error }, { "method", method } });
                await httpClient.PostAsync($"{AppConfig.ServiceUrl}/LogErrors", form);
            }
        }

        // "Class.method" for the class that calls, out of the closures the compiler makes for its lambdas.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDeclaringName(string methodName)
        {
            var type = new StackFrame(1).GetMethod().DeclaringType;
            while (type.DeclaringType != null && type.Name.StartsWith("<"))
                type = type.DeclaringType;
            return $"{type.Name}.{methodName}";
        }
    }
}
