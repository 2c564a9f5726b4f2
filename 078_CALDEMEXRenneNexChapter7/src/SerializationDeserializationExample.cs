/*
 * Writes a User object to a file and reads it back, using either BinaryFormatter or XmlSerializer
 * as an enum selects. Main creates the file only when it is missing and then always reads it, so a
 * file made in one mode must be read in that same mode. The three address and user classes form
 * one inheritance chain whose protected fields hold the data. The binary path stores every field,
 * while the XML path stores only public read-write properties. Binary reads go through
 * LocalTypesBinder.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;

namespace CALDEMEX.RenneNex.Chapter7
{
	[Serializable]
	public class CustomAddress
	{
		protected string m_city;
		protected string m_country;
		protected string m_postalCode;
		protected string m_state;
		protected string m_streetAddress1;
		protected string m_streetAddress2;
		protected string m_suite;

		/// <summary>
		/// Copies all seven fields from another instance; a null argument leaves this instance
		/// unchanged.
		/// </summary>
		public void Copy(CustomAddress address)
		{
			if (address != null)
			{
				m_city = address.m_city;
				m_country = address.m_country;
				m_postalCode = address.m_postalCode;
				m_state = address.m_state;
				m_streetAddress1 = address.m_streetAddress1;
				m_streetAddress2 = address.m_streetAddress2;
				m_suite = address.m_suite;
			}
		}
	}

	[Serializable]
	public class Address : CustomAddress
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor to rebuild the object on read,
		/// and User() meets the same need for its class.
		/// </summary>
		public Address() {}

		public Address(string address, string city, string state, string zip)
		{
			StreetAddress1 = address;
			City = city;
			State = state;
			PostalCode = zip;
		}

		/// <summary>
		/// m_suite has no property anywhere in the chain, so the XML path drops it while the binary
		/// path keeps it.
		/// </summary>
		public string Country
		{
			get { return m_country; }
			set { m_country = value; }
		}

		public string PostalCode
		{
			get { return m_postalCode; }
			set { m_postalCode = value; }
		}

		public string State
		{
			get { return m_state; }
			set { m_state = value; }
		}

		public string City
		{
			get { return m_city; }
			set { m_city = value; }
		}

		public string StreetAddress1
		{
			get { return m_streetAddress1; }
			set { m_streetAddress1 = value; }
		}

		public string StreetAddress2
		{
			get { return m_streetAddress2; }
			set { m_streetAddress2 = value; }
		}
	}

	[Serializable]
	public class User : Address
	{
		protected string m_userName;

		public User() {}

		public User(string userName, string address, string city, string state,
			string zip) : base(address, city, state, zip)
		{
			m_userName = userName;
		}	

		public string UserName
		{
			get { return m_userName; }
			set { m_userName = value; }
		}

	}

	public class GenericXMLSerializer
	{
		protected GenericXMLSerializer() {}

		public static void SerializeObject(string filename, object value, Type type)
		{
			// FileMode.Create overwrites any existing file, and closing the writer in the finally
			// block also closes the stream beneath it.
			XmlTextWriter writer = new XmlTextWriter(new 
				StreamWriter(File.Open(filename, FileMode.Create)));
			try
			{
				XmlSerializer xs = new XmlSerializer(type);
				writer.Formatting = Formatting.Indented;
				xs.Serialize(writer, value);
			}
			finally
			{
				writer.Close();
			}
		}

		public static object DeserializeObject(string filename, Type type)
		{
			object obj = null;

			XmlTextReader reader = new XmlTextReader(filename);
			// With no resolver set, external DTDs or entities that the file references are not
			// loaded.
			reader.XmlResolver = null;
			try
			{
				XmlSerializer xs = new  XmlSerializer(type);
				obj = xs.Deserialize(reader);
			}
			finally
			{
				reader.Close();
			}

			return obj;
		}
	}

	/// <summary>
	/// Lets a file name only the types of this program, so one that names any other type is refused.
	/// </summary>
	public class LocalTypesBinder : SerializationBinder
	{
		public override Type BindToType(string assemblyName, string typeName)
		{
			// Only the exact full name of this program's assembly passes, with version, culture
			// and key token included; GetType with true then throws when the type name is not
			// found there, rather than returning null.
			if (assemblyName != typeof(LocalTypesBinder).Assembly.FullName)
				throw new SerializationException("Not a type of this program: " + typeName);
			return typeof(LocalTypesBinder).Assembly.GetType(typeName, true);
		}
	}

	public class GenericBinarySerializer
	{
		protected GenericBinarySerializer() {}

		public static void SerializeObject(string filename, object value)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			using(FileStream fs = new FileStream(filename, FileMode.Create))
			{
				formatter.Serialize(fs, value);
			}
		}

		public static object DeserializeObject(string filename)
		{
			object value = null;
			BinaryFormatter formatter = new BinaryFormatter();
			formatter.Binder = new LocalTypesBinder();
			using (FileStream fs = new FileStream(filename, FileMode.Open))
			{
				value=formatter.Deserialize(fs);
			}
			return value;
		}
	}

	public enum serialize{ Binary, XML }

	class SerializationDeserializationExample
	{
		/// <summary>
		/// The type argument is used only by the XML path; an enum value outside the two cases
		/// writes nothing.
		/// </summary>
		public static void SerializeObject(string filename, object value,
			Type type, serialize serializationType)
		{
			switch(serializationType)
			{
				case serialize.Binary:
					GenericBinarySerializer.SerializeObject(filename, value);
					break;
				case serialize.XML:
					GenericXMLSerializer.SerializeObject(filename, value, type);
					break;
			}
		}

		/// <summary>
		/// An enum value outside the two cases returns null, which the cast in Main lets through
		/// until UserName is read.
		/// </summary>
		public static object DeserializeObject(string filename, Type type,
			serialize serializationType)
		{
			object obj = null;
			switch(serializationType)
			{
				case serialize.Binary:
					obj = GenericBinarySerializer.DeserializeObject(filename);
					break;
				case serialize.XML:
					obj = GenericXMLSerializer.DeserializeObject(filename, type);
					break;
			}
			return obj;
		}

		[STAThread]
		static void Main(string[] args)
		{
			string filename = @"c:\user.object";
			serialize serializationType = serialize.Binary;

			// Existence is the only check, so a file already written in the other format is read
			// as it stands and the read fails.
			if (!File.Exists(filename))
			{
				User user = new User("Jordan","123 Nowhere Street","Raleigh","NC","27615");
				SerializeObject(filename, user, typeof(User),  serializationType);
			}

			// The cast throws if the file held an object other than a User.
			User user1 = (User)DeserializeObject(filename, typeof(User), serializationType);

			Console.WriteLine("{0} lives at {1} in {2}, {3} {4}", user1.UserName,
				user1.StreetAddress1, user1.City, user1.State, user1.PostalCode);
			Console.ReadLine();
		}
	}
}
