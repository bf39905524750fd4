/*
 * Serves one file from a local HttpListener, points the static SLCorpus.WWWRoot at it, and checks
 * that DownloadThread saves the file from the corpus's web directory byte for byte.
 * DownloadMonitorThread is then run on the saved file, and the test checks its first progress
 * message and that the thread ends once the file is moved away. The root is restored in finally so
 * later tests see the usual value.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using sharedlexis;
using Xunit;

namespace grapher.Tests
{
    public class DownloadTests
    {
        [Fact]
        public void IndexFileIsFetchedFromTheCorpusDirAndMonitored()
        {
            // Port 0 lets the OS pick a free port; the probe is stopped so HttpListener can bind
            // that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // 2500 ASCII digits, enough to make up more than one whole kilobyte.
            byte[] served = Enumerable.Range(0, 2500).Select(i => (byte)('0' + i % 10)).ToArray();
            string root = SLCorpus.WWWRoot;
            using (var folder = new TestFolder())
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                // Answers exactly one request, returning 404 for any path other than the corpus
                // file.
                Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.StatusCode = context.Request.Url.AbsolutePath == "/corpora/coha/liberty_idx.txt" ? 200 : 404;
                    context.Response.OutputStream.Write(served, 0, served.Length);
                    context.Response.Close();
                });
                try
                {
                    SLCorpus.WWWRoot = "http://127.0.0.1:" + port + "/corpora/";
                    var corpus = new NormalSLCorpus { Name = "COHA" };
                    // For "COHA" the web directory should be the root plus "coha/"; Thread1 is
                    // called directly, so the download finishes before the asserts run.
                    new DownloadThread(corpus.GetWWWDir() + "liberty_idx.txt", "liberty_idx.txt").Thread1();
                }
                finally
                {
                    SLCorpus.WWWRoot = root;
                }
                Assert.Equal(served, File.ReadAllBytes("liberty_idx.txt"));

                var statuses = new BlockingCollection<string>();
                // statuses.Add is the progress callback, and the BlockingCollection lets the test
                // wait for a message with a timeout.
                var monitor = new Thread(new DownloadMonitorThread("liberty_idx.txt", statuses.Add).Thread1);
                monitor.Start();
                string status;
                Assert.True(statuses.TryTake(out status, 5000));
                // 2500 bytes is 2 whole kilobytes (2500 / 1024 ≈ 2.4).
                Assert.Equal("Downloaded 2 KB...", status);
                // With the file moved away, the monitor is expected to finish within five seconds.
                File.Move("liberty_idx.txt", "moved_idx.txt");
                Assert.True(monitor.Join(5000));
            }
        }
    }
}
