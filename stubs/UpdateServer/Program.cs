// Stand-in for the update server from which PRiMAtool reads its version file: it serves the files of a folder over HTTP on HOST:PORT, e.g. ROOT/PRiMAtool/PRiMAtoolVersion.txt holding "x;<version>;<what is new>".
using System;
using System.IO;
using System.Net;

namespace UpdateServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4 || args[0] != "--listen" || args[2] != "--root")
            {
                Console.Error.WriteLine("UpdateServer.exe --listen HOST:PORT --root DIR");
                return 2;
            }
            string root = Path.GetFullPath(args[3]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://" + args[1] + "/");
            listener.Start();
            Console.WriteLine("update server on http://" + args[1] + "/ serving " + root);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string file = Path.GetFullPath(Path.Combine(root, context.Request.Url.AbsolutePath.TrimStart('/')));
                byte[] content = file.StartsWith(root + Path.DirectorySeparatorChar) && File.Exists(file) ? File.ReadAllBytes(file) : null;
                context.Response.StatusCode = content == null ? 404 : 200;
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + context.Response.StatusCode);
                if (content != null)
                {
                    context.Response.OutputStream.Write(content, 0, content.Length);
                }
                context.Response.Close();
            }
        }
    }
}
