// Stands in for COM+ (System.EnterpriseServices): the shared property manager, whose groups and
// properties are shared by name by every component in the process.
using System.Collections.Generic;

namespace System.EnterpriseServices
{
	public enum PropertyLockMode { SetGet, Method }

	public enum PropertyReleaseMode { Standard, Process }

	public sealed class SharedPropertyGroupManager
	{
		/// <summary>
		/// Groups stay in this static dictionary for the life of the process whatever their release
		/// mode; COM+ drops a Standard group once no client holds it.
		/// </summary>
		static readonly Dictionary<string, SharedPropertyGroup> groups = new Dictionary<string, SharedPropertyGroup>();

		public SharedPropertyGroup CreatePropertyGroup(string name, ref PropertyLockMode dwIsoMode, ref PropertyReleaseMode dwRelMode, out bool fExist)
		{
			lock (groups)
			{
				SharedPropertyGroup group;
				fExist = groups.TryGetValue(name, out group);
				if (!fExist)
					groups.Add(name, group = new SharedPropertyGroup(dwIsoMode, dwRelMode));
				dwIsoMode = group.LockMode;
				dwRelMode = group.ReleaseMode;
				return group;
			}
		}
	}

	public sealed class SharedPropertyGroup
	{
		readonly Dictionary<string, SharedProperty> properties = new Dictionary<string, SharedProperty>();
		internal readonly PropertyLockMode LockMode;
		internal readonly PropertyReleaseMode ReleaseMode;

		internal SharedPropertyGroup(PropertyLockMode lockMode, PropertyReleaseMode releaseMode)
		{
			LockMode = lockMode;
			ReleaseMode = releaseMode;
		}

		public SharedProperty CreateProperty(string name, out bool fExists)
		{
			lock (properties)
			{
				SharedProperty property;
				fExists = properties.TryGetValue(name, out property);
				if (!fExists)
					properties.Add(name, property = new SharedProperty());
				return property;
			}
		}
	}

	public sealed class SharedProperty
	{
		internal SharedProperty()
		{
		}

		public object Value { get; set; }
	}
}
