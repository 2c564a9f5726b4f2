using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CALDEMEX.RenneNex.Chapter7
{
    /// <summary>
    /// This class holds two pieces of information: One that we really
    /// care about, the other we should not care about. For our purposes
    /// since one holds sensitive information we want it to be hidden from
    /// being serialized. It should be noted that while this will not 
    /// require the StoreThis property to be serialized at the time of
    /// serialization we will still need to know how to write/read it
    /// manually. If not you, or programmers after you, will forget to
    /// write the data back out and keep wondering how in the heck
    /// something pretty to simple ends us being so dad-gum complex.
    /// </summary>
    /// <example>
    /// ms-its:chm\ClassLibrary1.chm::/html/VCSPGetObjectData.htm
    /// </example>
    [Serializable]
    public class UselessInformation : ISerializable
    {
        private string m_doNotStoreThis		= string.Empty;
        private string m_storeThis			= string.Empty;

        public UselessInformation()
        {
        }

        private UselessInformation( SerializationInfo info, StreamingContext context )
        {
            m_storeThis = (string)info.GetValue( "StoreThis Here", m_storeThis.GetType());
        }

        /// <summary>
        /// We want information that is only loaded at run-time to never be saved.
        /// </summary>
        public string DoNotStore
        {
            get { return m_doNotStoreThis; }
            set { m_doNotStoreThis = value; }
        }

        /// <summary>
        /// The information in here is unique, simple and requires no special handling
        /// </summary>
        public string StoreThis
        {
            get  { return m_storeThis; }
            set { m_storeThis = value; }
        }

        /// <summary>
        /// Specific for our demo where we are going to serialize only one bit of information,
        /// <see cref="StoreThis"/>
        /// </summary>
        /// <param name="info">Info object that already has info stored within it.</param>
        /// <param name="context">Context/file within which this serialized object will be written.</param>
        public void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            info.AddValue( "StoreThis Here", m_storeThis );
        }
    }

    /// <summary>
    /// Lets a file name only the types of this program, so one that names any other type is refused.
    /// </summary>
    public class LocalTypesBinder : SerializationBinder
    {
        public override Type BindToType( string assemblyName, string typeName )
        {
            if ( assemblyName != typeof(LocalTypesBinder).Assembly.FullName )
                throw new SerializationException( "Not a type of this program: " + typeName );
            return typeof(LocalTypesBinder).Assembly.GetType( typeName, true );
        }
    }

    public class GenericBinarySerializer
    {
        protected GenericBinarySerializer()
        {
        }

        /// <summary>
        /// Serializes passed data to a binary file.
        /// </summary>
        /// <param name="filename">File to write to.</param>
        /// <param name="value">Object to be serialized. Should be
        /// capable of being serialized otherwise an error will pop up.</param>
        /// <see cref="System.Runtime.Serialization"/>
        /// <see cref="System.Runtime.Serialization.ISerializable"/>
        /// <see cref="System.Runtime.Serialization.Formatters.Binary.BinaryFormatter"/>
        /// <see cref="System.Runtime.Serialization.Formatters.Soap.SoapFormatter"/>
        /// <see cref="System.Runtime.Serialization.ISurrogateSelector"/>
        /// <remarks>
        /// If you have a value type/class that should not be serialized then you may
        /// add them to a surrogate and deal with that value separatly. It isn't the
        /// most desirable solution, but then again creating objects that are somehow
        /// missing from your serialization schema will also lead to more headaches.
        /// </remarks>
        public static void SerializeObject( string filename, object value )
        {
            BinaryFormatter serializer = new BinaryFormatter();
            
            using ( FileStream fs = new FileStream( filename, FileMode.Create ) )
            {
                /*
                 * Notice the formatters are really easy to use. They do the work. No
                 * reason to look into them. 
                 * */
                serializer.Serialize(fs, value);
            }
        }

        /// <summary>
        /// Deserializer a file that was possibly stored using <see cref="GenericBinarySerializer"/>.
        /// </summary>
        /// <param name="filename">File name of object that was serialized</param>
        /// <returns>
        /// If not successful you are given a null object, so you would be wise
        /// to check the value of the returned date.
        /// </returns>
        public static object DeserializeObject( string filename )
        {
            object returnValue = null;
            BinaryFormatter deserializer = new BinaryFormatter();
            deserializer.Binder = new LocalTypesBinder();
            
            using( FileStream fs = new FileStream( filename, FileMode.Open ) )
            {
                returnValue = deserializer.Deserialize( fs );
            }

            return returnValue;
        }
    }

	/// <summary>
	/// Summary description for ExtedingSerializationExample.
	/// </summary>
	/// <example>ms-its:chm\ClassLibrary1.chm::/html/VCSPStreamingContext.htm</example>
	class ExtedingSerializationExample
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string filename = @"c:\user.object";
			UselessInformation info = null;

			// We do not want to reuse a stored file for our example, so always
			// delete it first.
			File.Delete( filename );
			
			if (File.Exists( filename ) == false )
			{
				// Always check to see if the file already 
				// exists. If so, we should then enforce a
				// versioned value, but instead we are going
				// to create it each time, so no matter what
				// it will never exist.

				info = new UselessInformation();
				info.DoNotStore = "Should not be stored.";
				info.StoreThis = "Needs to be stored.";
				GenericBinarySerializer.SerializeObject( filename, info );
			}

			info = (UselessInformation)GenericBinarySerializer.DeserializeObject( filename );
			string valueOfUnstoredInformation = (info.DoNotStore == string.Empty ? "** NO VALUE **" : "Something is broke");

			Console.WriteLine( "Value stored in 'StoreThis': {0} \r\n" +
				"Value Stored in DoNotStoreThis: {1}", info.StoreThis, valueOfUnstoredInformation );
			Console.ReadLine();
		}
	}
}
