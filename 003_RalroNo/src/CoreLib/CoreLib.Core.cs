/*
 * Collects general helpers: angle and line geometry, a detector that finds a four-quadrant
 * contrast pattern in a bitmap, and static helpers for starting processes, parsing and formatting
 * text, handling files and paths, and painting list-view row bands. TargetDetector has a fixed
 * call order: the constructor locks the bitmap's pixels, Detect copies and scans them, and Dispose
 * unlocks them, so an instance must be disposed before the bitmap is used elsewhere. Most Utils
 * file helpers catch every exception and return quietly, or return null, 0 or an empty value, so
 * callers learn of failure only from the result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Management;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CoreLib.WMI;
using CoreLib.Helpers;
using CoreLib;

namespace CoreLib
{
	public static class MathUtility
	{
		public static double DegreeToRadian(double angle)
		{
			// Multiplies by pi over 180, so 90 degrees gives about 1.5708.
			return 3.141592653589793 * angle / 180.0;
		}

		public static double RadianToDegree(double angle)
		{
			// The constant is 180 divided by pi, the inverse of DegreeToRadian.
			return angle * 57.295779513082323;
		}

		/// <summary>
		/// Tests distance from the infinite line through pt1 and pt2, not the segment between them,
		/// so points beyond either end still count as on the line.
		/// </summary>
		public static bool IsPointOnLine(PointF pt1, PointF pt2, PointF pt, double delta = 1)
		{
			bool result;
			// When the two x values are within delta, the line is treated as vertical and only x
			// is compared; this also keeps the slope division below from dividing by zero or a
			// tiny value.
			if (Math.Abs(pt1.X - pt2.X) < delta)
			{
				result = (Math.Abs(pt.X - pt1.X) < delta);
			}
			else
			{
				double slope = (pt2.Y - pt1.Y) / (pt2.X - pt1.X);
				double intercept = pt1.Y - slope * pt1.X;
				// Compares the vertical gap, not the perpendicular distance: with pt1 (0,0), pt2
				// (10,10) and pt (5,5.5) the predicted y is 5, the gap is 0.5 and the result is
				// true for delta 1.
				result = (Math.Abs(pt.Y - (pt.X * slope + intercept)) < delta);
			}
			return result;
		}

		/// <summary>
		/// Like Atan2, but the result lies in 0 to 2 pi instead of minus pi to pi.
		/// </summary>
		public static double Atan3(double y, double x)
		{
			double angle = Math.Atan2(y, x);
			double result;
			if (angle < 0.0)
			{
				// Adds a full turn, 2 pi, so Atan2(-1, 0), which is minus pi/2, becomes 3 pi/2.
				result = angle + 6.283185307179586;
			}
			else
			{
				result = angle;
			}
			return result;
		}
	}

	/// <summary>
	/// Searches a locked 24-bit bitmap for the pixel where four 7 by 7 quadrants around it form the
	/// strongest checkerboard contrast.
	/// </summary>
	public sealed class TargetDetector : IDisposable
	{
		public TargetDetector(Bitmap bmp)
		{
			this.bmp = bmp;
			if (bmp != null)
			{
				// The lock is held until Dispose; bmpData stays null when bmp is null, which makes
				// Detect report no match.
				bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
			}
		}

		/// <summary>
		/// Same as the other constructor, but replaces the default minimum score of 20 that Detect
		/// needs to report a match.
		/// </summary>
		public TargetDetector(Bitmap bmp, double thereshold)
		{
			this.bmp = bmp;
			this.thereshold = thereshold;
			if (bmp != null)
			{
				bmpData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
			}
		}

		public void Dispose()
		{
			if (bmp != null && bmpData != null)
			{
				bmp.UnlockBits(bmpData);
			}
		}

		/// <summary>
		/// Reads three bytes from position as blue, green and red, and weighs them with the
		/// standard luma factors into a gray value from 0 to 255.
		/// </summary>
		private double GrayScale(int position)
		{
			return 0.299 * rgbValues[checked(position + 2)] + 0.587 * rgbValues[checked(position + 1)] + 0.114 * rgbValues[position];
		}

		private int GetPosition(int row, int col)
		{
			// Uses three bytes per pixel and the absolute stride, the same row length Detect uses
			// to size its copy buffer.
			return checked(checked(row * Math.Abs(bmpData.Stride)) + 3 * col);
		}

		/// <summary>
		/// Returns true with the best pixel as (column, row) and the square root of its score, or
		/// false with position (0,0) when nothing reaches the threshold.
		/// </summary>
		public bool Detect(out Point position, out double value)
		{
			// Stays at MinValue when no pixel qualifies; its square root is NaN, which the final
			// check turns into a false result.
			double bestScore = double.MinValue;
			position = new Point(0, 0);
			if (bmp != null && bmpData != null)
			{
				IntPtr scan = bmpData.Scan0;
				int byteCount = checked(Math.Abs(bmpData.Stride) * bmp.Height);
				rgbValues = new byte[byteCount];
				Marshal.Copy(scan, rgbValues, 0, byteCount);
				// Rows and columns start at 9 and end before size minus 9, so each sampled offset
				// of up to 7 stays inside the image with a margin.
				int rowEnd = checked(bmp.Height - 8 - 1);
				for (int i = 9; i < rowEnd; i = checked(i + 1))
				{
					checked
					{
						int colEnd = bmp.Width - 8 - 1;
						for (int j = 9; j < colEnd; j++)
						{
							double upperLeft = 0.0;
							double lowerLeft = 0.0;
							double upperRight = 0.0;
							double lowerRight = 0.0;
							double samples = 0.0;
							// Averages each quadrant over offsets 1..7 in both directions, so samples
							// ends at 49. The centre row and column are never sampled.
							int dy = 1;
							while (dy < 8)
							{
								int dx = 1;
								while (dx < 8)
								{
									upperLeft += GrayScale(GetPosition(i - dy, j - dx));
									lowerLeft += GrayScale(GetPosition(i + dy, j - dx));
									upperRight += GrayScale(GetPosition(i - dy, j + dx));
									lowerRight += GrayScale(GetPosition(i + dy, j + dx));
									samples += 1.0;
									dx++;
								}
								dy++;
							}
							upperLeft /= samples;
							lowerLeft /= samples;
							upperRight /= samples;
							lowerRight /= samples;
							// Skips dark areas: the four quadrant means must add up to more than
							// 48, an average gray above 12.
							if (upperLeft + lowerLeft + upperRight + lowerRight > 48.0)
							{
								// Adjacent quadrants that differ raise the score and diagonal
								// quadrants that differ lower it; for means 200, 0, 0, 200
								// (upper-left, lower-left, upper-right, lower-right) the numerator
								// is 160000 and the denominator 1, so the score is 160000 and
								// value is 400, while a uniform patch scores 0.
								double score = (Math.Pow(upperLeft - lowerLeft, 2.0) + Math.Pow(upperRight - lowerRight, 2.0) + Math.Pow(upperLeft - upperRight, 2.0) + Math.Pow(lowerLeft - lowerRight, 2.0)) / (1.0 + (Math.Pow(upperLeft - lowerRight, 2.0) + Math.Pow(lowerLeft - upperRight, 2.0)));
								if (score > bestScore)
								{
									bestScore = score;
									position = new Point(j, i);
								}
							}
						}
					}
				}
			}
			value = Math.Sqrt(bestScore);
			bool result;
			// A pixel must reach sqrt(score) of at least thereshold, 20 by default, which is a raw
			// score of 400.
			if (double.IsNaN(value) || value < thereshold)
			{
				position = new Point(0, 0);
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		private const int TARGET_SIZE = 8;

		private Bitmap bmp;

		private BitmapData bmpData;

		private byte[] rgbValues;

		private double thereshold = THERESHOLD;

		private const double THERESHOLD = 20.0;
	}

	public sealed class FEDPosition
	{
		public double LowestX { get; set; }

		public double LowestY { get; set; }

		public double UpperX { get; set; }

		public double UpperY { get; set; }
	}

	/// <summary>
	/// The debugger steps over these helpers instead of into them.
	/// </summary>
	[DebuggerStepThrough]
	public static class Utils
	{
		public static int ShellExecuteAndWait(string myFileName, string myArguments)
		{
			Process process = Process.Start(new ProcessStartInfo
			{
				FileName = myFileName,
				Arguments = myArguments
			});
			// A null process makes the result 0, the same value as a process that exited with code
			// 0.
			int result;
			if (process != null)
			{
				process.WaitForExit();
				result = process.ExitCode;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		public static int ShellExecuteAndWait(string myWorkingDirectory, string myFileName, string myArguments)
		{
			Process process = Process.Start(new ProcessStartInfo
			{
				WorkingDirectory = myWorkingDirectory,
				// With shell execute the working directory is where the executable is found; Mono
				// looks in the current directory instead, so a file there is named in full.
				FileName = File.Exists(Path.Combine(myWorkingDirectory, myFileName)) ? Path.Combine(myWorkingDirectory, myFileName) : myFileName,
				Arguments = myArguments
			});
			int result;
			if (process != null)
			{
				process.WaitForExit();
				result = process.ExitCode;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Starts the process and returns at once, without waiting or reporting an exit code.
		/// </summary>
		public static void ShellExecute(string myWorkingDirectory, string myFileName, string myArguments)
		{
			Process.Start(new ProcessStartInfo
			{
				WorkingDirectory = myWorkingDirectory,
				FileName = myFileName,
				Arguments = myArguments
			});
		}

		public static void ShellExecute(string myFileName, string myArguments)
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = myFileName,
				Arguments = myArguments
			});
		}

		public static void ShellExecute(string process)
		{
			// Mono on Linux no longer hands a web address to the desktop's opener by itself.
			if (Environment.OSVersion.Platform == PlatformID.Unix && Uri.IsWellFormedUriString(process, UriKind.Absolute))
			{
				Process.Start("xdg-open", process);
				return;
			}
			Process.Start(process);
		}

		public static string GetAppTitle()
		{
			// Throws when the executing assembly has no title attribute, because the cast result
			// is dereferenced.
			return ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute), false)).Title;
		}

		public static string UnquoteString(string s)
		{
			if (!string.IsNullOrEmpty(s))
			{
				int length = s.Length;
				// Removes one pair of enclosing double quotes only when both ends have one; a lone
				// quote character is returned unchanged.
				if (length > 1 && s[0] == '"' && s[checked(length - 1)] == '"')
				{
					return s.Substring(1, checked(length - 2));
				}
			}
			return s;
		}

		public static string FontToString(Font font)
		{
			return new FontConverter().ConvertToString(font);
		}

		public static Font StringToFont(string fontString)
		{
			return new FontConverter().ConvertFromString(fontString) as Font;
		}

		public static bool IsValidEmail(string email)
		{
			// The Replace test deletes every match and requires nothing to be left, so the whole
			// string must consist of address matches, not merely contain one.
			return Regex.IsMatch(email, "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*") && Regex.Replace(email, "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*", string.Empty).Length == 0;
		}

		public static string FormatWithSign(this double value)
		{
			string result;
			if (value > 0.0)
			{
				// Positive values get an explicit plus sign; zero and negative values use the
				// default format, so 1.5 gives +1.50 and -1.5 gives -1.50.
				result = string.Format("+{0:0.00}", value);
			}
			else
			{
				result = string.Format("{0:0.00}", value);
			}
			return result;
		}

		public static double RoundToD(this double value)
		{
			// Rounds to the nearest quarter: 1.13 becomes 4.52 quarters, rounded to 5, giving
			// 1.25.
			return Math.Round(value / 0.25) * 0.25;
		}

		public static string GetSwitchText(this bool value)
		{
			string result;
			if (value)
			{
				result = "On";
			}
			else
			{
				result = "Off";
			}
			return result;
		}

		/// <summary>
		/// Returns null for null or empty text; otherwise the table is indexed as [column, row],
		/// and sized by the widest line.
		/// </summary>
		public static double[,] ParseCSV(string text)
		{
			double[,] table = null;
			if (!string.IsNullOrEmpty(text))
			{
				// Empty lines are dropped, so blank lines do not create rows.
				string[] lines = text.Split(new string[]
				{
					"\r\n",
					"\r",
					"\n"
				}, StringSplitOptions.RemoveEmptyEntries);
				if (lines != null)
				{
					int rowCount = 0;
					int columnCount = 0;
					foreach (string line in lines)
					{
						checked
						{
							rowCount++;
							string[] cells = line.Split(new string[]
							{
								","
							}, StringSplitOptions.RemoveEmptyEntries);
							if (cells != null)
							{
								int cellCount = 0;
								foreach (string expression in cells)
								{
									cellCount++;
								}
								if (cellCount > columnCount)
								{
									columnCount = cellCount;
								}
							}
						}
					}
					// The first pass only counted rows and the widest row, so the array can be
					// allocated before values are stored.
					table = new double[columnCount, rowCount];
					rowCount = 0;
					foreach (string line in lines)
					{
                        checked
                        {
                            string[] cells = line.Split(new string[]
                            {
                            ","
                            }, StringSplitOptions.RemoveEmptyEntries);
                            if (cells != null)
                            {
                                columnCount = 0;
                                foreach (string s in cells)
                                {
                                    double value;
                                    // Cells that fail to parse are skipped and later cells move
                                    // left, so "1,x,3" stores 1 and 3 in columns 0 and 1, and
                                    // unfilled cells stay 0.
                                    if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                                    {
                                        table[columnCount, rowCount] = value;
                                        columnCount++;
                                    }
                                }
                                rowCount++;
                            }
                        }
                    }
				}
			}
			return table;
		}

		public static string FormatDate(string s)
		{
			// Backslashes, dashes and dots in the culture's short date pattern become slashes so
			// that one case covers each field order.
			string text = Regex.Replace(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, "(\\\\|-|\\.)", "/");
			string format;
			// The three known orders get two-digit day and month; any other pattern falls back to
			// the culture's own short date format.
			switch (text)
			{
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
			DateTime dateTime;
			string result;
			if (DateTime.TryParse(s, out dateTime))
			{
				result = string.Format(format, dateTime);
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// True when only slashes and whitespace remain, as in an unfilled date mask; a null string
		/// throws.
		/// </summary>
		public static bool IsEmptyDate(string s)
		{
			return string.IsNullOrWhiteSpace(s.Replace("/", string.Empty));
		}

		/// <summary>
		/// Silently does nothing when the source is missing or the copy fails; an existing
		/// destination is overwritten.
		/// </summary>
		public static void CopyFile(string srcFileName, string dstFileName)
		{
			checked
			{
				try
				{
					if (File.Exists(srcFileName))
					{
						File.Copy(srcFileName, dstFileName, true);
					}
				}
				catch (Exception ex)
				{
				}
			}
		}

		/// <summary>
		/// Failures are only written to the console and not passed to the caller.
		/// </summary>
		public static void DeleteIfExists(string fileName)
		{
			checked
			{
				try
				{
					if (File.Exists(fileName))
					{
						File.Delete(fileName);
					}
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
				}
			}
		}

		/// <summary>
		/// A directory that cannot be listed, or a file that cannot be deleted, is skipped without
		/// notice; subdirectories are left alone.
		/// </summary>
		public static void DeleteAllFiles(string directory)
		{
			string[] array = null;
			try
			{
				array = Directory.GetFiles(directory);
			}
			catch (Exception ex)
			{
			}
			if (array != null)
			{
				foreach (string fileName in array)
				{
					try
					{
						File.Delete(fileName);
					}
					catch (Exception ex2)
					{
					}
				}
			}
		}

		public static void DeleteAllFiles(string directory, string fileSpec)
		{
			string[] array = null;
			try
			{
				array = Directory.GetFiles(directory, fileSpec);
			}
			catch (Exception ex)
			{
			}
			if (array != null)
			{
				foreach (string fileName in array)
				{
					try
					{
						File.Delete(fileName);
					}
					catch (Exception ex2)
					{
					}
				}
			}
		}

		/// <summary>
		/// Produces a comparison key: the full local path without trailing separators, upper-cased
		/// so case differences do not matter.
		/// </summary>
		public static string NormalizePath(string path)
		{
			return Path.GetFullPath(new Uri(path).LocalPath).TrimEnd(new char[]
			{
				Path.DirectorySeparatorChar,
				Path.AltDirectorySeparatorChar
			}).ToUpperInvariant();
		}

		/// <summary>
		/// Joins the parts with forward slashes and removes separators at each joint, so "a/" and
		/// "/b" give "a/b"; an empty array throws on uriParts[0].
		/// </summary>
		public static string UriCombine(params string[] uriParts)
		{
			string text = string.Empty;
			checked
			{
				if (uriParts != null)
				{
					char[] trimChars = new char[]
					{
						Path.DirectorySeparatorChar,
						Path.AltDirectorySeparatorChar
					};
					text = (uriParts[0] ?? string.Empty).TrimEnd(trimChars);
					int num = uriParts.Length - 1;
					for (int i = 1; i <= num; i++)
					{
						string arg = (uriParts[i] ?? string.Empty).TrimStart(trimChars);
						text = string.Format("{0}{1}{2}", text.TrimEnd(trimChars), Path.AltDirectorySeparatorChar, arg);
					}
				}
				return text;
			}
		}

		/// <summary>
		/// Parses with the current culture and returns 0 for text that does not parse, so 0 cannot
		/// be told apart from a failure.
		/// </summary>
		public static double ConvertToDouble(this string s)
		{
			double result;
			if (double.TryParse(s, out result))
			{
				return result;
			}
			return 0.0;
		}

		public static int ConvertToInt(this string s)
		{
			int result;
			if (int.TryParse(s, out result))
			{
				return result;
			}
			return 0;
		}

		public static long ConvertToInt(DateTime d)
		{
			// Packs the time into decimal digits: year, then two digits each for month, day, hour
			// and minute, with seconds dropped, so values sort in time order.
			return d.Year * 100000000L + d.Month * 1000000 + d.Day * 10000 + d.Hour * 100 + d.Minute;
		}

		/// <summary>
		/// Turns commas into dots and parses with the invariant culture, so "1,5" and "1.5" both
		/// give 1.5.
		/// </summary>
		public static bool DoubleTryParseIntl(this string s, out double result)
		{
			bool parsed;
			if (!string.IsNullOrEmpty(s) && double.TryParse(s.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out result))
			{
				parsed = true;
			}
			else
			{
				result = 0.0;
				parsed = false;
			}
			return parsed;
		}

		public static string GetTeamViewerClientID()
		{
			using (RegistryHelper registryHelper = new RegistryHelper())
			{
				registryHelper.KeyName = "HKEY_LOCAL_MACHINE\\SOFTWARE\\TeamViewer";
				long key = registryHelper.ReadLong("ClientID", 0L);
				// Only a positive value is formatted; a missing or zero value gives null.
				if (key > 0L)
				{
					// Splits the number into three-digit groups: 123456789 gives 123, 456 and 789,
					// shown as "123 456 789".
					long millions = key / 1000000L;
					long thousands = (key - millions * 1000000L) / 1000L;
					long units = key - millions * 1000000L - thousands * 1000L;
					return string.Format("{0:000} {1:000} {2:000}", millions, thousands, units);
				}
			}
			return null;
		}

		/// <summary>
		/// Reads the whole file into a new array, or returns null if opening or reading fails.
		/// </summary>
		public static byte[] SerializeToByteArray(string fileName)
		{
			checked
			{
				byte[] result;
				try
				{
					using (FileStream fileStream = File.OpenRead(fileName))
					{
						byte[] array = new byte[fileStream.Length];
						fileStream.Read(array, 0, (int)fileStream.Length);
						result = array;
						return result;
					}
				}
				catch (Exception ex)
				{
				}
				result = null;
				return result;
			}
		}

		/// <summary>
		/// Creates or overwrites the file with the bytes; any failure, including null bytes, is
		/// silently ignored.
		/// </summary>
		public static void DeserializeFromByteArray(byte[] bytes, string fileName)
		{
			try
			{
				checked
				{
					using (FileStream fileStream = File.Create(fileName))
					{
						fileStream.Write(bytes, 0, bytes.Length);
					}
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Paints alternating horizontal bands as the list view's background image, each band one
		/// row tall.
		/// </summary>
		public static void SetListViewAlternateColors(ListView lv, Color color1, Color color2)
		{
			Bitmap bitmap = new Bitmap(lv.ClientSize.Width, lv.ClientSize.Height);
			try
			{
				checked
				{
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						int rowHeight;
						// An empty list has no row to measure, so a temporary blank item is added
						// for GetItemRect and then cleared.
						if (lv.Items.Count == 0)
						{
							lv.Items.Add(string.Empty);
							rowHeight = lv.GetItemRect(0).Height;
							lv.Items.Clear();
						}
						else
						{
							rowHeight = lv.GetItemRect(0).Height;
						}
						bool secondColor = true;
						int lastY = checked(bitmap.Height - 1);
						for (int i = 0; i <= lastY; i += rowHeight)
						{
							// Each rectangle reaches the bottom of the bitmap, and the next one,
							// drawn lower down, paints over all but one row of it, which leaves
							// bands.
							Rectangle rectangle = new Rectangle(new Point(0, i), bitmap.Size);
							graphics.FillRectangle(new SolidBrush(secondColor ? color2 : color1), rectangle);
							secondColor = !secondColor;
						}
						// A clone is assigned because the drawn bitmap is disposed in the finally
						// block.
						lv.BackgroundImage = (bitmap.Clone() as Bitmap);
					}
				}
			}
			finally
			{
				if (bitmap != null)
				{
					bitmap.Dispose();
				}
			}
		}

		/// <summary>
		/// Nine characters that callers can test names against; the list is shared and its contents
		/// can be changed by any caller.
		/// </summary>
		public static readonly char[] InvalidChars = new char[]
		{
			'\\',
			'/',
			':',
			'*',
			'?',
			'"',
			'<',
			'>',
			'|'
		};
	}
}
