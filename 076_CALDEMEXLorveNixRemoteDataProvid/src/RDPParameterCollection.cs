/*
 * Keeps RDPParameter objects in an ArrayList and adds lookup by name. Every Add overload passes
 * through Add(RDPParameter), which rejects a parameter whose name is null with ArgumentException.
 */
using System;
using System.Data;
using System.Collections;


namespace CALDEMEX.LorveNix.RemoteDataProvider
{
	public class RDPParameterCollection : ArrayList, IDataParameterCollection
	{
		public RDPParameterCollection(){}

		public object this[string parameterName]
		{
			get
			{
				// A missing name gives index -1, which the ArrayList indexer rejects with
				// ArgumentOutOfRangeException; the setter and RemoveAt(string) behave the same
				// way.
				return this[IndexOf(parameterName)];
			}
			set
			{
				this[IndexOf(parameterName)] = value;
			}
		}

		public void RemoveAt(string parameterName)
		{
			RemoveAt(IndexOf(parameterName));
		}

		public bool Contains(string parameterName)
		{
			return (-1 != IndexOf(parameterName));
		}
  
		public int IndexOf(string parameterName)
		{
			// Linear scan using case-sensitive string equality. When names are duplicated the
			// first match wins, and -1 means not found.
			int index=0;
			foreach (RDPParameter parameter in this)
			{
				if (parameterName == parameter.ParameterName)
					return index;
				index++;
			}

			return -1;
		}
  
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
  
		public override int Add(Object value)
		{
			// Any value that is not an RDPParameter fails this cast with InvalidCastException.
			return Add((RDPParameter)value);
		}
  
		public int Add(RDPParameter value)
		{
			if(value.ParameterName != null)
				return base.Add(value);
			else
				throw new ArgumentException("RDP Parameter must have a name");
		}

		public int Add(string parameterName, DbType dbType) 
		{
			return Add(new RDPParameter(parameterName, dbType)); 
		}
		
		public int Add(string parameterName, object value) 
		{
			return Add(new RDPParameter(parameterName, value));
		}

		public int Add(string parameterName, DbType type, string sourceColumn) 
		{
			return Add(new RDPParameter(parameterName, type, sourceColumn));
		}
	}
}
