/*
 * Checks that the toolkit's resource id field holds the app's value after the app's designer
 * copies it in.
 */
using com.refractored.monodroidtoolkit;
using Xunit;

[assembly: Android.Runtime.ResourceDesigner("Tests.AppResource", IsApplication = true)]

namespace Tests
{
	// The resource designer of an app that uses the toolkit.
	public static class AppResource
	{
		public const int CircleColor = 0x7f0c0001;

		public static void UpdateIdValues()
		{
			// Overwrites the toolkit's field so toolkit code reads the app's id.
			Resource.Attribute.circleColor = CircleColor;
		}
	}

	public class ToolkitTests
	{
		[Fact]
		public void AToolkitIdReadsTheAppsValue()
		{
			// Passes only if UpdateIdValues ran first.
			Assert.Equal(AppResource.CircleColor, Resource.Attribute.circleColor);
		}
	}
}
