// Stand-in for the licence server behind http://licensing.example/verify, which is not to be had
// here. It always refuses: it listens on 127.0.0.1 (port 8099, or the first argument), answers every
// request with a refusal that holds no VERIFY_TOKEN line, and prints each request line. The add-in
// keeps its URL; Mono's WebClient reaches this through http_proxy=http://127.0.0.1:PORT.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

static class Program
{
    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("Licence stand-in refusing every key on 127.0.0.1:" + port);
        byte[] refusal = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 8\r\n\r\nREFUSED\n");
        while (true)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                Console.WriteLine(reader.ReadLine());
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }
                stream.Write(refusal, 0, refusal.Length);
                Console.Out.Flush();
            }
        }
    }
}
