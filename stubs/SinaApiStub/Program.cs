// Stand-in for the Sina microblog API v1 (XML over HTTP, Basic auth), whose server is gone.
// Usage: mono SinaApiStub.exe PORT [HOURLY_LIMIT]   (listens on 127.0.0.1, data seeded from seed.xml)
using System;
using System.IO;
using System.Threading;

namespace SinaApiStub
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18080;
            int limit = args.Length > 1 ? int.Parse(args[1]) : 1000;
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            StubServer server = new StubServer(new SinaApi(seed, limit));
            server.Start(port);
            Console.WriteLine("Sina API stand-in on http://127.0.0.1:" + server.Port + "/ (hourly limit " + limit + ")");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
