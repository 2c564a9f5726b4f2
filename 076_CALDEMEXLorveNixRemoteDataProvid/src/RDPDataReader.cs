/*
 * Gives forward-only IDataReader access to a DataTable that RDPCommand has already fetched in
 * full. The reader's one piece of moving state is currentPosition: Read advances it, and every
 * getter and indexer reads the row it points at, so Read must return true before any value is
 * fetched. The typed getters unbox the stored object directly, so the column's runtime type must
 * match exactly.
 */
using System;
using System.Data;

namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public class RDPDataReader: IDataReader
	{
		private DataTable resultSet;	/* Results of the query */
		private bool open = true;		/* DataReader open? */
		/// <summary>
		/// Starts before the first row so that the first Read lands on row 0.
		/// </summary>
		private int currentPosition=-1;	/* What row we are on */
		private RDPConnection connection;

		internal RDPDataReader(DataTable tbl)
		{
			resultSet = tbl;
		}

		internal RDPDataReader(DataTable tbl, RDPConnection connection)
		{
			this.connection = connection;
			resultSet = tbl;
		}

		public int RecordsAffected
		{
			get
			{
				return -1;
			}
		}

		public bool IsClosed
		{
			get
			{
				return !(open);
			}
		}

		public bool NextResult()
		{
			return false;
		}

		public void Close()
		{
			// Only the flag changes; the accessors do not check it, and the table stays in memory.
			open = false;
		}

		public bool Read()
		{
			// The increment happens before the check. With 2 rows, Read moves to 0 and then 1,
			// returning true each time, then moves to 2 and returns false, leaving the position
			// past the end.
			if ((++currentPosition) >= (resultSet.Rows.Count))
				return false;		/* No more records */
			else
				return true;
		}

		public int Depth
		{
			get
			{
				return 0;
			}
		}

		public DataTable GetSchemaTable()
		{
			throw new NotSupportedException();
		}

		public void Dispose()
		{
		}
		public int GetInt32(int i)
		{
			// This is an unboxing cast, so a column holding a long or short throws
			// InvalidCastException here instead of converting.
			return (int)(resultSet.Rows[currentPosition][i]);
		}

		public Object this[ String name ] 
		{
			get
			{
				return resultSet.Rows[currentPosition][name];
			}
		}

		object IDataRecord.this[ int i ] 
		{
			get 
			{
				return resultSet.Rows[currentPosition][i];
			}
		}

		public object GetValue(int i)
		{
			return resultSet.Rows[currentPosition][i];
		}

		public bool IsDBNull(int i)
		{
			// Both DBNull and a plain null count as null.
			return resultSet.Rows[currentPosition][i] == DBNull.Value || resultSet.Rows[currentPosition][i] == null;
		}

		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
		{
			throw new NotSupportedException();
		}

		public byte GetByte(int i)
		{
			return (byte)(resultSet.Rows[currentPosition][i]);
		}

		public Type GetFieldType(int i)
		{
			return resultSet.Columns[i].DataType;
		} 

		public decimal GetDecimal(int i)
		{
			return (decimal)(resultSet.Rows[currentPosition][i]);
		}

		public int GetValues(object[] values)
		{
			// Copies only as many values as both the array and the row allow. A 5-slot array on a
			// 3-column row receives 3 values, and the method returns 3.
			int count = Math.Min(values.Length, resultSet.Columns.Count);
			Array.Copy(resultSet.Rows[currentPosition].ItemArray, values, count);
			return count;
		}

		public string GetName(int i)
		{
			return resultSet.Columns[i].ColumnName;
		}

		public int FieldCount
		{
			get
			{
				return resultSet.Columns.Count;
			}
		}

		public long GetInt64(int i)
		{
			return (long)resultSet.Rows[currentPosition][i];
		}

		public double GetDouble(int i)
		{
			return (double)resultSet.Rows[currentPosition][i];
		}

		public bool GetBoolean(int i)
		{
			return (bool)resultSet.Rows[currentPosition][i];
		}

		public Guid GetGuid(int i)
		{
			return (Guid)resultSet.Rows[currentPosition][i];
		}

		public DateTime GetDateTime(int i)
		{
			return (DateTime)resultSet.Rows[currentPosition][i];
		}

		public int GetOrdinal(string name)
		{
			// Returns -1 when no column has that name.
			return resultSet.Columns.IndexOf(name);
		}

		public string GetDataTypeName(int i)
		{
			return GetFieldType(i).ToString();
		}

		public float GetFloat(int i)
		{
			return (float)resultSet.Rows[currentPosition][i];
		}

		public IDataReader GetData(int i)
		{
			throw new NotSupportedException();
		}

		public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
		{
			throw new NotSupportedException();
		}

		public string GetString(int i)
		{
			return (string)resultSet.Rows[currentPosition][i];
		}

		public char GetChar(int i)
		{
			return (char)resultSet.Rows[currentPosition][i];
		}

		public short GetInt16(int i)
		{
			return (short)resultSet.Rows[currentPosition][i];
		}
	}
}
