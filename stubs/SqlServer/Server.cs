// Stands in for Microsoft SQL Server: a small TDS 7.4 server on 127.0.0.1:1433 that SqlClient logs into
// (PRELOGIN with encryption not supported, LOGIN7, SQL batches, RPC for sp_executesql and stored procedures).
// The SQL runs on an in-memory SQLite database seeded from Northwind.sql at each start; stored procedures are
// SQL kept in the seed's sys_procedures table. Only T-SQL forms SQLite lacks are rewritten (see Rewrite).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
	class Server
	{
		const int PacketSize = 4096;
		static readonly SqliteConnection db = new SqliteConnection("Data Source=:memory:");
		static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // en-US, case-insensitive
		static readonly DateTime epoch = new DateTime(1900, 1, 1);
		Stream stream;

		static void Main()
		{
			db.Open();
			using (var seed = new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Northwind.sql")), db))
				seed.ExecuteNonQuery();
			var listener = new TcpListener(IPAddress.Loopback, 1433);
			listener.Start();
			Console.WriteLine("SQL Server stand-in on 127.0.0.1:1433, Northwind seeded");
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => new Server { stream = client.GetStream() }.Serve(client)) { IsBackground = true }.Start();
			}
		}

		void Serve(TcpClient client)
		{
			using (client)
				try
				{
					byte type;
					byte[] m;
					while ((m = Read(out type)) != null)
					{
						var w = new BinaryWriter(new MemoryStream());
						try
						{
							if (type == 0x12) PreLogin(w);
							else if (type == 0x10) Login(w);
							else if (type == 0x01) Execute(w, Encoding.Unicode.GetString(m, Headers(m), m.Length - Headers(m)), new List<SqliteParameter>(), false);
							else if (type == 0x03) Rpc(w, m);
							else throw new NotSupportedException("Request type " + type + " is not supported");
						}
						catch (Exception e) when (!(e is IOException))
						{
							w = new BinaryWriter(new MemoryStream());
							Error(w, 50000, e.Message);
							Done(w, 0xFD, 0x02, 0);
						}
						Send(((MemoryStream)w.BaseStream).ToArray());
					}
				}
				catch (IOException) { }
		}

		// A message: the payloads of packets up to the one marked end of message.
		byte[] Read(out byte type)
		{
			var body = new MemoryStream();
			var h = new byte[8];
			do
			{
				if (!Fill(h)) { type = 0; return null; }
				var b = new byte[(h[2] << 8 | h[3]) - 8];
				if (!Fill(b)) { type = 0; return null; }
				body.Write(b, 0, b.Length);
				type = h[0];
			} while ((h[1] & 1) == 0);
			return body.ToArray();
		}

		bool Fill(byte[] b)
		{
			for (int i = 0, n; i < b.Length; i += n)
				if ((n = stream.Read(b, i, b.Length - i)) <= 0) return false;
			return true;
		}

		void Send(byte[] data)
		{
			int off = 0, id = 1;
			do
			{
				int n = Math.Min(PacketSize - 8, data.Length - off);
				var h = new byte[] { 4, (byte)(off + n == data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
				stream.Write(h, 0, 8);
				stream.Write(data, off, n);
				off += n;
			} while (off < data.Length);
		}

		static int Headers(byte[] m) { return BitConverter.ToInt32(m, 0); } // ALL_HEADERS length

		static int U16(byte[] m, ref int p) { p += 2; return BitConverter.ToUInt16(m, p - 2); }

		static byte[] BVarChar(string s) { return new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray(); } // B_VARCHAR: length in characters, then UTF-16 text

		// Options VERSION, ENCRYPTION (2: not supported), INSTOPT, MARS (off), then their data.
		static void PreLogin(BinaryWriter w)
		{
			byte[][] data = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
			byte[] ids = { 0, 1, 2, 4 };
			int offset = data.Length * 5 + 1;
			for (int i = 0; i < data.Length; offset += data[i++].Length)
				w.Write(new byte[] { ids[i], (byte)(offset >> 8), (byte)offset, 0, (byte)data[i].Length });
			w.Write((byte)0xFF);
			foreach (byte[] d in data) w.Write(d);
		}

		static void Login(BinaryWriter w)
		{
			EnvChange(w, 1, BVarChar("Northwind"), BVarChar("master"));
			EnvChange(w, 7, new byte[] { 5 }.Concat(collation).ToArray(), new byte[] { 0 });
			const string name = "SQL Server stand-in";
			w.Write((byte)0xAD);
			w.Write((ushort)(10 + name.Length * 2));
			w.Write(new byte[] { 1, 0x74, 0, 0, 4 }); // TDS 7.4
			w.Write(BVarChar(name));
			w.Write(new byte[] { 11, 0, 0, 0 });
			EnvChange(w, 4, BVarChar(PacketSize.ToString()), BVarChar(PacketSize.ToString()));
			Done(w, 0xFD, 0, 0);
		}

		static void EnvChange(BinaryWriter w, byte type, byte[] value, byte[] old)
		{
			w.Write((byte)0xE3);
			w.Write((ushort)(1 + value.Length + old.Length));
			w.Write(type);
			w.Write(value);
			w.Write(old);
		}

		// A DONE token; command 0xC1 names a SELECT, whose count SqlClient takes for no rows affected.
		static void Done(BinaryWriter w, byte token, int status, long count, int command = 0)
		{
			w.Write(token);
			w.Write((ushort)status);
			w.Write((ushort)command);
			w.Write(count);
		}

		static void Error(BinaryWriter w, int number, string message)
		{
			byte[] text = Encoding.Unicode.GetBytes(message), server = BVarChar("localhost");
			w.Write((byte)0xAA);
			w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + 1 + 4));
			w.Write(number);
			w.Write((byte)1);
			w.Write((byte)16);
			w.Write((ushort)message.Length);
			w.Write(text);
			w.Write(server);
			w.Write((byte)0);
			w.Write(1);
		}

		// A remote procedure call: sp_executesql (its statement, its parameter list, then the parameters)
		// or a stored procedure kept in sys_procedures.
		static void Rpc(BinaryWriter w, byte[] m)
		{
			int p = Headers(m), n = U16(m, ref p);
			string proc;
			if (n == 0xFFFF) proc = U16(m, ref p) == 10 ? "sp_executesql" : "";
			else { proc = Encoding.Unicode.GetString(m, p, n * 2); p += n * 2; }
			p += 2;
			var pars = new List<SqliteParameter>();
			while (p < m.Length && m[p] < 0x80)
			{
				string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
				p += 2 + m[p] * 2;
				pars.Add(new SqliteParameter(name, Value(m, ref p) ?? DBNull.Value));
			}
			string sql;
			if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				sql = (string)pars[0].Value;
				pars.RemoveRange(0, Math.Min(2, pars.Count));
			}
			else lock (db)
					using (var c = new SqliteCommand("SELECT body FROM sys_procedures WHERE name = @name", db))
					{
						c.Parameters.Add(new SqliteParameter("@name", proc));
						sql = c.ExecuteScalar() as string;
					}
			if (sql != null) Execute(w, sql, pars, true);
			else
			{
				Error(w, 2812, "Could not find stored procedure '" + proc + "'.");
				Done(w, 0xFE, 0x02, 0);
			}
		}

		// A parameter's TYPE_INFO and value, as SqlClient sends them: nvarchar, nchar or varchar.
		static object Value(byte[] m, ref int p)
		{
			byte t = m[p++];
			if (t != 0xE7 && t != 0xEF && t != 0xA7)
				throw new NotSupportedException("Parameter type 0x" + t.ToString("X2") + " is not supported");
			p += 2 + 5; // maximum length, collation
			int n = U16(m, ref p);
			if (n == 0xFFFF) return null;
			p += n;
			return t == 0xA7 ? Encoding.GetEncoding(28591).GetString(m, p - n, n) : Encoding.Unicode.GetString(m, p - n, n);
		}

		// Runs the SQL; each result set goes out as column metadata, rows and a DONE with its count and SELECT.
		static void Execute(BinaryWriter w, string sql, List<SqliteParameter> pars, bool rpc)
		{
			byte more = rpc ? (byte)0xFF : (byte)0xFD;
			sql = Rewrite(sql);
			Console.WriteLine(sql);
			lock (db)
				try
				{
					using (var cmd = new SqliteCommand(sql, db))
					{
						cmd.Parameters.AddRange(pars.ToArray());
						using (SqliteDataReader r = cmd.ExecuteReader())
						{
							bool query = false;
							do if (r.FieldCount > 0) { Done(w, more, 0x11, Result(w, r), 0xC1); query = true; }
							while (r.NextResult());
							// SQLite counts 0 rows changed by a query; SQL Server sends no count for it
							if (r.RecordsAffected > 0 || !query && r.RecordsAffected == 0) Done(w, more, 0x11, r.RecordsAffected);
						}
					}
				}
				catch (Exception e)
				{
					Console.WriteLine(e.Message);
					Error(w, 50000, e.Message);
					Done(w, more, 0x03, 0);
				}
			if (rpc)
			{
				w.Write((byte)0x79);
				w.Write(0);
			}
			Done(w, rpc ? (byte)0xFE : (byte)0xFD, 0, 0);
		}

		static int Result(BinaryWriter w, SqliteDataReader r)
		{
			int n = r.FieldCount;
			Type[] types = Enumerable.Range(0, n).Select(r.GetFieldType).ToArray();
			var rows = new List<object[]>();
			for (object[] v; r.Read(); rows.Add(v)) r.GetValues(v = new object[n]);
			var sql = new byte[n][];
			w.Write((byte)0x81);
			w.Write((ushort)n);
			for (int i = 0; i < n; i++)
			{
				object first = rows.Select(v => v[i]).FirstOrDefault(v => !(v is DBNull));
				sql[i] = SqlType(first != null ? first.GetType() : types[i]);
				w.Write(0);
				w.Write((ushort)1); // nullable
				w.Write(sql[i][0]);
				if (sql[i][1] > 0) w.Write(sql[i][1]);
				else w.Write((ushort)0xFFFF); // (max)
				if (sql[i][0] == 0xE7) w.Write(collation);
				w.Write(BVarChar(r.GetName(i)));
			}
			foreach (object[] v in rows)
			{
				w.Write((byte)0xD1);
				for (int i = 0; i < n; i++) Write(w, sql[i], v[i]);
			}
			return rows.Count;
		}

		// The SQL Server type (token, length; length 0 for nvarchar(max)) of a .NET type.
		static byte[] SqlType(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.Boolean: return new byte[] { 0x68, 1 };
				case TypeCode.Byte: return new byte[] { 0x26, 1 };
				case TypeCode.SByte: case TypeCode.Int16: return new byte[] { 0x26, 2 };
				case TypeCode.UInt16: case TypeCode.Int32: return new byte[] { 0x26, 4 };
				case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64: return new byte[] { 0x26, 8 };
				case TypeCode.Single: case TypeCode.Double: return new byte[] { 0x6D, 8 };
				case TypeCode.Decimal: return new byte[] { 0x6E, 8 };
				case TypeCode.DateTime: return new byte[] { 0x6F, 8 };
			}
			return new byte[] { 0xE7, 0 };
		}

		static void Write(BinaryWriter w, byte[] type, object v)
		{
			if (type[1] == 0) // PLP: total length, one chunk, terminator
			{
				if (v is DBNull) { w.Write(ulong.MaxValue); return; }
				byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
				w.Write((long)b.Length);
				if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
				w.Write(0);
				return;
			}
			if (v is DBNull) { w.Write((byte)0); return; }
			w.Write(type[1]);
			switch (type[0])
			{
				case 0x68: w.Write(Convert.ToBoolean(v)); break;
				case 0x26: w.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, type[1]); break;
				case 0x6D: w.Write(Convert.ToDouble(v)); break;
				case 0x6E: long money = (long)(Convert.ToDecimal(v) * 10000); w.Write((int)(money >> 32)); w.Write((int)money); break;
				case 0x6F: DateTime d = Convert.ToDateTime(v); w.Write((d.Date - epoch).Days); w.Write((int)(d.TimeOfDay.Ticks * 3 / 100000)); break;
			}
		}

		// T-SQL forms SQLite lacks: + next to a string literal, DELETE without FROM, alias = expression in a
		// select list. String literals are set aside first and put back at the end.
		static string Rewrite(string sql)
		{
			var literals = new List<string>();
			sql = Regex.Replace(sql, "'(?:[^']|'')*'", m => { literals.Add(m.Value); return "'" + (literals.Count - 1) + "'"; });
			sql = Regex.Replace(sql, @"(?<='\d+')\s*\+|\+(?=\s*'\d+')", " || ");
			sql = Regex.Replace(sql, @"\bDELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
			sql = Regex.Replace(sql, @"(\bSELECT\s+)(.*?)(\s+FROM\b)", m => m.Groups[1].Value
				+ string.Join(",", Items(m.Groups[2].Value).Select(x => Regex.Replace(x, @"^(\s*)(\w+)\s*=\s*(.+)$", "$1$3 AS $2", RegexOptions.Singleline)))
				+ m.Groups[3].Value, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			return Regex.Replace(sql, @"'(\d+)'", m => literals[int.Parse(m.Groups[1].Value)]);
		}

		// The items of a select list: split at commas outside parentheses.
		static IEnumerable<string> Items(string list)
		{
			int depth = 0, start = 0;
			for (int i = 0; i < list.Length; i++)
				if (list[i] == '(') depth++;
				else if (list[i] == ')') depth--;
				else if (list[i] == ',' && depth == 0) { yield return list.Substring(start, i - start); start = i + 1; }
			yield return list.Substring(start);
		}
	}
}
