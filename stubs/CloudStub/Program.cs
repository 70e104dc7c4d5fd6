// Console of the cloud stand-in (see CloudServer.cs): CloudStub.exe [port] [account] [password].
// Commands typed here change the orders and push them to every connected screen.
using System;
using System.Threading;

namespace CloudStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            CloudServer cloud = new CloudServer(port, args.Length > 1 ? args[1] : "store001", args.Length > 2 ? args[2] : "123456");
            cloud.Start();
            Console.WriteLine("cloud stand-in on http://127.0.0.1:{0}/  {1}", port, cloud.Command("help"));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                Console.WriteLine(cloud.Command(line));
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
