using System;
using System.Globalization;
using System.Text;

namespace CoreLib.VCA
{
	/// <summary>
	/// Класс для записи файлов офтальмоанализатора.
	/// </summary>
	public sealed class OMAWriter
	{
		#region Константы

		/// <summary>
		/// Число строк в секции трассы.
		/// </summary>
		private const int NUM_ROWS = 15;

		#endregion

		#region Поля

		/// <summary>
		/// Входные значения трассы измерений.
		/// </summary>
		private int[] r;

		#endregion

		#region Свойства

		/// <summary>
		/// Возвращает или задает входные значения трассы измерений.
		/// </summary>
		public int[] R
		{
			// The getter returns the array given to the setter, else it parses the Values string.
			get
			{
				if (r != null)
				{
					return r;
				}

				// Проверка, заполнен поле Values
				if (!string.IsNullOrEmpty(Values))
				{
					// Разделяем значения параметров по знаку ';'.
					string[] pointArray = Values.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
					if (pointArray != null)
					{
						int[] points = new int[pointArray.Length];
						for (int j = 0; j < pointArray.Length; ++j)
						{
							points[j] = ParseInteger(pointArray[j]);
						}

						return points;
					}
				}

				return null;
			}

			set
			{
				r = value;
			}
		}

		/// <summary>
		/// Строка со значениями "R" трассы данных.
		/// </summary>
		public string Values { private get; set; }

		#endregion

		#region Методы

		/// <summary>
		/// Конвертирует данные в формат VCA.
		/// </summary>
		/// <returns>Корректная строка данных VCA, иначе NULL.</returns>
		public string ToVCA()
		{
			int[] r = R;
			if (r != null)
			{
				StringBuilder result = new StringBuilder();
				// The header declares the total point count. For example, 20 points give
				// "TRCFMT=1;20;E;R;F", then "R=" with 15 values and "R=" with 5 values.
				result.AppendFormat("TRCFMT=1;{0};E;R;F", r.Length);
				bool startNewLine = true;
				int counter = 1;
				for (int i = 0; i < r.Length; ++i)
				{
					if (startNewLine)
					{
						startNewLine = false;
						result.AppendLine();
						result.AppendFormat("R={0}", r[i]);
					}
					else
					{
						result.AppendFormat("{0}", r[i]);
					}

					// A separator goes after each value except the 15th in a row and the last
					// overall. Reaching either one ends the line, so the next value opens a new
					// "R=" line.
					if ((counter < NUM_ROWS) && (i < (r.Length - 1)))
					{
						result.Append(";");
					}
					else
					{
						startNewLine = true;
						// counter is set to 0 and then incremented straight away, so each new row
						// counts from 1 again.
						counter = 0;
					}

					counter++;
				}

				// This ends the last R line. An empty array gives only the header plus a newline.
				result.AppendLine();

				return result.ToString();
			}

			return null;
		}

		/// <summary>
		/// Конвертирует данные в формат CSV.
		/// </summary>
		/// <returns>Корректная строка данных CSV, иначе NULL.</returns>
		public string ToCSV()
		{
			int[] r = R;
			if (r != null)
			{
				StringBuilder result = new StringBuilder();

				// This produces a single line with ';' between values and no header. An empty
				// array gives an empty string, not null.
				for (int i = 0; i < r.Length; ++i)
				{
					result.AppendFormat("{0}", r[i]);
					if (i < (r.Length - 1))
					{
						result.Append(";");
					}
				}

				return result.ToString();
			}

			return null;
		}

		/// <summary>
		/// Метод для парсинга строки в целочисленное значение.
		/// </summary>
		/// <param name="text">Строка для конвертации.</param>
		/// <returns>Целочисленное значение.</returns>
		private int ParseInteger(string text)
		{
			bool result = int.TryParse(text, NumberStyles.Any, CultureInfo.InvariantCulture, out int temp);
			if (result)
			{
				return temp;
			}

			// Unparseable tokens become 0, so they stay in the array and do not shift the
			// positions after them.
			return 0;
		}


		#endregion
	}
}
