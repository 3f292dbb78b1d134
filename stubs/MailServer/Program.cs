// Stand-in for the shop's mailbestellijst.php: takes the posted order list and writes it as a mail file into an outbox folder.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace MailServer
{
	public static class MailServerProgram
	{
		static readonly string[] fields = { "mailTo", "subject", "message" };
		static int counter;

		public static int Main(string[] args)
		{
			int port;
			if (args.Length != 2 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: MailServer PORT OUTBOX");
				return 2;
			}
			Start(port, args[1]);
			Console.WriteLine("listening on http://127.0.0.1:" + port + "/ (outbox: " + Path.GetFullPath(args[1]) + ")");
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		// Starts listening on http://127.0.0.1:port/ and serves requests on a background thread.
		// Stop() or Dispose() on the returned listener ends it.
		public static HttpListener Start(int port, string outbox)
		{
			Directory.CreateDirectory(outbox);
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Thread thread = new Thread(() => Serve(listener, outbox));
			thread.IsBackground = true;
			thread.Start();
			return listener;
		}

		static void Serve(HttpListener listener, string outbox)
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Handle(context, outbox);
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e.Message);
					context.Response.Abort();
				}
			}
		}

		static void Handle(HttpListenerContext context, string outbox)
		{
			HttpListenerRequest request = context.Request;
			// the configurator only posts to mailbestellijst.php: any path and method is taken as that
			string line = request.HttpMethod + " " + request.Url.AbsolutePath + " -> ";
			string body;
			using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				body = reader.ReadToEnd();
			}
			NameValueCollection form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
			foreach (string field in fields)
			{
				if (string.IsNullOrEmpty(form[field]))
				{
					Answer(context, 400, "missing field: " + field, line);
					return;
				}
			}
			string name = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Interlocked.Increment(ref counter).ToString("D4") + ".eml";
			string mail = "To: " + form["mailTo"] + "\r\nSubject: " + form["subject"] + "\r\n\r\n" + form["message"];
			File.WriteAllText(Path.Combine(outbox, name), mail, new UTF8Encoding(false));
			Answer(context, 200, "mail sent to " + form["mailTo"], line, " (" + name + ")");
		}

		static void Answer(HttpListenerContext context, int status, string text, string line, string note = "")
		{
			Console.WriteLine(line + status + " " + text + note);
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/plain; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
