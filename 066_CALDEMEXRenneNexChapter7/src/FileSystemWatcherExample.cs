using System;
using System.IO;
using System.Threading;
using System.Diagnostics;

namespace CALDEMEX.RenneNex.Chapter7
{

	internal class FileSystemWatcherExample
	{
		// Data
		protected string m_importDir = String.Empty;
		protected string m_archiveDir = String.Empty;
		protected FileSystemWatcher m_watcher = null;
		protected Thread m_watchThread = null;

		// Construction
		public FileSystemWatcherExample( string importDir, string archiveDir )
		{
			// Save the import and archive directory
			m_importDir = importDir;
			m_archiveDir = archiveDir;
			// If the import directory does not exist, create it
			if( !Directory.Exists( m_importDir ) )
				Directory.CreateDirectory( m_importDir );
			// If the archive directory does not exist, create it
			if( !Directory.Exists( m_archiveDir ) )
				Directory.CreateDirectory( m_archiveDir );
			// Start a thread to watch the import directory
			m_watchThread = new Thread( new ThreadStart( ThreadStart ) );
			m_watchThread.Start();
		}

		// Public Methods
		public void Shutdown()
		{
			if( m_watcher != null )
				m_watcher.EnableRaisingEvents = false;
			m_watcher = null;
			m_watchThread = null;
		}

		// Protected Methods
		protected void Initialize()
		{
			// Load all current entries in the import directory
			string[] files = Directory.GetFiles( m_importDir, "*.*" );
			for( int i=0; i<files.Length; i++ )
				ProcessFile( files[i] );
		}

		protected void WatchFiles(string directory)
		{
			if( Directory.Exists( directory ) )
			{
				// Create a FileSystemWatcher
				m_watcher = new FileSystemWatcher();
				// Set the directory to watch
				m_watcher.Path = directory;
				m_watcher.NotifyFilter = NotifyFilters.FileName |
										 NotifyFilters.Attributes |
										 NotifyFilters.Size |
										 NotifyFilters.LastWrite |
										 NotifyFilters.LastAccess |
										 NotifyFilters.Security;
				m_watcher.Changed += new FileSystemEventHandler( OnChanged );
				m_watcher.Created += new FileSystemEventHandler( OnChanged );
				m_watcher.Renamed += new RenamedEventHandler( OnChanged );
				m_watcher.EnableRaisingEvents = true;
			}
		}

		protected void ThreadStart()
		{
			try
			{
				Initialize();
				WatchFiles( m_importDir );
			}
			catch( Exception e )
			{
				Debug.WriteLine( e.Message );
			}
		}

		protected void ProcessFile(string filePath)
		{
			try
			{
				// If the file exists...
				if( File.Exists( filePath ) )
				{
					// Get a string representing our destination
					string newFilePath = filePath;
					newFilePath = newFilePath.Replace( m_importDir, m_archiveDir );

					// Check to see if the new file exists
					if( !File.Exists( newFilePath ) )
					{
						// Process the file...
						Console.WriteLine( "Moving {0} to the archive directory.", filePath );
						File.Move( filePath, newFilePath );
					}
					else
						Debug.WriteLine( "Could not process the file " + filePath + " because it already exists in the archive directory." );
				}
			}
			catch( Exception e )
			{
				Debug.WriteLine( e.Message );
			}
		}


		// Event Handling Interface
		public void OnChanged(object source, FileSystemEventArgs e)
		{
			ProcessFile( e.FullPath );
		}

		// Entry point
		[STAThread]
		static void Main(string[] args)
		{
			FileSystemWatcherExample fswe = new FileSystemWatcherExample( @"c:\import", @"c:\archive" );
			Console.ReadLine();
			fswe.Shutdown();
		}
	}

}
