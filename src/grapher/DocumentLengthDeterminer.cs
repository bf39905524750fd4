/*
 * Turns per-year text files, one document per line, into per-year token-count files, which
 * SanityCheck reads back to compare with counts in an index file. Compress and Decompress gzip a
 * file beside itself or restore it. Two thread classes download a URL with WebClient and poll the
 * growing file's size once a second.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using System.Threading;

namespace grapher {
	public static class DocumentLengthDeterminer {

		public static void SanityCheck() {
			// Keyed by lengths file name without extension; duplicate names make Add throw.
			Dictionary<string, List<int>> lengths = new Dictionary<string, List<int>>();
			string[] files = Directory.GetFiles("dependencies/ECCO Document Lengths");
			foreach (string file in files) {
				string fileName = Path.GetFileNameWithoutExtension(file);
				lengths.Add(fileName, new List<int>());
				using (StreamReader sr = new StreamReader(file)) {
					while (!sr.EndOfStream) {
						// Line n holds document n's token count, so list index equals document
						// index.
						int length = int.Parse(sr.ReadLine());
						lengths[fileName].Add(length);
					}
				}
			}
			using (StreamReader sr = new StreamReader(@"dependencies\ECCO Downloaded index files\government_idx.txt")) {
				while (!sr.EndOfStream) {
					string line = sr.ReadLine().Trim();
					// Entries like "*1750-3" name a volume and a document index; the next line's
					// last token is the count compared with entry 3 of volume 1750.
					if (line.StartsWith("*")) {
						string[] fields = line.Substring(1).Split('-');
						string vol = fields[0];
						int docIdx = int.Parse(fields[1]);
						// Unknown volumes or indexes throw instead of being skipped.
						int expectedLength = lengths[vol][docIdx];
						line = sr.ReadLine().Trim();
						string[] tokens = line.Split(' ');
						int actualLength = int.Parse(tokens[tokens.Length - 1]);
						if (actualLength >= expectedLength) {
							Console.WriteLine("Something's wrong");
						}
					}
				}
			}
			Console.WriteLine("All ok!");
		}

		public static void DetermineDocumentsContainingParticularWords(string corpusName, string pathPrefix, int startyear, int endyear) {
			string outputPath = "dependencies/" + corpusName + " Documents Containing";

			if (!Directory.Exists(outputPath)) {
				Directory.CreateDirectory(outputPath);
			}
		}

		public static void DetermineDocumentLengths(string corpusName, string pathPrefix, int startyear, int endyear, string pathSuffix = "") {
			string outputPath = "dependencies/" + corpusName + " Document Lengths";

			if (!Directory.Exists(outputPath)) {
				Directory.CreateDirectory(outputPath);
			}

			// The year range is inclusive; each output file is overwritten.
			for (int i = startyear; i <= endyear; i++) {
				using (StreamReader sr = new StreamReader(pathPrefix + i.ToString() + pathSuffix + ".txt")) {
					using (StreamWriter sw = new StreamWriter(outputPath + "/" + i.ToString() + ".txt")) {
						while (!sr.EndOfStream) {
							// Trimming stops edge spaces adding empty tokens, but inner double
							// spaces still count them; "the cat sat" gives 3.
							string line = sr.ReadLine().Trim();
							string[] tokens = line.Split(' ');
							sw.WriteLine(tokens.Length.ToString());
						}
					}
				}
			}
		}


		//Good background content at:
		//https://msdn.microsoft.com/en-us/library/system.io.compression.gzipstream(v=vs.110).aspx

		public static void Compress(FileInfo fi) {
			using (FileStream inFile = fi.OpenRead()) {
				// Skips hidden and already .gz files; the output name + ".gz" replaces any
				// existing file.
				if ((File.GetAttributes(fi.FullName) & FileAttributes.Hidden) != FileAttributes.Hidden & fi.Extension != ".gz") {
					using (FileStream outFile = File.Create(fi.FullName + ".gz")) {
						// leaveOpen keeps outFile usable after the GZipStream dispose flushes, so
						// Length then reports the compressed size.
						using (GZipStream gzip = new GZipStream(outFile, CompressionMode.Compress, true)) {
							inFile.CopyTo(gzip);
						}
						Console.WriteLine("Compressed {0} from {1} to {2} bytes.", fi.Name, fi.Length.ToString(), outFile.Length.ToString());
					}
				}
			}
		}

		public static string Decompress(FileInfo fileToDecompress) {
			string targetFilePath;

			using (FileStream inFile = fileToDecompress.OpenRead()) {
				string currentFileName = fileToDecompress.FullName;
				// Strips only the last extension: "1750.txt.gz" becomes "1750.txt".
				targetFilePath = currentFileName.Remove(currentFileName.Length - fileToDecompress.Extension.Length);

				using (FileStream outFile = File.Create(targetFilePath)) {
					using (GZipStream Decompress = new GZipStream(inFile, CompressionMode.Decompress)) {
						Decompress.CopyTo(outFile);

						Console.WriteLine("Decompressed: {0}", fileToDecompress.Name);
					}
				}
			}

			return targetFilePath;
		}
	}

	class DownloadMonitorThread {
		string pathToMonitor = "";
		Action<string> writeStatus = null;

		public DownloadMonitorThread(string pathToMonitor, Action<string> writeStatus) {
			this.pathToMonitor = pathToMonitor;
			this.writeStatus = writeStatus;
		}

		public void Thread1() {
			// Polls until the file disappears, reporting its size each second.
			while (File.Exists(pathToMonitor)) {
				Thread.Sleep(1000);
				writeStatus("Downloaded " + GetFileSizeString() + "...");
			}
		}

		private string GetFileSizeString() {
			if (File.Exists(pathToMonitor)) {
				long fileSize = new FileInfo(pathToMonitor).Length;
				// Integer division by 1000: 2500 bytes shows as "2 KB".
				return (fileSize / 1000).ToString() + " KB";
			} else {
				// The file can vanish between the loop check and this call.
				return "";
			}
		}
	}

	class DownloadThread {
		string url;
		string outfile;

		public DownloadThread(string url, string outfile) {
			this.url = url;
			this.outfile = outfile;
		}

		//Thread callback should have no parameters and return void
		public void Thread1() {
			// DownloadFile blocks until the download finishes or throws.
			using (var Client = new WebClient()) {
				Client.DownloadFile(url, outfile);
			}
		}
	}
}
