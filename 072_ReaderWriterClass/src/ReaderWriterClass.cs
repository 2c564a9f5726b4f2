//	Demonstration of Reader Writer Locks in C#

using System;
using System.Threading;

namespace ReaderWriterClass
{
	public class ReaderWriterClass
	{
		// Thread 1
		protected void ThreadOneMethod()
		{
			// 200 reads
			for (int loop = 0; loop < 200; loop++)
			{
				try 
				{
					m_rwLock.AcquireReaderLock(0);

					try
					{
						// Display value: no changes
						Console.WriteLine(m_counter);
					}
						// Always do a finally 
					finally 
					{
						m_rwLock.ReleaseReaderLock();
					}
				}
				catch(Exception) 
				{
					Interlocked.Increment(ref m_readerBlocks);
				}        
			}
		}

		// Thread 2
		protected void ThreadTwoMethod()
		{
			// 100 writes
			for (int loop = 0; loop < 100; loop++)
			{
				try 
				{
					m_rwLock.AcquireWriterLock(0);
					try
					{
						// Use a threadsafe method
						System.Threading.Interlocked.Increment(ref m_counter);
					}
						// Always do a finally 
					finally 
					{
						m_rwLock.ReleaseWriterLock();
					}
				}
				catch(Exception) 
				{
					Interlocked.Increment(ref m_writerBlocks);
				}  

				// Sleep for a ms   
				Thread.Sleep(1);
			}
		}

		// Use locks to protect the integer
		protected ReaderWriterLock m_rwLock = new ReaderWriterLock();
		protected int m_counter = 0;

		// Count
		protected int m_readerBlocks = 0;
		// Count
		public int ReaderBlocks
		{
			get { return m_readerBlocks; }
		}

		// Count
		protected int m_writerBlocks = 0;
		// Count
		public int WriterBlocks
		{
			get { return m_writerBlocks; }
		}

		[STAThread]
		static void Main(string[] args)
		{
			// Test code
			ReaderWriterClass obj = new ReaderWriterClass();

			// Create two threads
			Thread oT1 = new Thread(new ThreadStart(obj.ThreadOneMethod));
			Thread oT2 = new Thread(new ThreadStart(obj.ThreadTwoMethod));

			// Start the threads and wait for them to end
			oT1.Start();
			oT2.Start();
			oT1.Join();
			oT2.Join();

			// Display
			Console.WriteLine("Reader Blocks {0}, Writer Blocks {1}", obj.ReaderBlocks, obj.WriterBlocks);

			// Wait to finish
			Console.ReadLine();
		}
	}
}
