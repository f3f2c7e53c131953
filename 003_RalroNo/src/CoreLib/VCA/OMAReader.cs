using CoreLib.Types;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace CoreLib.VCA
{
	/// <summary>
	/// Класс для чтения файлов офтальмоанализатора.
	/// </summary>
	[DebuggerStepThrough]
	public sealed class OMAReader : IDisposable
	{
		#region Константы

		/// <summary>
		/// Ключ для запроса.
		/// </summary>
		private const string KEY_REQ = "REQ";

		/// <summary>
		/// Ключ для задания.
		/// </summary>
		private const string KEY_JOB = "JOB";

		/// <summary>
		/// Ключ лицензии.
		/// </summary>
		private const string KEY_LIB = "LIB";

		/// <summary>
		/// Ключ формата трассы отраженного вещества точек зрачка.
		/// </summary>
		private const string KEY_TRCFMT = "TRCFMT";

		/// <summary>
		/// Ключ формата трассы зрачка.
		/// </summary>
		private const string KEY_ZFMT = "ZFMT";

		/// <summary>
		/// Ключ строки "R".
		/// </summary>
		private const string KEY_R = "R";

		/// <summary>
		/// Ключ строки "A".
		/// </summary>
		private const string KEY_A = "A";

		/// <summary>
		/// Ключ строки "Z".
		/// </summary>
		private const string KEY_Z = "Z";

		/// <summary>
		/// Ключ строки "ZA".
		/// </summary>
		private const string KEY_ZA = "ZA";

		/// <summary>
		/// Ключ расстояния между полями зрения в промилле.
		/// </summary>
		private const string KEY_DBL = "DBL";

		/// <summary>
		/// Ключ круболинейности роговицы.
		/// </summary>
		private const string KEY_CIRC = "CIRC";

		/// <summary>
		/// Ключ горизонтального диаметра роговицы.
		/// </summary>
		private const string KEY_HBOX = "HBOX";

		/// <summary>
		/// Ключ вертикального диаметра роговицы.
		/// </summary>
		private const string KEY_VBOX = "VBOX";

		/// <summary>
		/// Ключ максимального размера зрачка.
		/// </summary>
		private const string KEY_MPD = "MPD";

		/// <summary>
		/// Ключ эксцентриситета.
		/// </summary>
		private const string KEY_ED = ".ED";

		/// <summary>
		/// Ключ угла между осями зрачка и роговицы.
		/// </summary>
		private const string KEY_AX = ".AX";

		/// <summary>
		/// Строка ключа формата данных обоих глаз.
		/// </summary>
		private const string MODE_BOTH = "B";

		/// <summary>
		/// Строка ключа формата данных правого глаза.
		/// </summary>
		private const string MODE_RIGHT = "R";

		/// <summary>
		/// Строка ключа формата данных левого глаза.
		/// </summary>
		private const string MODE_LEFT = "L";

		#endregion

		#region Поля

		/// <summary>
		/// Строки прочитанного файла.
		/// </summary>
		private string[] lines;

		/// <summary>
		/// Число прочитанных значений текущей трассы.
		/// </summary>
		private int count;

		/// <summary>
		/// Число точек трассы глаза.
		/// </summary>
		private int trcfmtLen;

		/// <summary>
		/// Число точек трассы зрачка.
		/// </summary>
		private int zfmtLen;

		/// <summary>
		/// Значения строки "R".
		/// </summary>
		private int[] r;

		/// <summary>
		/// Значения строки "A".
		/// </summary>
		private int[] a;

		/// <summary>
		/// Значения строки "Z".
		/// </summary>
		private int[] z;

		/// <summary>
		/// Значения строки "ZA".
		/// </summary>
		private int[] za;

		/// <summary>
		/// Each pair stays null until a line with at least two ';'-separated values is read for its
		/// key. A later line with the same key overwrites the earlier values.
		/// </summary>
		private double? rightCIRC;
		private double? leftCIRC;
		private double? rightHBOX;
		private double? leftHBOX;
		private double? rightVBOX;
		private double? leftVBOX;
		private double? rightMPD;
		private double? leftMPD;
		private double? rightED;
		private double? leftED;
		private double? rightAX;
		private double? leftAX;

		#endregion

		#region Свойства

		/// <summary>
		/// Возвращает запрос.
		/// </summary>
		public string REQ
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает номер задания.
		/// </summary>
		public string JOB
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает лицензию.
		/// </summary>
		public string LIB
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает значение кругло-лиейной поверхности роговицы для правого и левого глаза(<b>Null, если значение не прочитано</b>).
		/// </summary>
		public SideData<double?>? CIRC
		{
			get
			{
				// A new value is built on every call from the current fields, so it is never null
				// even when both sides are null.
				return new SideData<double?>(rightCIRC, leftCIRC);
			}
		}

		/// <summary>
		/// Возвращает значение горизонтального диаметра роговицы для правого и левого глаза(<b>Null, если значение не прочитано</b>).
		/// </summary>
		public SideData<double?>? HBOX
		{
			get
			{
				return new SideData<double?>(rightHBOX, leftHBOX);
			}
		}

		/// <summary>
		/// Возвращает значение вертикального диаметра роговицы для правого и левого глаза(<b>Null, если значение не прочитано</b>).
		/// </summary>
		public SideData<double?>? VBOX
		{
			get
			{
				return new SideData<double?>(rightVBOX, leftVBOX);
			}
		}

		/// <summary>
		/// Возвращает значение максимального размера зрачка для правого и левого глаза(<b>Null, если значение не прочитано</b>).
		/// </summary>
		public SideData<double?>? MPD
		{
			get
			{
				return new SideData<double?>(rightMPD, leftMPD);
			}
		}

		/// <summary>
		/// Возвращает значение эксцентриситета для правого и левого глаза(<b>Null, если значение не прочитано</b>).
		/// </summary>

		public SideData<double?>? ED
		{
			get
			{
				return new SideData<double?>(rightED, leftED);
			}
		}

		/// <summary>
		/// Возвращает значение угла между осями зрачка и роговицы для правого и левого глаза(<b>Null, если значение не прочитано</b>).
		/// </summary>
		public SideData<double?>? AX
		{
			get
			{
				return new SideData<double?>(rightAX, leftAX);
			}
		}

		/// <summary>
		/// Возвращает "Расстояние между полями зрения в промилле".
		/// </summary>
		public double? DBL
		{
			get;
			private set;
		}

		/// <summary>
		/// Возвращает значения трассы отраженного вещества точек зрачка глаза.
		/// </summary>
		public List<FrameData> Values { get; private set; } = new List<FrameData>();

		#endregion

		#region Конструктор

		/// <summary>
		/// Создает новый экземпляр класса <see cref="OMAReader"/>.
		/// </summary>
		/// <param name="fileName">Файл для чтения.</param>
		public OMAReader(string fileName)
		{
			// All parsing happens here. Any exception in ReadFile is swallowed, so a missing or
			// malformed file gives a reader with empty Values and null properties.
			ReadFile(fileName);
		}

		#endregion

		/// <summary>
		/// This only drops references to the parse buffers. FrameData objects in Values still hold
		/// the arrays that were assigned to them.
		/// </summary>
		public void Dispose()
		{
			if (lines != null)
			{
				lines = null;
			}

			if (r != null)
			{
				r = null;
			}

			if (a != null)
			{
				a = null;
			}

			if (z != null)
			{
				z = null;
			}

			if (za != null)
			{
				za = null;
			}
		}

		#region Методы

		/// <summary>
		/// Читает данные из файла.
		/// </summary>
		/// <param name="fileName">Файл для чтения.</param>
		private void ReadFile(string fileName)
		{
			try
			{
				// Проверяем это файл.
				if (File.Exists(fileName))
				{
					string text = File.ReadAllText(fileName);

					// Проверяет на пустое значение.
					if (!string.IsNullOrEmpty(text))
					{
						// RemoveEmptyEntries and the three newline forms let files with CRLF, CR
						// or LF endings all parse.
						lines = text.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
						// Проходим по каждой строке.
						foreach (string line in lines)
						{
							// Проверяем на пусто.
							if (!string.IsNullOrWhiteSpace(line))
							{
								// Разделяем строку по "="
								string[] pair = line.Split('=');

								// Проверяем на число элементов.
								if (pair.Length >= 2)
								{
									// Control characters are removed from the key only. The value
									// in pair[1] keeps its text, and anything after a second '='
									// is ignored.
									switch (RemoveSpecialChars(pair[0]))
									{
										case KEY_REQ: // Ключ запроса.
											REQ = pair[1];
											break;

										case KEY_JOB: // Ключ задания.
											JOB = pair[1];
											break;

										case KEY_LIB: // Ключ лицензии.
											LIB = pair[1];
											break;

										case KEY_DBL: // Ключ расстояния между полями зрения в промилле.
											DBL = ParseDouble(pair[1]);
											break;

										case KEY_CIRC: // Ключ круболинейности роговицы.
											ParseDoubleValues(pair[1], ref rightCIRC, ref leftCIRC);
											break;

										case KEY_HBOX: // Ключ горизонтального диаметра роговицы.
											ParseDoubleValues(pair[1], ref rightHBOX, ref leftHBOX);
											break;

										case KEY_VBOX: // Ключ вертикального диаметра роговицы.
											ParseDoubleValues(pair[1], ref rightVBOX, ref leftVBOX);
											break;

										case KEY_ED: // Ключ эксцентриситета.
											ParseDoubleValues(pair[1], ref rightED, ref leftED);
											break;

										case KEY_AX: // Ключ угла между осями зрачка и роговицы.
											ParseDoubleValues(pair[1], ref rightAX, ref leftAX);
											break;

										case KEY_MPD: // Ключ максимального размера зрачка.
											ParseDoubleValues(pair[1], ref rightMPD, ref leftMPD);
											break;

										case KEY_TRCFMT: // Ключ формата трассы отраженного вещества точек зрачка.
														 // Разделяем ключи на значения.
											string[] trcfmtValues = pair[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
											if (trcfmtValues.Length >= 4)
											{
												// Only a TRCFMT whose first field is 1 starts a new
												// frame. Other formats are skipped, and later R/A
												// lines then go to the previous frame.
												if (ParseInteger(trcfmtValues[0]) == 1)
												{
													Values.Add(new FrameData(trcfmtValues[3]));
													// Число точек глаза.
													trcfmtLen = ParseInteger(trcfmtValues[1]);
													// Число точек не может превышать длину текста файла.
													if (trcfmtLen < 0 || trcfmtLen > text.Length)
													{
														// An out-of-range length stops the whole file from
														// being read. Lines after this one are ignored, not
														// just this frame.
														return;
													}
													// Открываем память для точек глаза.
													r = new int[trcfmtLen];
													// Устанавливаем параметры для начала чтения.
													a = new int[trcfmtLen];
													// Открываем память для дополнительных точек глаза.
													z = new int[trcfmtLen];
													// Открываем память для координат границы зрачка.
													za = new int[trcfmtLen];
													// Устанавливаем начальные параметры.
													count = 0;
												}
											}
											break;
										// A single count is shared by R, A, Z and ZA. Values may
										// span several R= lines, and the array is handed to the
										// frame only when exactly r.Length values have been read.
										case KEY_R: // Ключ строки "R" трассы глаза.
											// R lines that come before any TRCFMT with format 1
											// are ignored.
											if (Values.Count > 0)
											{
												FrameData lastData = Values[Values.Count - 1];
												// Разделяем ключи на значения.
												string[] kvalue = pair[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
												if (kvalue != null)
												{
													// Values beyond the declared length on the same line
													// are dropped.
													for (int j = 0; (j < kvalue.Length) && (count < r.Length); ++j)
													{
														r[count] = ParseInteger(kvalue[j]);
														count++;
													}
													if (count == r.Length) // Проверка на окончание чтения тройки строк "R", "A" и "Z".
													{
														lastData.R = r;
														count = 0;
													}
												}
											}
											break;
										case KEY_A: // Ключ строки "А" трассы глаза.
											if (Values.Count > 0)
											{
												FrameData lastData = Values[Values.Count - 1];
												// Разделяем ключи на значения.
												string[] kvalue = pair[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
												if (kvalue != null)
												{
													// The A lines are bounded by r.Length, the shared
													// trace length, and count has to be back at 0 after
													// the R block. For example, with length 30, two R
													// lines of 15 values reset count, and then A starts
													// at index 0.
													for (int j = 0; (j < kvalue.Length) && (count < r.Length); ++j)
													{
														a[count] = ParseInteger(kvalue[j]);
														count++;
													}
													if (count == r.Length) // Проверка на окончание чтения тройки строк "R", "A" и "Z".
													{
														lastData.A = a;
														count = 0;
													}
												}
											}
											break;
										// ZFMT replaces the z and za buffers, so Z and ZA lines can have
										// a different length from R and A. It does not add a frame.
										case KEY_ZFMT: // Ключ формата трассы зрачка.
													   // Разделяем ключи на значения.
											string[] zfmtValues = pair[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
											if (zfmtValues.Length >= 4)
											{
												if (ParseInteger(zfmtValues[0]) == 1)
												{
													// Число точек зрачка.
													zfmtLen = ParseInteger(zfmtValues[1]);
													// Число точек не может превышать длину текста файла.
													if (zfmtLen < 0 || zfmtLen > text.Length)
													{
														return;
													}
													// Открываем память для точек зрачка.
													z = new int[zfmtLen];
													za = new int[zfmtLen];
													// Устанавливаем начальные параметры.
													count = 0;
												}
											}
											break;
										case KEY_Z: // Ключ строки "Z" трассы зрачка.
											if (Values.Count > 0)
											{
												FrameData lastData = Values[Values.Count - 1];
												// Разделяем ключи на значения.
												string[] kvalue = pair[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
												if (kvalue != null)
												{
													// Z is bounded by z.Length. That is the ZFMT length
													// if one was read, otherwise the TRCFMT length.
													for (int j = 0; (j < kvalue.Length) && (count < z.Length); ++j)
													{
														z[count] = ParseInteger(kvalue[j]);
														count++;
													}
													if (count == z.Length) // Проверка на окончание чтения тройки строк "R", "A" и "Z".
													{
														lastData.Z = z;
														count = 0;
													}
												}
											}
											break;
										case KEY_ZA: // Ключ строки "ZA" координат границы зрачка.
											if (Values.Count > 0)
											{
												FrameData lastData = Values[Values.Count - 1];
												// Разделяем ключи на значения.
												string[] kvalue = pair[1].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
												if (kvalue != null)
												{
													// ZA is bounded by za.Length. That is the ZFMT length
													// if one was read, otherwise the TRCFMT length.
													for (int j = 0; (j < kvalue.Length) && (count < za.Length); ++j)
													{
														za[count] = ParseInteger(kvalue[j]);
														count++;
													}
													if (count == za.Length) // Проверка на окончание чтения строки "ZA".
													{
														lastData.ZA = za;
														count = 0;
													}
												}
											}
											break;
									}
								}
							}
						}
					}
				}
			}
			catch
			{

			}
		}

		/// <summary>
		/// Удаляет управляющие символы из строки.
		/// </summary>
		/// <param name="text">Исходная строка.</param>
		/// <returns>Строка без управляющих символов.</returns>
		private string RemoveSpecialChars(string text)
		{
			// This removes characters 0x01–0x1F, such as stray tabs or record separators. The NUL
			// character 0x00 is not in the range.
			return Regex.Replace(text, "[\x01-\x1F]", string.Empty);
		}

		/// <summary>
		/// Чтение значения <see cref="double"/> из строки.
		/// </summary>
		/// <param name="text">Строка для чтения из нее значения.</param>
		/// <returns>Значение <see cref="double"/> 0, если не смог распарсить, иначе его значение.</returns>
		private double ParseDouble(string text)
		{
			// The invariant culture means '.' is always the decimal separator, whatever the system
			// locale.
			if (double.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out double result))
			{
				return result;
			}
			// Unparseable text gives 0, not null, so a key that is present but malformed reads as
			// 0.
			return 0;
		}

		/// <summary>
		/// Чтение двух значений <see cref="double"/> из строки.
		/// </summary>
		/// <param name="key">Строка для чтения из нее значений.</param>
		/// <param name="val1">Первое значение, которому присвоится значение для правого глаза.</param>
		/// <param name="val2">Второе значение, которому присвоится значение для левого глаза.</param>
		private void ParseDoubleValues(string key, ref double? val1, ref double? val2)
		{
			// The first value is for the right eye and the second for the left. Extra fields are
			// ignored, and fewer than two leave both values unchanged.
			string[] values = key.Split(';');
			if (values.Length >= 2)
			{
				val1 = ParseDouble(values[0]);
				val2 = ParseDouble(values[1]);
			}
		}

		/// <summary>
		/// Чтение значения <see cref="int"/> из строки.
		/// </summary>
		/// <param name="text">Строка для чтения из нее значения.</param>
		/// <returns>Значение <see cref="int"/> 0, если не смог распарсить, иначе его значение.</returns>
		private int ParseInteger(string text)
		{
			if (int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out int result))
			{
				return result;
			}
			// Unparseable text gives 0. In a trace, that stores a 0 point and still advances
			// count.
			return 0;
		}

		#endregion
	}
}
