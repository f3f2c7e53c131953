/*
 * Static helpers used across the library: starting processes, parsing and formatting numbers,
 * dates, fonts and CSV text, copying and deleting files, normalizing paths, reading a registry ID
 * and striping ListView backgrounds. The methods keep no state between calls and don't call one
 * another, so each can be used alone and in any order. The copy, delete and byte-array file
 * helpers catch exceptions and show failure only by doing nothing or returning null. The parsers
 * fall back to 0, null, false or an empty string instead of throwing.
 */
using CoreLib.Helpers;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CoreLib {
	/// <summary>
	/// The debugger steps over calls into these methods instead of into them.
	/// </summary>
	[DebuggerStepThrough]
	public static class Utils {
		/// <summary>
		/// The nine characters Windows rejects in file and folder names, not counting control
		/// characters; a name can be tested against them with IndexOfAny.
		/// </summary>
		public static readonly char[] InvalidChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

		/// <summary>
		/// Under the .NET Framework default of UseShellExecute, a document or URL opens in its
		/// associated program. The calling thread then blocks until that process exits, so on a UI
		/// thread the window stops responding meanwhile.
		/// </summary>
		public static void ShellExecuteAndWait(string myFileName, string myArguments) {
			var processStartInfo = new ProcessStartInfo() { FileName = myFileName, Arguments = myArguments };
			var process = Process.Start(processStartInfo);
			process.WaitForExit();
		}

		/// <summary>
		/// Same as the two-argument overload, but the started process runs in myWorkingDirectory.
		/// </summary>
		public static void ShellExecuteAndWait(string myWorkingDirectory, string myFileName, string myArguments) {
			var processStartInfo = new ProcessStartInfo() { WorkingDirectory = myWorkingDirectory, FileName = myFileName, Arguments = myArguments };
			var process = Process.Start(processStartInfo);
			process.WaitForExit();
		}

		/// <summary>
		/// Starts the process like ShellExecuteAndWait but returns at once, without waiting or
		/// keeping the Process object.
		/// </summary>
		public static void ShellExecute(string myWorkingDirectory, string myFileName, string myArguments) {
			var processStartInfo = new ProcessStartInfo() { WorkingDirectory = myWorkingDirectory, FileName = myFileName, Arguments = myArguments };
			var process = Process.Start(processStartInfo);
		}

		public static void ShellExecute(string myFileName, string myArguments) {
			var processStartInfo = new ProcessStartInfo() { FileName = myFileName, Arguments = myArguments };
			var process = Process.Start(processStartInfo);
		}

		/// <summary>
		/// Process.Start(string) treats the whole string as the file name, so arguments can't be
		/// embedded here and need an overload with myArguments.
		/// </summary>
		public static void ShellExecute(string process) {
			Process.Start(process);
		}

		/// <summary>
		/// GetExecutingAssembly is the assembly that holds this class, so the title is this
		/// library's own and not that of the running application's entry assembly.
		/// </summary>
		public static string GetAppTitle() {
			AssemblyTitleAttribute attribute = Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute), false) as AssemblyTitleAttribute;
			return attribute.Title;
		}

		public static string UnquoteString(string s) {
			if (!string.IsNullOrEmpty(s)) {
				int length = s.Length;
				// The length > 1 test keeps a lone quote character from counting as both the
				// opening and the closing quote. "\"abc\"" becomes "abc" and "\"\"" becomes empty,
				// while "\"", half-quoted text, null and empty come back unchanged.
				if ((length > 1) && (s[0] == '"') && (s[length - 1] == '"')) {
					return s.Substring(1, length - 2);
				}
			}

			return s;
		}

		/// <summary>
		/// FontConverter packs name, size and style into one string that StringToFont reads back,
		/// so a font can be stored as text.
		/// </summary>
		public static string FontToString(Font font) {
			return new FontConverter().ConvertToString(font);
		}

		public static Font StringToFont(string fontString) {
			return new FontConverter().ConvertFromString(fontString) as Font;
		}

		public static bool IsValidEmail(string email) {
			if (Regex.IsMatch(email, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ) &&
				Regex.Replace(email, @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" , string.Empty).Length == 0) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Only positive values get an explicit plus: 1.5 gives "+1.50", 0 gives "0.00" and -2
		/// gives "-2.00". The current culture sets the decimal separator.
		/// </summary>
		public static string FormatWithSign(double value) {
			if (value > 0.0) {
				return string.Format("+{0:0.00}", value);
			} else {
				return string.Format("{0:0.00}", value);
			}
		}

		public static double RoundToD(double value) {
			// Scales to quarters, rounds and scales back: 1.13 becomes 4.52, then 5, then 1.25.
			// Math.Round sends halves to the even neighbour, so 1.125 gives 1.0 but 1.375 gives
			// 1.5.
			return Math.Round(value / 0.25) * 0.25;
		}

		public static string GetSwitchText(bool value) {
			return value ? "On" : "Off";
		}

		/// <summary>
		/// Builds a grid indexed [column, row], sized by the count of non-empty lines and the
		/// widest line. Empty lines and empty fields are dropped, and a field that fails to parse
		/// is skipped, so later values shift left and unfilled cells stay 0. "1,2\n3,x,4" gives a
		/// 3×2 grid with [0,1]=3, [1,1]=4 and [2,1]=0. Null or empty text returns null, and text
		/// made only of line breaks gives a 0×0 array.
		/// </summary>
		public static double[,] ParseCSV(string text) {
			double[,] values = null;
			if (!string.IsNullOrEmpty(text)) {
				var lines = text.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
				if (lines != null) {
					int row = 0;
					int maxCols = 0;
					foreach (string line in lines) {
						row++;
						var items = line.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
						if (items != null) {
							int col = 0;
							foreach (var item in items) {
								col++;
							}
							if (col > maxCols) {
								maxCols = col;
							}
						}
					}
					values = new double[maxCols, row];
					row = 0;
					foreach (string line in lines) {
						var items = line.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
						if (items != null) {
							int col = 0;
							foreach (var item in items) {
								// The invariant culture makes '.' the only decimal mark, and
								// NumberStyles.Float also accepts exponents such as "1e3".
								if (double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out double value)) {
									values[col, row] = value;
									col++;
								}
							}
							row++;
						}
					}
				}
			}
			return values;
		}

		public static string FormatDate(string s) {
			// Turns '\', '-' and '.' in the culture's short date pattern into '/', so a pattern
			// such as "d.M.yyyy" matches a case below. The '/' in the chosen formats is the
			// date-separator placeholder, so the output still uses the culture's own separator.
			string shortDatePattern = Regex.Replace(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, @"(\\|-|\.)", "/");
			string format;
			switch (shortDatePattern) {
				// Each of the three common orders gets zero-padded day and month; under
				// "M/d/yyyy", "3/5/2024" becomes "03/05/2024". Any other pattern, such as
				// "dd/MM/yyyy", falls to the culture's own "d" format.
				case "M/d/yyyy":
					format = "{0:MM/dd/yyyy}";
					break;
				case "d/M/yyyy":
					format = "{0:dd/MM/yyyy}";
					break;
				case "yyyy/M/d":
					format = "{0:yyyy/MM/dd}";
					break;
				default:
					format = "{0:d}";
					break;
			}

			// Parsing uses the current culture, and input that can't be parsed returns an empty
			// string.
			if (DateTime.TryParse(s, out DateTime date)) {
				return string.Format(format, date);
			} else {
				return string.Empty;
			}
		}

		public static bool IsEmptyDate(string s) {
			// True when the text holds nothing but slashes and white space, as in "  /  /    "; s
			// must not be null.
			return string.IsNullOrWhiteSpace(s.Replace("/", string.Empty));
		}

		/// <summary>
		/// Overwrites an existing destination. A missing source does nothing, and copy errors are
		/// swallowed, so success and failure look the same to the caller.
		/// </summary>
		public static void CopyFile(string srcFileName, string dstFileName) {
			try {
				if (File.Exists(srcFileName)) {
					File.Copy(srcFileName, dstFileName, true);
				}
			} catch {
			}
		}

		/// <summary>
		/// Errors are written to the console instead of thrown, so the file may still exist after
		/// the call.
		/// </summary>
		public static void DeleteIfExists(string fileName) {
			try {
				if (File.Exists(fileName)) {
					File.Delete(fileName);
				}
			} catch (Exception ex) {
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Deletes only the files directly in the directory, leaving subdirectories and their
		/// contents. If the directory can't be listed, nothing happens; a file that can't be
		/// deleted is skipped and the rest are still tried.
		/// </summary>
		public static void DeleteAllFiles(string directory) {
			string[] files = null;
			try {
				files = Directory.GetFiles(directory);
			} catch {
			}
			if (files != null) {
				foreach (var file in files) {
					try {
						File.Delete(file);
					} catch {
					}
				}
			}
		}
		/// <summary>
		/// Same as above, but only for files that match a wildcard pattern such as "*.tmp".
		/// </summary>
		public static void DeleteAllFiles(string directory, string fileSpec) {
			string[] files = null;
			try {
				files = Directory.GetFiles(directory, fileSpec);
			} catch {
			}
			if (files != null) {
				foreach (var file in files) {
					try {
						File.Delete(file);
					} catch {
					}
				}
			}
		}

		/// <summary>
		/// Builds a key for comparing paths regardless of case. Uri accepts an absolute path or a
		/// file URI and resolves ".." segments, trailing separators are trimmed, and the result is
		/// upper-cased. "c:\Temp\Sub\..\" becomes "C:\TEMP", and a root "c:\" becomes "C:".
		/// </summary>
		public static string NormalizePath(string path) {
			return Path.GetFullPath(new Uri(path).LocalPath)
					   .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
					   .ToUpperInvariant();
		}

		public static string UriCombine(params string[] uriParts) {
			string result = string.Empty;
			if (uriParts != null) {
				char[] trimChars = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
				result = (uriParts[0] ?? string.Empty).TrimEnd(trimChars);
				for (int i = 1; i < uriParts.Length; i++) {
					result = string.Format("{0}{1}{2}", result.TrimEnd(trimChars), Path.AltDirectorySeparatorChar, (uriParts[i] ?? string.Empty).TrimStart(trimChars));
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the current culture and returns 0 on failure, so unparsable text and a real "0"
		/// give the same result.
		/// </summary>
		public static double ConvertToDouble(string s) {
			double result = 0;
			if (double.TryParse(s, out result)) {
				return result;
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Out-of-range text such as "3000000000" also yields 0.
		/// </summary>
		public static int ConvertToInt(string s) {
			int result = 0;
			if (int.TryParse(s, out result)) {
				return result;
			} else {
				return 0;
			}
		}

		/// <summary>
		/// Packs the date as yyyyMMddHHmm. For 2024-03-05 14:07 that is 202403051407, which is
		/// above int.MaxValue, so the result is a long.
		/// </summary>
		public static long ConvertToInt(DateTime d) {
			// Seconds and smaller units are dropped. Each field has its own decimal slot, so
			// comparing two results orders them like the dates.
			return ((d.Year * 100000000L) + (d.Month * 1000000) + (d.Day * 10000) + (d.Hour * 100) + (d.Minute));
		}

		public static bool DoubleTryParseIntl(string s, out double result) {
			// Every comma becomes a dot, so both "1,5" and "1.5" give 1.5, but "1,234.5" turns
			// into "1.234.5" and fails. NumberStyles.Number allows a sign and surrounding white
			// space but no exponent.
			if (!string.IsNullOrEmpty(s) && double.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out result)) {
				return true;
			} else {
				result = 0;
				return false;
			}
		}

		/// <summary>
		/// Formats the registry ClientID value in three-digit groups. 123456789 gives "123 456
		/// 789", 12345 gives "000 012 345", and 1234567890 gives "1234 567 890", since the first
		/// group isn't capped. Returns null when the value read isn't positive.
		/// </summary>
		public static string GetTeamViewerClientID() {
			using (var rh = new RegistryHelper()) {
				rh.KeyName = @"HKEY_LOCAL_MACHINE\SOFTWARE\TeamViewer";
				long id = rh.ReadLong("ClientID", 0);
				if (id > 0) {
					long m = id / 1000000;
					long k = (id - (m * 1000000)) / 1000;
					long c = id - (m * 1000000) - (k * 1000);
					return string.Format("{0:000} {1:000} {2:000}", m, k, c);
				}
			}
			return null;
		}

		/// <summary>
		/// The array is sized from the stream length, so the whole file is read at once; any open
		/// or read error returns null.
		/// </summary>
		public static byte[] SerializeToByteArray(string fileName) {

			try {
				using (FileStream fs = File.OpenRead(fileName)) {
					byte[] bytes = new byte[fs.Length];
					fs.Read(bytes, 0, (int)fs.Length);
					return bytes;
				}
			} catch {
				return null;
			}
		}

		/// <summary>
		/// File.Create makes the file or truncates an existing one; errors are swallowed.
		/// </summary>
		public static void DeserializeFromByteArray(byte[] bytes, string fileName) {
			try {
				using (FileStream fs = File.Create(fileName)) {
					fs.Write(bytes, 0, bytes.Length);
				}
			} catch {
			}
		}

		/// <summary>
		/// Paints bands one item-row high, starting with color2 at the top, onto a bitmap the size
		/// of the client area, and sets it as the background. The bitmap keeps the size it had at
		/// this call.
		/// </summary>
		public static void SetListViewAlternateColors(ListView lv, Color color1, Color color2) {
			using (var bmp = new Bitmap(lv.ClientSize.Width, lv.ClientSize.Height))
			using (Graphics g = Graphics.FromImage(bmp)) {
				int height;
				// An empty list has no row to measure, so a blank item is added just long enough
				// to read its height.
				if (lv.Items.Count == 0) {
					lv.Items.Add(string.Empty);
					height = lv.GetItemRect(0).Height;
					lv.Items.Clear();
				} else {
					height = lv.GetItemRect(0).Height;
				}
				bool toggle = true;
				for (int y = 0; y < bmp.Height; y += height) {
					// Each rectangle reaches the bitmap's bottom, and the next band paints over
					// all but its first row-height, which leaves stripes.
					g.FillRectangle(new SolidBrush(toggle ? color2 : color1), new Rectangle(new Point(0, y), bmp.Size));
					toggle = !toggle;
				}
				// A clone is assigned because bmp is disposed when the using block ends.
				lv.BackgroundImage = bmp.Clone() as Image;
			}
		}
	}
}
