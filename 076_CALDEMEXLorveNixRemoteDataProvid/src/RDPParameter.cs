/*
 * Stores the properties IDataParameter requires. Each constructor fills a subset of name, type,
 * value and source column and leaves the rest at their defaults.
 */
using System.Data;

namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public class RDPParameter: IDataParameter
	{
		private DbType dbType;
		/// <summary>
		/// Unless set otherwise, a parameter is input-only and reads the Current row version.
		/// </summary>
		private ParameterDirection direction = ParameterDirection.Input;
		private string paramName, sourceColumn;
		private DataRowVersion sourceRowVersion = DataRowVersion.Current;
		private object paramValue;

		public RDPParameter(){}

		public RDPParameter(string parameterName, DbType type)
		{
			paramName = parameterName;
			dbType = type;
		}

		public RDPParameter(string parameterName, object value)
		{
			paramName = parameterName;
			// This constructor leaves DbType at its enum default instead of deriving it from the
			// value.
			paramValue = value;
		}

		public RDPParameter(string parameterName, DbType type, string sourceColumn)
		{ 
			paramName = parameterName;
			dbType = type;
			this.sourceColumn = sourceColumn;
		}

		public ParameterDirection Direction
		{
			get
			{
				return direction;
			}
			set
			{
				direction = value;
			}
		}

		public DbType DbType
		{
			get
			{
				return dbType;
			}
			set
			{
				dbType = value;
			}
		}

		public object Value
		{
			get
			{
				return paramValue;
			}
			set
			{
				paramValue = value;
			}
		}

		public bool IsNullable
		{
			get
			{
				// Always false, and there is no setter, so it cannot be changed.
				return false;
			}
		}

		public DataRowVersion SourceVersion
		{
			get
			{
				return sourceRowVersion;
			}
			set
			{
				sourceRowVersion = value;
			}
		}

		public string ParameterName
		{
			get
			{
				return paramName;
			}
			set
			{
				paramName = value;
			}
		}

		public string SourceColumn
		{
			get
			{
				return sourceColumn;
			}
			set
			{
				sourceColumn = value;
			}
		}
	}
}
