/*
 * Remotable object that reports which application domain runs its calls.
 */
using System;

namespace CALDEMEX.JaltaTor.Chapter41 {

	[Serializable]
	public class SampleService: MarshalByRefObject {
		
		public SampleService() {
		}

		public string GetInformation()
		{
			// Calls from other domains arrive by proxy, so this names the object's own domain.
			string info = "The application domain is: " + AppDomain.CurrentDomain.ToString();
			return info;
		}
	}
}
