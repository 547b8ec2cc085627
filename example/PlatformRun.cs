/*
 * Calls a series of platform library APIs once each and prints what they return: a SwrveService
 * session with a resource, events and user properties, the external storage helper, an
 * AgeCheqInfo, a DTOFormatter round trip of a test result and two string helpers. It always
 * returns 0; only an exception stops it early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Dalrovik.Platform.AgeCheq;
using Dalrovik.Platform.Core;
using Dalrovik.Platform.Swrve;
using DarkTonic.MasterAudio;
using UnityTest;

namespace Example
{
	/// <summary>
	/// The library calls of Platform and the two plugin parts: Swrve and the external storage
	/// through libgame, AgeCheqInfo, DTOFormatter and UtilStrings.
	/// </summary>
	public static class PlatformRun
	{
		public static int Run(string[] args)
		{
			var swrve = new SwrveService();
			swrve.StartSession("example-user");
			// Values are stored as strings and read back below as float, int and bool.
			swrve.AddResource("store", new Dictionary<string, string> { { "discount", "0.25" }, { "slots", "6" }, { "open", "yes" } });
			var refresh = swrve.RefreshResources();
			Console.WriteLine("refresh done: {0}, code: {1}", refresh.Done, refresh.Code);
			Console.WriteLine("store resource: {0}", string.Join(", ", swrve.GetResource("store")));
			Console.WriteLine("discount {0}, slots {1}, open {2}", swrve.GetResourceAttributeAsFloat("store", "discount"),
				swrve.GetResourceAttributeAsInt("store", "slots"), swrve.GetResourceAttributeAsBool("store", "open"));
			swrve.SendEvent("example.started", new Dictionary<string, string> { { "args", args.Length.ToString() } });
			swrve.SendPurchasedItemEvent("slot", "gold", 100f, 1);
			swrve.SendCurrencyGivenEvent("gold", 50f);
			swrve.SendUnvalidatedIAPEvent(new Dictionary<string, long> { { "slot", 1 } }, new Dictionary<string, long> { { "gold", 500 } }, 1.99, "USD", "gold_pack", 1);
			swrve.SubmitUserProperties(new Dictionary<string, string> { { "tier", "free" } });

			// The factory picks the helper; only its availability and path are printed.
			var storage = ExternalStorageHelperFactory.Make();
			Console.WriteLine("external storage available: {0}, path: {1}", storage.IsAvailable, storage.ExternalStoragePath);

			Console.WriteLine(new AgeCheqInfo { successful = true, checkType = CheckType.Check, apiVersion = 1 });

			var stream = new MemoryStream();
			var dto = new ResultDTO { messageType = ResultDTO.MessageType.TestFinished, loadedLevelName = "Main", testName = "Example" };
			dto.testResult = new SerializableTestResult { resultState = TestResultState.Success, message = "", name = "Example", fullName = "Example.Example", id = "1", isSuccess = true, duration = 0.5, stackTrace = "" };
			new DTOFormatter().Serialize(stream, dto);
			// Serialize leaves the stream at its end, so it is rewound before a second formatter
			// reads the DTO back.
			stream.Position = 0;
			var back = (ResultDTO)new DTOFormatter().Deserialize(stream);
			Console.WriteLine("DTO round trip: {0} bytes, {1} {2}", stream.Length, back.testName, ((SerializableTestResult)back.testResult).resultState);

			// Trims the outer spaces first, then passes the result to ReplaceUnsafeChars.
			Console.WriteLine(UtilStrings.ReplaceUnsafeChars(UtilStrings.TrimSpace("  Rock & 'Roll'  ")));
			return 0;
		}
	}
}
