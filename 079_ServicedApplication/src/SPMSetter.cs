/*
 * Stores a string in the shared property TestProperty of group CALDEMEX, where SPMGetter can read
 * it within the same server process.
 */
using System.EnterpriseServices;

namespace ServicedApplication
{
	public class SPMSetter: ServicedComponent
	{
		public void SetProperty(string strValue)
		{
			//Set a SharedProperty setting
			SharedPropertyGroupManager manager = new SharedPropertyGroupManager();
			PropertyLockMode lockSetting = PropertyLockMode.Method ;
			// With Process release, the group and its value stay alive until the process ends, not
			// only while a reference to them is held.
			PropertyReleaseMode releaseSetting = PropertyReleaseMode.Process;
			bool bExists = false;

			//Create a Group
			SharedPropertyGroup propertyGroup = manager.CreatePropertyGroup("CALDEMEX",ref lockSetting,ref releaseSetting,out bExists);

			bool exist2 = false;

			//Now create the property
			SharedProperty sampleDataProperty = propertyGroup.CreateProperty("TestProperty",out exist2);

			//Set the value
			sampleDataProperty.Value = strValue;

		}

	}
}
