/*
 * Checks the platform services. These cover resources going through a refresh and typed reads of
 * their attributes, the defaults for an unknown resource, the external storage path taken from the
 * environment, and AgeCheqInfo.ToString listing each public field with its value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dalrovik.Platform.AgeCheq;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Swrve;
using Xunit;

public class PlatformTests
{
	[Fact]
	public void SwrveResourcesGoThroughTheNativePlugin()
	{
		var swrve = new SwrveService();
		swrve.StartSession("tester");
		swrve.AddResource("tuning", new Dictionary<string, string> { { "speed", "2.5" }, { "lives", "3" }, { "boss", "yes" }, { "title", "say \"hi\"" } });

		// The refresh is already done when RefreshResources returns, with a Success code.
		var refresh = swrve.RefreshResources();
		Assert.True(refresh.Done);
		Assert.Equal(SwrveResponseCode.Success, refresh.Code);

		// The quotes inside a value come back unchanged.
		Assert.Equal("say \"hi\"", swrve.GetResource("tuning")["title"]);
		Assert.Equal("3", swrve.GetResourceAttribute("tuning", "lives"));
		Assert.Equal(2.5f, swrve.GetResourceAttributeAsFloat("tuning", "speed"));
		Assert.Equal(3, swrve.GetResourceAttributeAsInt("tuning", "lives"));
		Assert.True(swrve.GetResourceAttributeAsBool("tuning", "boss"));
		// Only a value like "yes" reads as true, so the title text reads as false.
		Assert.False(swrve.GetResourceAttributeAsBool("tuning", "title"));
	}

	[Fact]
	public void UnknownSwrveResourcesReadAsNullAndEmpty()
	{
		var swrve = new SwrveService();
		// An unknown resource gives null as a whole, an empty string for an attribute, and 0 as an
		// int.
		Assert.Null(swrve.GetResource("missing"));
		Assert.Equal(string.Empty, swrve.GetResourceAttribute("missing", "any"));
		Assert.Equal(0, swrve.GetResourceAttributeAsInt("missing", "any"));
	}

	[Fact]
	public void ExternalStorageReportsTheDevicesRoot()
	{
		var storage = ExternalStorageHelperFactory.Make();
		// The expected root is EXTERNAL_STORAGE, or HOME when that is unset or empty.
		var root = Environment.GetEnvironmentVariable("EXTERNAL_STORAGE");
		if (string.IsNullOrEmpty(root))
			root = Environment.GetEnvironmentVariable("HOME");
		Assert.Equal(root, storage.ExternalStoragePath);
		// Availability follows whether that directory exists.
		Assert.Equal(Directory.Exists(root), storage.IsAvailable);

		// The null helper reports no storage and no path.
		var none = new NullExternalStorageHelper();
		Assert.False(none.IsAvailable);
		Assert.Null(none.ExternalStoragePath);
	}

	[Fact]
	public void AgeCheqInfoListsEveryField()
	{
		var info = new AgeCheqInfo { successful = true, errorMessage = "none", apiVersion = 2, checkType = CheckType.ThrottledCheck, numTrials = 7, under13 = true };
		var text = info.ToString();
		// GetFields returns the public instance fields, and each one must appear as "name = " in
		// the text.
		foreach (var field in typeof(AgeCheqInfo).GetFields())
			Assert.Contains(field.Name + " = ", text);
		Assert.Contains("checkType = ThrottledCheck", text);
		Assert.Contains("numTrials = 7", text);
		Assert.Contains("errorMessage = none", text);
	}
}
