// Stand-in for the Android runtime's Android.Runtime.ResourceDesignerAttribute, which no registry
// serves here: it names an assembly's resource designer type and says whether it is the application's.
using System;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public bool IsApplication { get; set; }
	}
}
