using System;
using Toolkit = com.refractored.monodroidtoolkit.Resource;

// This program plays an app that uses the toolkit: its own resource designer is marked as the application's.
[assembly: Android.Runtime.ResourceDesigner("ToolkitExample.Resource", IsApplication = true)]

namespace ToolkitExample
{
	public class Resource
	{
		// The app's own ids, which differ from the toolkit's.
		public static void UpdateIdValues()
		{
			Toolkit.Attribute.circleColor = 0x7f0a0001;
			Toolkit.Attribute.progress = 0x7f0a0002;
			Toolkit.Color.progress_default_circle_color = 0x7f0b0001;
		}
	}

	public static class Program
	{
		public static void Main()
		{
			Console.WriteLine($"Attribute.circleColor = 0x{Toolkit.Attribute.circleColor:x8}");
			Console.WriteLine($"Attribute.progress = 0x{Toolkit.Attribute.progress:x8}");
			Console.WriteLine($"Color.progress_default_circle_color = 0x{Toolkit.Color.progress_default_circle_color:x8}");
		}
	}
}
