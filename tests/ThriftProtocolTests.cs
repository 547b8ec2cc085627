/*
 * Round-trips generated Thrift structs through TBinaryProtocol over in-memory buffers, then runs
 * whole service calls from a generated client to its processor. Bytes and Read are the shared
 * encode and decode steps; most checks encode a value, decode it into a fresh object and compare
 * either the objects or their re-encoded bytes. Call wires one client and one processor over two
 * buffers, one per direction. Serve builds each service handler as a DispatchProxy whose methods
 * all go to one lambda, so a test gives a handler's answer inline and can read the arguments the
 * processor decoded.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Guts.Beast.Games;
using Dalrovik.Guts.Beast.GoogleAPI;
using Dalrovik.Guts.Beast.Internal;
using Dalrovik.Guts.Beast.Matchmaking;
using Dalrovik.Guts.Beast.Profiles;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

/// <summary>
/// The generated types and services over the Thrift binary protocol.
/// </summary>
public class ThriftProtocolTests
{
	static byte[] Bytes(TBase value)
	{
		var buffer = new TMemoryBuffer();
		// Writing fills the memory buffer, and GetBuffer returns the bytes written so far.
		value.Write(new TBinaryProtocol(buffer));
		return buffer.GetBuffer();
	}

	static T Read<T>(byte[] bytes) where T : TBase, new()
	{
		// T must have a parameterless constructor, so the fields are filled only by what the bytes
		// hold.
		var value = new T();
		value.Read(new TBinaryProtocol(new TMemoryBuffer(bytes)));
		return value;
	}

	static Timestamp Time() { return new Timestamp { Year = 2024, Month = 2, Day = 29, Hour = 23, Minute = 59, Second = 58, Nanosecond = 123456789 }; }

	/// <summary>
	/// Yields one value from each namespace group, each wrapped in an object array as MemberData
	/// needs, so every group's generated code is run at least once.
	/// </summary>
	public static IEnumerable<object[]> OnePerGroup()
	{
		var locale = new LocaleInfo { TimeZone = "UTC", CountryCode = "US", LanguageCode = "en" };
		yield return new object[] { new Profile(new ProfileRef("p1"), Time(), Time(), "Joe", locale) {
			ObjectReferences = new List<ServiceObjectRef> { new ServiceObjectRef("games", "g", "7") } } };
		yield return new object[] { new LoginRequest(new List<AccountRefWithValidation> { new AccountRefWithValidation(
			new AccountRef("d", "install"), new AccountValidation { Device = new DeviceValidation("install") },
			new AccountMetadata(new DeviceInfo { Name = "box", Idfa = "i", Os = "linux" }, locale, "box")) }) };
		yield return new object[] { new Dalrovik.Guts.Beast.Action("move",
			new Dalrovik.Guts.Beast.SetStateChange("board", "a.b", 1), new Dalrovik.Guts.Beast.RemoveStateChange("board", "x", "y"),
			new Dalrovik.Guts.Beast.SetMultiStateChange("board", "a", "b", 2), new Dalrovik.Guts.Beast.PopFrontStateChange("board", "l")) };
		yield return new object[] { new GetWorksheetResponse("sheet", new Dictionary<string, string> { { "A1", "x" }, { "C3", "y" } }, Time()) };
		yield return new object[] { new MatchmakingRequest(1, 10, 5) { ResultsCursor = new byte[] { 1, 2 } } };
		yield return new object[] { new Player { Game = new GameRef { Key = "g1" }, Rank = 3 } };
	}

	[Theory]
	[MemberData(nameof(OnePerGroup))]
	public void EachGroupWritesAndReadsBack(TBase value)
	{
		var move = value as Dalrovik.Guts.Beast.Action;
		if (move != null)
		{
			// PreSubmitUpdate runs before the write because the action is written as it would be
			// sent.
			move.PreSubmitUpdate();
		}
		byte[] bytes = Bytes(value);
		// The Beast-namespace Action is read back as the Games Action type, so this case checks
		// the wire form, not the object type.
		var back = (TBase)Activator.CreateInstance(move != null ? typeof(Dalrovik.Guts.Beast.Games.Action) : value.GetType());
		back.Read(new TBinaryProtocol(new TMemoryBuffer(bytes)));
		// Comparing re-encoded bytes checks that every field survived the read without relying on
		// a type's own equality.
		Assert.Equal(bytes, Bytes(back));
	}

	[Fact]
	public void OptionalFieldsAreLeftOutAndRequiredOnesChecked()
	{
		var game = new Game { Ref = new GameRef { Key = "g" }, ProfileRef = new ProfileRef("p"), DisplayName = "d", LastPlayed = Time(),
			GameObjects = new List<GameObject> { new GameObject { Name = "board", EncodedPTree = new byte[] { 123, 125 } } } };
		Game back = Read<Game>(Bytes(game));
		// LastActionId was never set, so it was left out of the bytes and reads back null; once
		// set, it travels and reads back.
		Assert.Null(back.LastActionId);
		Assert.Equal(59, back.LastPlayed.Minute);
		Assert.Equal(new byte[] { 123, 125 }, back.GameObjects[0].EncodedPTree);
		game.LastActionId = "a1";
		Assert.Equal("a1", Read<Game>(Bytes(game)).LastActionId);

		// A GameRef without its required key (only an unknown field 9, then Stop) is refused.
		Assert.Throws<TProtocolException>(() => Read<GameRef>(new byte[] { 8, 0, 9, 0, 0, 0, 5, 0 }));
	}

	[Fact]
	public void StructsReadBackSeparatelyCompareTheirListsByElement()
	{
		var account = new Account(new AccountRef("d", "install"), Time(), Time(), "Joe", new DeviceInfo { Name = "box", Idfa = "i", Os = "linux" },
			new LocaleInfo { TimeZone = "UTC", CountryCode = "US", LanguageCode = "en" }) { ObjectReferences = new List<ServiceObjectRef> { new ServiceObjectRef("games", "g", "7") } };
		byte[] bytes = Bytes(account);
		// Two separate reads give different list instances, so the objects are equal only if
		// equality compares lists element by element.
		Assert.Equal(Read<Account>(bytes), Read<Account>(bytes));
		var request = new NewGameRequest(new NewProfileRequest { ProfileDisplayName = "Joe", ClientVersion = new Dalrovik.Guts.Beast.Core.Version(1, 2, 3) }) { IncludeObjects = new List<string> { "board" } };
		bytes = Bytes(request);
		Assert.Equal(Read<NewGameRequest>(bytes), Read<NewGameRequest>(bytes));
	}

	/// <summary>
	/// Runs one call: the client writes it, the processor answers, the client reads the answer.
	/// </summary>
	static R Call<R>(TProcessor processor, Func<TProtocol, TProtocol, Func<R>> send)
	{
		// Requests go to the server through toServer and answers return through toClient; the
		// order of the steps below matters.
		var toServer = new AsyncMemoryBufferTransport();
		var toClient = new TMemoryBuffer();
		// The client is built with toClient as input and toServer as output, and its Begin call
		// writes the request at once, before Process reads it; the returned End call must wait
		// until Process has written the answer into toClient.
		Func<R> receive = send(new TBinaryProtocol(toClient), new TBinaryProtocol(toServer));
		Assert.True(processor.Process(new TBinaryProtocol(toServer), new TBinaryProtocol(toClient)));
		return receive();
	}

	public class Handler : DispatchProxy
	{
		public Func<string, object[], object> On;
		/// <summary>
		/// Every interface method lands here, so the On lambda receives the method name and the
		/// decoded arguments and returns the result.
		/// </summary>
		protected override object Invoke(MethodInfo method, object[] args) { return On(method.Name, args); }
	}

	static T Serve<T>(Func<string, object[], object> on)
	{
		T iface = DispatchProxy.Create<T, Handler>();
		((Handler)(object)iface).On = on;
		return iface;
	}

	[Fact]
	public void ClientsTalkToTheirProcessors()
	{
		var accounts = new AccountService.Processor(Serve<AccountService.Iface>((name, args) => new AuthResponse(new List<AccountRefLoggedIn> {
			new AccountRefLoggedIn { AccountRef = ((LoginRequest)args[0]).AccountRefs[0].AccountRef, AuthToken = "t" } })));
		var login = new LoginRequest(new List<AccountRefWithValidation> { new AccountRefWithValidation { AccountRef = new AccountRef("d", "me"),
			Validation = new AccountValidation(), Metadata = new AccountMetadata { DisplayName = "me", DeviceInfo = new DeviceInfo { Name = "", Idfa = "", Os = "" },
			LocaleInfo = new LocaleInfo { TimeZone = "", CountryCode = "", LanguageCode = "" } } } });
		// Both Begin arguments that come before the request are passed null, since the answer is
		// collected through the returned End call.
		AuthResponse auth = Call<AuthResponse>(accounts, (i, o) => { var c = new AccountService.Client(i, o); var r = c.Begin_Login(null, null, login); return () => c.End_Login(r); });
		Assert.Equal("me", auth.AccountRefs[0].AccountRef.ServiceId);
		Assert.Equal("t", auth.AccountRefs[0].AuthToken);

		var games = new GameService.Processor(Serve<GameService.Iface>((name, args) =>
			new ApplyActionsResponse { LastActionId = ((List<Dalrovik.Guts.Beast.Games.Action>)args[3])[0].Id + "/" + args[4] }));
		var action = new Dalrovik.Guts.Beast.Games.Action("move", "a2") { Changes = new List<StateChange>() };
		ApplyActionsResponse applied = Call<ApplyActionsResponse>(games, (i, o) => { var c = new GameService.Client(i, o);
			var r = c.Begin_ApplyActions(null, null, new List<AccountRefLoggedIn>(), "t", new GameRef { Key = "g" }, new List<Dalrovik.Guts.Beast.Games.Action> { action }, "a1");
			return () => c.End_ApplyActions(r); });
		Assert.Equal("a2/a1", applied.LastActionId);
	}

	[Fact]
	public void ServiceErrorsAndUnknownMethodsComeBackAsExceptions()
	{
		var profiles = new ProfileService.Processor(Serve<ProfileService.Iface>((name, args) => {
			// The handler throws instead of answering; the processor still answers, and
			// End_ScanProfiles throws the ServiceError again on the client side with the reason
			// built from the page size 30.
			throw new ServiceError { Reason = "page size " + args[0] }; }));
		var error = Assert.Throws<ServiceError>(() => Call<ScanProfilesResponse>(profiles, (i, o) => { var c = new ProfileService.Client(i, o);
			var r = c.Begin_ScanProfiles(null, null, 30, null, new ServiceObjectRef("games", "g", "")); return () => c.End_ScanProfiles(r); }));
		Assert.Equal("page size 30", error.Reason);

		// A GameServiceInternal client calls LinkGame on the ProfileService processor, which has
		// no such method. Process still returns true, and the client gets a TApplicationException
		// of type UnknownMethod.
		var unknown = Assert.Throws<TApplicationException>(() => Call<List<ServiceObjectRef>>(profiles, (i, o) => { var c = new GameServiceInternal.Client(i, o);
			var r = c.Begin_LinkGame(null, null, new GameRef { Key = "g" }, new List<ServiceObjectRef>()); return () => c.End_LinkGame(r); }));
		Assert.Equal(TApplicationException.ExceptionType.UnknownMethod, unknown.Type);
	}
}
