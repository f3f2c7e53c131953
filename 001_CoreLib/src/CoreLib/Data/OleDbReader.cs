/*
 * Wraps an OleDbDataReader so callers read the current row's columns by name rather than by
 * ordinal, and get a fixed fallback instead of an exception when a column holds a database NULL.
 * Each getter resolves the name with GetOrdinal, tests IsDBNull, and only then calls the matching
 * typed getter on the wrapped reader. Value types come back as nullable types that are null on
 * NULL, strings as empty, and char or byte arrays as null. The caller must already have moved the
 * reader onto a row, since nothing here advances it, and an unknown field name makes GetOrdinal
 * throw.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Data.OleDb;

namespace CoreLib.Data
{
	[DebuggerStepThrough]
	public sealed class OleDbReader : IDisposable
	{
		#region Private Data Members
		/// <summary>
		/// The wrapped reader, kept exactly as passed in; every getter reads from its current row,
		/// so a null reader makes each of them throw.
		/// </summary>
		private OleDbDataReader reader;
		#endregion

		#region Public Methods
		public OleDbReader(OleDbDataReader reader)
		{
			// set the private OleDbDataReader
			this.reader = reader;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Leaves the wrapped reader open, so closing it stays with whoever created it.
		/// </summary>
		public void Dispose()
		{
		}
		#endregion

		#region Get... Methods
		public char GetChar(string fieldName)
		{
			// A NULL column and a stored '\0' both come back as '\0', so callers cannot tell them
			// apart from this result.
			char value = '\0';
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetChar(ordinal);
			}
			return value;
		}

		public char[] GetChars(string fieldName)
		{
			char[] buffer = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				long fieldLength, currentPosition;
				// Calling GetChars with a null buffer returns the field's total length without
				// copying anything, which lets the array be sized exactly.
				fieldLength = reader.GetChars(ordinal, 0, null, 0, 0);
				buffer = new char[fieldLength];
				int bufferSize = 1024;
				currentPosition = 0;
				int zeroIndex = 0;
				// Copies in 1024-char chunks, moving the offset by a whole chunk on each pass and
				// adding the count actually read, until that total reaches the length; e.g. 2500
				// chars take calls at offsets 0, 1024 and 2048.
				while(currentPosition < fieldLength)
				{
					currentPosition += reader.GetChars(ordinal, zeroIndex, buffer, zeroIndex, bufferSize);
					zeroIndex += bufferSize;
				}
			}
			return buffer;
		}


		public string GetString(string fieldName)
		{
			// Returns an empty string rather than null for NULL, unlike GetChars and GetBytes,
			// which return null.
			string value = string.Empty;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetString(ordinal);
			}
			return value;
		}

		public byte? GetByte(string fieldName)
		{
			byte? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetByte(ordinal);
			}
			return value;
		}

		public byte[] GetBytes(string fieldName)
		{
			byte[] buffer = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				long fieldLength, currentPosition;
				// Uses the same null-buffer length probe and 1024-byte chunked copy as GetChars.
				fieldLength = reader.GetBytes(ordinal, 0, null, 0, 0);
				buffer = new byte[fieldLength];
				int bufferSize = 1024;
				currentPosition = 0;
				int zeroIndex = 0;
				while(currentPosition < fieldLength)
				{
					currentPosition += reader.GetBytes(ordinal, zeroIndex, buffer, zeroIndex, bufferSize);
					zeroIndex += bufferSize;
				}
			}
			return buffer;
		}

		public int? GetInt32(string fieldName)
		{
			int? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetInt32(ordinal);
			}
			return value;
		}

		public float? GetFloat(string fieldName)
		{
			float? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetFloat(ordinal);
			}
			return value;
		}

		public double? GetDouble(string fieldName)
		{
			double? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetDouble(ordinal);
			}
			return value;
		}

		public decimal? GetDecimal(string fieldName)
		{
			decimal? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetDecimal(ordinal);
			}
			return value;
		}

		public bool? GetBoolean(string fieldName)
		{
			bool? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetBoolean(ordinal);
			}
			return value;
		}

		public DateTime? GetDateTime(string fieldName)
		{
			DateTime? value = null;
			int ordinal = reader.GetOrdinal(fieldName);
			if(!reader.IsDBNull(ordinal))
			{
				value = reader.GetDateTime(ordinal);
			}
			return value;
		}
		#endregion
	}
}
