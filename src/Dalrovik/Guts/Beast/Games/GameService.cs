/*
 * Carries eight game-service calls between a caller and a handler over Thrift protocols. On the
 * calling side, Client writes a call message holding one *_args struct, flushes it, and later
 * reads a reply whose *_result struct holds either a value or a ServiceError; it turns that error,
 * or a protocol-level exception, back into a thrown exception. On the serving side, Processor
 * reads the message name, finds the matching *_Process method, decodes the *_args struct, calls
 * the Iface handler and writes the reply under the caller's sequence id. Both ends must agree on
 * the numeric field IDs each struct writes and reads.
 */
using System;

namespace Dalrovik.Guts.Beast.Games
{
  /// <summary>
  /// Service to manage and create game objects.
  /// </summary>
  public class GameService {
    /// <summary>
    /// Each of the eight operations appears in three forms: a blocking call, a Begin_ method that
    /// takes an AsyncCallback and a state object and returns an IAsyncResult, and an End_ method
    /// that turns that IAsyncResult into the operation's result. Client implements all three forms.
    /// Processor only ever calls the blocking form on the handler it wraps, so a server-side
    /// implementation is reached through the blocking methods alone.
    /// </summary>
    public interface Iface {
      System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> GetLinkedGames(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef> accountRefs, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<string> includeObjects);
      IAsyncResult Begin_GetLinkedGames(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef> accountRefs, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<string> includeObjects);
      System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> End_GetLinkedGames(IAsyncResult asyncResult);
      global::Dalrovik.Guts.Beast.Games.Game GetGame(global::Dalrovik.Guts.Beast.Core.Version clientVersion, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<string> includeObjects);
      IAsyncResult Begin_GetGame(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<string> includeObjects);
      global::Dalrovik.Guts.Beast.Games.Game End_GetGame(IAsyncResult asyncResult);
      System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> GetGames(global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef> games, System.Collections.Generic.List<string> includeObjects);
      IAsyncResult Begin_GetGames(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef> games, System.Collections.Generic.List<string> includeObjects);
      System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> End_GetGames(IAsyncResult asyncResult);
      System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> GetGamesFromProfiles(global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef> profiles, System.Collections.Generic.List<string> includeObjects);
      IAsyncResult Begin_GetGamesFromProfiles(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef> profiles, System.Collections.Generic.List<string> includeObjects);
      System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> End_GetGamesFromProfiles(IAsyncResult asyncResult);
      global::Dalrovik.Guts.Beast.Games.GameSessionResponse NewGame(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.NewGameRequest request);
      IAsyncResult Begin_NewGame(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.NewGameRequest request);
      global::Dalrovik.Guts.Beast.Games.GameSessionResponse End_NewGame(IAsyncResult asyncResult);
      global::Dalrovik.Guts.Beast.Games.GameSessionResponse StartGame(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.StartGameRequest request);
      IAsyncResult Begin_StartGame(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.StartGameRequest request);
      global::Dalrovik.Guts.Beast.Games.GameSessionResponse End_StartGame(IAsyncResult asyncResult);
      global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse ApplyActions(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId);
      IAsyncResult Begin_ApplyActions(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId);
      global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse End_ApplyActions(IAsyncResult asyncResult);
      global::Dalrovik.Guts.Beast.Matchmaking.Player CreateOrUpdateMatchmaking(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, int rank);
      IAsyncResult Begin_CreateOrUpdateMatchmaking(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, int rank);
      global::Dalrovik.Guts.Beast.Matchmaking.Player End_CreateOrUpdateMatchmaking(IAsyncResult asyncResult);
    }

    /// <summary>
    /// Sends every call through one output protocol and reads every reply from one input protocol.
    /// Each Begin_ method writes the whole request into oprot_ on the calling thread, and only the
    /// flush runs asynchronously. End_ waits for that flush and then reads the next message from
    /// iprot_. The reply's name and sequence id are not compared with the call, so on one Client
    /// each End_ has to follow its own Begin_ in call order. A second call started before the first
    /// reply is read would take that earlier reply as its own.
    /// </summary>
    public class Client : IDisposable, Iface {
      protected Thrift.Protocol.TProtocol iprot_;
      protected Thrift.Protocol.TProtocol oprot_;
      /// <summary>
      /// Sequence id written into each call header by the send_ methods, which Processor copies
      /// back into its reply header. Client itself never assigns it, so it keeps its default of 0
      /// unless a subclass sets it.
      /// </summary>
      protected int seqid_;

      /// <summary>
      /// Set by Dispose(bool) so that the protocols are disposed on the first call only. Every
      /// later call to Dispose does nothing.
      /// </summary>
      private bool _IsDisposed;

      /// <summary>
      /// Uses the same protocol object to write calls and to read replies, as when one two-way
      /// transport carries both directions.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol prot) : this(prot, prot)
      {
      }

      /// <summary>
      /// Stores the two protocols without checking them. A null protocol is accepted here and only
      /// fails when the first call writes or reads through it. Client never opens a transport, so
      /// whatever sits under these protocols must be usable before the first call.
      /// </summary>
      public Client(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        iprot_ = iprot;
        oprot_ = oprot;
      }

      /// <summary>
      /// Exposes the protocols so that callers can reach the transports under them. Client itself
      /// only writes, flushes and reads through these objects.
      /// </summary>
      public Thrift.Protocol.TProtocol InputProtocol
      {
        get
        {
          return iprot_;
        }
      }

      public Thrift.Protocol.TProtocol OutputProtocol
      {
        get
        {
          return oprot_;
        }
      }

      #region " IDisposable Support "
      // IDisposable
      public void Dispose()
      {
        Dispose(true);
      }

      /// <summary>
      /// Disposes both protocols only on the first call with disposing set to true. The flag is set
      /// afterwards in every case, so a first call with disposing false marks the object disposed
      /// without touching the protocols, and no later call can dispose them.
      /// </summary>
      protected virtual void Dispose(bool disposing)
      {
        if (!_IsDisposed)
        {
          // Dispose managed resources only when explicitly disposing
          if (disposing)
          {
            // The protocols are disposed only when present; with the one-argument constructor,
            // iprot_ and oprot_ refer to the same object.
            if (iprot_ != null)
            {
              ((IDisposable)iprot_).Dispose();
            }
            if (oprot_ != null)
            {
              ((IDisposable)oprot_).Dispose();
            }
          }
          // Dispose unmanaged resources
          // NONE
        }
        // Set outside the guard, so it also records a call that disposed nothing, such as one with
        // disposing false.
        _IsDisposed = true;
      }
      #endregion

      // GetLinkedGames
      // Gets all the games that the passed accounts are related to.  Useful if you
      // need to know all the games that you're accounts are associated with
      // 
      // @param accountRefs Related game accounts, each account will be checked for related games
      // @param clientVersion The version of the client making the request
      // @param includeObjects The objects to include, ordered by priority
      public IAsyncResult Begin_GetLinkedGames(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef> accountRefs, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<string> includeObjects)
      {
        // Returns once the request has been written and the flush started. The callback, if given,
        // is handed to the transport's BeginFlush, so it follows the flush and not the arrival of
        // the reply. The caller still has to call End_GetLinkedGames to read the games.
        return send_GetLinkedGames(callback, state, accountRefs, clientVersion, includeObjects);
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> End_GetLinkedGames(IAsyncResult asyncResult)
      {
        // EndFlush waits for the flush that Begin_GetLinkedGames started. Only after it returns
        // does recv_GetLinkedGames read from the input protocol, so a reply is never read before
        // the request has left.
        oprot_.Transport.EndFlush(asyncResult);
        // Reads the very next message on the input protocol and treats it as this call's reply.
        return recv_GetLinkedGames();
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> GetLinkedGames(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef> accountRefs, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<string> includeObjects)
      {
        // The blocking form is built from the asynchronous pair, with no callback and no state. It
        // starts the flush and waits for it straight away in End_GetLinkedGames, so the calling
        // thread does the write, the flush wait and the read.
        var asyncResult = Begin_GetLinkedGames(null, null, accountRefs, clientVersion, includeObjects);
        return End_GetLinkedGames(asyncResult);
      }

      public IAsyncResult send_GetLinkedGames(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef> accountRefs, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<string> includeObjects)
      {
        // The header carries the method name that Processor uses as its processMap_ key, so this
        // text must match the key registered there exactly. The message type is Call, and the id
        // is the shared seqid_.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetLinkedGames", Thrift.Protocol.TMessageType.Call, seqid_));
        // The arguments go into a new GetLinkedGames_args. A null argument is left out of the
        // message entirely, and the handler on the other side then sees that property as null.
        GetLinkedGames_args args = new GetLinkedGames_args();
        args.AccountRefs = accountRefs;
        args.ClientVersion = clientVersion;
        args.IncludeObjects = includeObjects;
        // Writes the struct in full into the output protocol before anything is flushed. The
        // Begin_ call therefore does its serialization work on the caller's thread.
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        // Only this flush is asynchronous. The returned IAsyncResult belongs to the transport and
        // is what End_GetLinkedGames passes back to EndFlush.
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> recv_GetLinkedGames()
      {
        // Reads the reply header. Its name and sequence id are not checked, and only its type
        // decides how the body is read.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        // A reply of type Exception carries a TApplicationException in place of a result struct,
        // as Processor writes for an unknown method name. It is read, and the message is closed so
        // that the stream stays aligned for the next call, before the exception is thrown.
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        // An ordinary reply body is a GetLinkedGames_result. Its field 0 holds the list of games
        // and its field 1 holds a ServiceError.
        GetLinkedGames_result result = new GetLinkedGames_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        // Success is checked before Err, so a reply carrying both would return the value.
        // GetLinkedGames_result.Write puts at most one of them on the wire, and it prefers
        // Success.
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          // Err is the ServiceError that the handler threw on the other side and Processor
          // captured. The client throws an object of that same type, so callers catch the
          // handler's error type directly.
          throw result.Err;
        }
        // Reached when the reply had neither field. This happens when the handler returned null
        // without throwing, because the result's Write then emits an empty struct. The call fails
        // with MissingResult instead of returning null, so a null list never reaches the caller.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetLinkedGames failed: unknown result");
      }

      // GetGame
      // Gets a game with all the requested objects.
      // 
      // @param clientVersion The version of the client performing the request
      // @param game A reference to the game to resolve
      // @param includeObjects The objects to include, ordered by priority
      public IAsyncResult Begin_GetGame(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<string> includeObjects)
      {
        // Same flow as GetLinkedGames, but the reply carries a single Game struct rather than a
        // list.
        return send_GetGame(callback, state, clientVersion, game, includeObjects);
      }

      public global::Dalrovik.Guts.Beast.Games.Game End_GetGame(IAsyncResult asyncResult)
      {
        // Waits for the flush before reading, so reading can never overtake the outgoing request
        // on a shared transport.
        oprot_.Transport.EndFlush(asyncResult);
        return recv_GetGame();
      }

      public global::Dalrovik.Guts.Beast.Games.Game GetGame(global::Dalrovik.Guts.Beast.Core.Version clientVersion, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<string> includeObjects)
      {
        // Blocking form. A failure at any stage surfaces here as a thrown exception, whether it
        // comes from the flush, a TApplicationException reply, a ServiceError, or a reply with
        // neither field.
        var asyncResult = Begin_GetGame(null, null, clientVersion, game, includeObjects);
        return End_GetGame(asyncResult);
      }

      public IAsyncResult send_GetGame(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<string> includeObjects)
      {
        // Must match the "GetGame" key in Processor's map. A typo would make the server answer
        // with an UnknownMethod exception instead of a result.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGame", Thrift.Protocol.TMessageType.Call, seqid_));
        GetGame_args args = new GetGame_args();
        args.ClientVersion = clientVersion;
        args.Game = game;
        args.IncludeObjects = includeObjects;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public global::Dalrovik.Guts.Beast.Games.Game recv_GetGame()
      {
        // The same exception-first check as for every reply: a TApplicationException reply is
        // consumed up to its message end before it is thrown.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        // Only field 0 (a Game) and field 1 (a ServiceError) are taken from the reply. Any other
        // field ID is skipped by GetGame_result.Read.
        GetGame_result result = new GetGame_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // If the handler for GetGame returns null, for example for a game it cannot resolve, the
        // caller gets this MissingResult exception. To report such a case as a ServiceError, the
        // handler must throw.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetGame failed: unknown result");
      }

      // GetGames
      // Gets games with all the requested objects
      // 
      // @param clientVersion The version of the client performing the request
      // @param games References to the games to resolve
      // @param includeObjects The objects to include, ordered by priority
      public IAsyncResult Begin_GetGames(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef> games, System.Collections.Generic.List<string> includeObjects)
      {
        // Begins a call whose games argument is a list of references. The list is written with its
        // element count, so an empty list is sent as an empty list, not omitted.
        return send_GetGames(callback, state, clientVersion, games, includeObjects);
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> End_GetGames(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_GetGames();
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> GetGames(global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef> games, System.Collections.Generic.List<string> includeObjects)
      {
        // Blocking form, built on Begin_GetGames and End_GetGames with no callback or state.
        var asyncResult = Begin_GetGames(null, null, clientVersion, games, includeObjects);
        return End_GetGames(asyncResult);
      }

      public IAsyncResult send_GetGames(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef> games, System.Collections.Generic.List<string> includeObjects)
      {
        // Header name "GetGames", the Processor key that routes this call to GetGames_Process.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGames", Thrift.Protocol.TMessageType.Call, seqid_));
        GetGames_args args = new GetGames_args();
        args.ClientVersion = clientVersion;
        // The list is stored by reference and written immediately by args.Write below, so changes
        // the caller makes to it after Begin_GetGames returns do not affect this request.
        args.Games = games;
        args.IncludeObjects = includeObjects;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      /// <summary>
      /// Reads a list of games the same way recv_GetLinkedGames does. Success wins over Err, and a
      /// reply with neither field becomes a MissingResult exception.
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> recv_GetGames()
      {
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetGames_result result = new GetGames_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // Thrown when the reply struct was empty, which means the handler returned null without
        // throwing.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetGames failed: unknown result");
      }

      // GetGamesFromProfiles
      // Gets games for a list of profiles, if the profile does not have an active
      // game, a null object is inserted into the corresponding game's position.
      // 
      // @param clientVersion The version of the client performing the request
      // @param profiles Profiles to resolve games for
      // @param includeObjects The objects to include, ordered by priority
      public IAsyncResult Begin_GetGamesFromProfiles(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef> profiles, System.Collections.Generic.List<string> includeObjects)
      {
        // Sends the profile references in the order given. The reply list is read back in the
        // order it arrives on the wire.
        return send_GetGamesFromProfiles(callback, state, clientVersion, profiles, includeObjects);
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> End_GetGamesFromProfiles(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        // Finishes the flush, then reads the reply as a list of games or throws the reply's error.
        return recv_GetGamesFromProfiles();
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> GetGamesFromProfiles(global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef> profiles, System.Collections.Generic.List<string> includeObjects)
      {
        var asyncResult = Begin_GetGamesFromProfiles(null, null, clientVersion, profiles, includeObjects);
        return End_GetGamesFromProfiles(asyncResult);
      }

      public IAsyncResult send_GetGamesFromProfiles(AsyncCallback callback, object state, global::Dalrovik.Guts.Beast.Core.Version clientVersion, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef> profiles, System.Collections.Generic.List<string> includeObjects)
      {
        // Header name "GetGamesFromProfiles", which must equal the key registered in Processor's
        // constructor.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGamesFromProfiles", Thrift.Protocol.TMessageType.Call, seqid_));
        GetGamesFromProfiles_args args = new GetGamesFromProfiles_args();
        args.ClientVersion = clientVersion;
        // Profiles is written as field 2 of GetGamesFromProfiles_args, after the client version in
        // field 1. The handler receives whatever list that struct decodes.
        args.Profiles = profiles;
        args.IncludeObjects = includeObjects;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> recv_GetGamesFromProfiles()
      {
        // An Exception-type reply here means the server could not route or process the call at the
        // protocol level. It is thrown before any result struct is read.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        GetGamesFromProfiles_result result = new GetGamesFromProfiles_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // Reached only when the reply held neither a list nor an error.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "GetGamesFromProfiles failed: unknown result");
      }

      // Creates a new session for a given game, without starting it.  If no existing
      // game of the given type exists for the players involved, a new one is also
      // created.
      // 
      // Returns a game reference and unique game id which can be used to request
      // the actual game and watch the game for future changes.
      // 
      // Should semantically be idempotent, calling multiple times should not
      // produce a different result.
      // 
      // @param auth Logged in accounts for the players involved
      // @param request
      public IAsyncResult Begin_NewGame(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.NewGameRequest request)
      {
        // Sends the logged-in accounts and the request struct, and returns once the flush has
        // started. The GameSessionResponse is only available through End_NewGame.
        return send_NewGame(callback, state, auth, request);
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse End_NewGame(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_NewGame();
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse NewGame(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.NewGameRequest request)
      {
        // Blocking form of NewGame. The caller's thread waits first for the flush and then for the
        // reply.
        var asyncResult = Begin_NewGame(null, null, auth, request);
        return End_NewGame(asyncResult);
      }

      public IAsyncResult send_NewGame(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.NewGameRequest request)
      {
        // Header name "NewGame". The reply header Processor writes repeats this name and the same
        // sequence id.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("NewGame", Thrift.Protocol.TMessageType.Call, seqid_));
        NewGame_args args = new NewGame_args();
        // Auth is field 1 and Request is field 2 of NewGame_args. Either one is omitted from the
        // message when null.
        args.Auth = auth;
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse recv_NewGame()
      {
        // Reply handling matches every other call: an Exception-type message is thrown, then
        // Success is returned, then Err is thrown, and otherwise MissingResult is thrown.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        NewGame_result result = new NewGame_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // Reached when NewGame's handler returned a null GameSessionResponse without throwing.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "NewGame failed: unknown result");
      }

      // Starts a game session
      // 
      // Transitions the game from NEW to any other state, or throws
      // a GameAlreadyStarted or GameFinished exception if the game is
      // already in play.
      // 
      // Only one valid session may play on a game at any given time,
      // so any old sessions will become unavialable for making game
      // actions.
      // 
      // See NewGame
      // 
      // @param auth Logged in accounts for the players involved in the game
      // @param request
      public IAsyncResult Begin_StartGame(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.StartGameRequest request)
      {
        // Same request shape as NewGame: a list of logged-in accounts plus a request struct, here
        // a StartGameRequest.
        return send_StartGame(callback, state, auth, request);
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse End_StartGame(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_StartGame();
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse StartGame(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.StartGameRequest request)
      {
        // Blocking form. Errors the handler raises as ServiceError, such as for a game already in
        // play, reach the caller as a thrown ServiceError from End_StartGame.
        var asyncResult = Begin_StartGame(null, null, auth, request);
        return End_StartGame(asyncResult);
      }

      public IAsyncResult send_StartGame(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, global::Dalrovik.Guts.Beast.Games.StartGameRequest request)
      {
        // Header name "StartGame", looked up by Processor to reach StartGame_Process.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("StartGame", Thrift.Protocol.TMessageType.Call, seqid_));
        StartGame_args args = new StartGame_args();
        args.Auth = auth;
        args.Request = request;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse recv_StartGame()
      {
        // Reads the StartGame reply. Only the message type is examined before the body, so a reply
        // meant for another call would be read as this one.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        StartGame_result result = new StartGame_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // Reached when the reply carried neither a GameSessionResponse nor a ServiceError.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "StartGame failed: unknown result");
      }

      // ApplyActions
      // 
      // Applies a list of game actions to a given game.  The actions
      // are checked for validity against the game before they are
      // applied.  The response also contains a discrepancy report.
      // 
      // @param auth Authorized accounts (the caller could be a server logging in as an account)
      // @param authToken The auth token for the connection
      // @param game The game to apply the game actions to
      // @param actions The actions to apply to the game
      // @param lastActionId The last action the player has recorded, A semi-hack to ensure that a player has seen all their 'attack' actions before the server has committed them to game history
      public IAsyncResult Begin_ApplyActions(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId)
      {
        // Passes all five arguments straight to send_ApplyActions. The actions list is serialized
        // in its current order.
        return send_ApplyActions(callback, state, auth, authToken, game, actions, lastActionId);
      }

      public global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse End_ApplyActions(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_ApplyActions();
      }

      public global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse ApplyActions(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId)
      {
        // Blocking form of ApplyActions. The caller waits until the ApplyActionsResponse or an
        // error has been read.
        var asyncResult = Begin_ApplyActions(null, null, auth, authToken, game, actions, lastActionId);
        return End_ApplyActions(asyncResult);
      }

      public IAsyncResult send_ApplyActions(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action> actions, string lastActionId)
      {
        // Header name "ApplyActions", which must match Processor's key.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("ApplyActions", Thrift.Protocol.TMessageType.Call, seqid_));
        ApplyActions_args args = new ApplyActions_args();
        args.Auth = auth;
        // Both authToken and lastActionId are strings. Each is written only when it is not null,
        // so a null string reaches the handler as null.
        args.AuthToken = authToken;
        args.Game = game;
        args.Actions = actions;
        // The five arguments map to field IDs 1 to 5 of ApplyActions_args, in the order they are
        // assigned here.
        args.LastActionId = lastActionId;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse recv_ApplyActions()
      {
        // Any reply of type Exception is thrown as a TApplicationException before the result
        // struct is considered.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        ApplyActions_result result = new ApplyActions_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // Reached when the handler returned a null response without throwing.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "ApplyActions failed: unknown result");
      }

      // If not an opponent will create a matchmaking record, and if already an
      // opponent, will update the record.
      // 
      // @param auth Authorized account (the caller could be a server logging in as an account)
      // @param authToken The auth token for the connection
      // @param game The game for the matchmaking record
      // @param rank
      public IAsyncResult Begin_CreateOrUpdateMatchmaking(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, int rank)
      {
        // Sends the matchmaking request. Rank is a plain int here, so it always has a value on the
        // way out.
        return send_CreateOrUpdateMatchmaking(callback, state, auth, authToken, game, rank);
      }

      public global::Dalrovik.Guts.Beast.Matchmaking.Player End_CreateOrUpdateMatchmaking(IAsyncResult asyncResult)
      {
        oprot_.Transport.EndFlush(asyncResult);
        return recv_CreateOrUpdateMatchmaking();
      }

      public global::Dalrovik.Guts.Beast.Matchmaking.Player CreateOrUpdateMatchmaking(System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, int rank)
      {
        // Blocking form. It returns the Player record read from the reply, or throws.
        var asyncResult = Begin_CreateOrUpdateMatchmaking(null, null, auth, authToken, game, rank);
        return End_CreateOrUpdateMatchmaking(asyncResult);
      }

      public IAsyncResult send_CreateOrUpdateMatchmaking(AsyncCallback callback, object state, System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> auth, string authToken, global::Dalrovik.Guts.Beast.Games.GameRef game, int rank)
      {
        // Header name "CreateOrUpdateMatchmaking", the last of the eight keys in Processor's map.
        oprot_.WriteMessageBegin(new Thrift.Protocol.TMessage("CreateOrUpdateMatchmaking", Thrift.Protocol.TMessageType.Call, seqid_));
        CreateOrUpdateMatchmaking_args args = new CreateOrUpdateMatchmaking_args();
        args.Auth = auth;
        args.AuthToken = authToken;
        args.Game = game;
        // Assigning the int to the nullable Rank property always gives it a value, so field 4 is
        // always written. For example, a rank of 0 is sent as 0 and not left out.
        args.Rank = rank;
        args.Write(oprot_);
        oprot_.WriteMessageEnd();
        return oprot_.Transport.BeginFlush(callback, state);
      }

      public global::Dalrovik.Guts.Beast.Matchmaking.Player recv_CreateOrUpdateMatchmaking()
      {
        // Same reply handling as the other seven calls: TApplicationException first, then Success,
        // then Err.
        Thrift.Protocol.TMessage msg = iprot_.ReadMessageBegin();
        if (msg.Type == Thrift.Protocol.TMessageType.Exception) {
          Thrift.TApplicationException x = Thrift.TApplicationException.Read(iprot_);
          iprot_.ReadMessageEnd();
          throw x;
        }
        CreateOrUpdateMatchmaking_result result = new CreateOrUpdateMatchmaking_result();
        result.Read(iprot_);
        iprot_.ReadMessageEnd();
        if (result.Success != null) {
          return result.Success;
        }
        if (result.Err != null) {
          throw result.Err;
        }
        // Reached when the handler returned a null Player without throwing.
        throw new Thrift.TApplicationException(Thrift.TApplicationException.ExceptionType.MissingResult, "CreateOrUpdateMatchmaking failed: unknown result");
      }

    }
    /// <summary>
    /// Serves the calls Client makes. It reads one message per Process call, routes it by method
    /// name to a handler method, and writes exactly one reply for it. It holds no state between
    /// messages apart from the handler and the routing table, so one Processor can serve message
    /// after message on the same pair of protocols.
    /// </summary>
    public class Processor : Thrift.TProcessor {
      /// <summary>
      /// Registers one routing entry per operation. These eight names are the only method names
      /// Process can serve. Any other name gets an UnknownMethod exception reply.
      /// </summary>
      public Processor(Iface iface)
      {
        iface_ = iface;
        // Each key must equal the name the Client writes in its send_ header for that operation,
        // or that call is answered as an unknown method.
        processMap_["GetLinkedGames"] = GetLinkedGames_Process;
        processMap_["GetGame"] = GetGame_Process;
        processMap_["GetGames"] = GetGames_Process;
        processMap_["GetGamesFromProfiles"] = GetGamesFromProfiles_Process;
        processMap_["NewGame"] = NewGame_Process;
        processMap_["StartGame"] = StartGame_Process;
        processMap_["ApplyActions"] = ApplyActions_Process;
        processMap_["CreateOrUpdateMatchmaking"] = CreateOrUpdateMatchmaking_Process;
      }

      /// <summary>
      /// Signature shared by the eight *_Process methods: the caller's sequence id plus the
      /// protocols to read the arguments from and write the reply to.
      /// </summary>
      protected delegate void ProcessFunction(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot);
      /// <summary>
      /// The handler every *_Process method calls. It is set once in the constructor and never
      /// replaced.
      /// </summary>
      private Iface iface_;
      /// <summary>
      /// Maps a message name to its *_Process method. It is filled in the constructor; a subclass
      /// can reach it because it is protected.
      /// </summary>
      protected System.Collections.Generic.Dictionary<string, ProcessFunction> processMap_ = new System.Collections.Generic.Dictionary<string, ProcessFunction>();

      /// <summary>
      /// Handles exactly one incoming message. It returns true after a reply has been written,
      /// including the UnknownMethod case, and returns false only when an IOException escapes from
      /// reading or writing. Exceptions of other types are not caught here.
      /// </summary>
      public bool Process(Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        try
        {
          // The header gives the method name used for routing and the sequence id echoed in the
          // reply.
          Thrift.Protocol.TMessage msg = iprot.ReadMessageBegin();
          ProcessFunction fn;
          // TryGetValue leaves fn null for an unregistered name instead of throwing, which the
          // next check relies on.
          processMap_.TryGetValue(msg.Name, out fn);
          if (fn == null) {
            // The arguments of an unknown call are still on the stream. Skipping them as one
            // struct and ending the message keeps the input aligned for the next message.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, Thrift.Protocol.TType.Struct);
            iprot.ReadMessageEnd();
            // The error text names the unknown method, for example "Invalid method name: 'Foo'"
            // for a call named Foo.
            Thrift.TApplicationException x = new Thrift.TApplicationException (Thrift.TApplicationException.ExceptionType.UnknownMethod, "Invalid method name: '" + msg.Name + "'");
            // The reply reuses the caller's name and sequence id with type Exception, which is the
            // case Client's recv_ methods check for first.
            oprot.WriteMessageBegin(new Thrift.Protocol.TMessage(msg.Name, Thrift.Protocol.TMessageType.Exception, msg.SeqID));
            x.Write(oprot);
            oprot.WriteMessageEnd();
            // Flushes at once, because the caller's recv_ method is blocked reading until this
            // reply arrives.
            oprot.Transport.Flush();
            // An unknown method is not treated as a broken connection, so the caller can go on
            // processing messages.
            return true;
          }
          // The chosen method reads the arguments, calls the handler and writes the reply itself.
          fn(msg.SeqID, iprot, oprot);
        }
        catch (System.IO.IOException)
        {
          // An IOException means the connection failed while reading or writing. Returning false
          // tells the caller that no more messages can be handled on these protocols.
          return false;
        }
        // Reached after the *_Process method has written and flushed its reply.
        return true;
      }

      /// <summary>
      /// Serves GetLinkedGames by reading the arguments, calling the handler and writing back a
      /// GetLinkedGames_result.
      /// </summary>
      public void GetLinkedGames_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        GetLinkedGames_args args = new GetLinkedGames_args();
        // Fields the caller left out stay null in args, and the handler receives them as null.
        args.Read(iprot);
        // The request message is closed before the handler runs, so the whole request has been
        // consumed before any reply bytes are written.
        iprot.ReadMessageEnd();
        GetLinkedGames_result result = new GetLinkedGames_result();
        // Only a ServiceError from the handler is captured into the result. Any other exception
        // leaves this method without a reply being written and propagates out of Process.
        try {
          result.Success = iface_.GetLinkedGames(args.AccountRefs, args.ClientVersion, args.IncludeObjects);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          // The captured ServiceError goes into field 1 of the reply, and the client rethrows it.
          // If the handler returned normally, Err stays null.
          result.Err = err;
        }
        // The reply echoes the caller's seqid and uses type Reply, so Client reads a result struct
        // and not an exception.
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetLinkedGames", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        // Flushes each reply on its own, so a caller waiting in recv_GetLinkedGames receives it
        // without waiting for later traffic.
        oprot.Transport.Flush();
      }

      public void GetGame_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        GetGame_args args = new GetGame_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetGame_result result = new GetGame_result();
        try {
          // Each argument is passed as decoded. For example, if the caller sent no game reference,
          // args.Game is null when the handler sees it.
          result.Success = iface_.GetGame(args.ClientVersion, args.Game, args.IncludeObjects);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGame", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void GetGames_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        GetGames_args args = new GetGames_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetGames_result result = new GetGames_result();
        try {
          // A list argument that arrived with zero elements is an empty list, while one the caller
          // omitted is null, so the handler can tell the two apart.
          result.Success = iface_.GetGames(args.ClientVersion, args.Games, args.IncludeObjects);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGames", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void GetGamesFromProfiles_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        GetGamesFromProfiles_args args = new GetGamesFromProfiles_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        GetGamesFromProfiles_result result = new GetGamesFromProfiles_result();
        try {
          // The handler's list is written back in its own order. Each element is serialized as a
          // Game struct.
          result.Success = iface_.GetGamesFromProfiles(args.ClientVersion, args.Profiles, args.IncludeObjects);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("GetGamesFromProfiles", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void NewGame_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        NewGame_args args = new NewGame_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        NewGame_result result = new NewGame_result();
        try {
          // NewGame's handler receives the decoded Auth list and NewGameRequest. A ServiceError it
          // throws is reported back in the NewGame_result's Err field.
          result.Success = iface_.NewGame(args.Auth, args.Request);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("NewGame", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void StartGame_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        StartGame_args args = new StartGame_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        StartGame_result result = new StartGame_result();
        try {
          // Same shape as NewGame. A ServiceError thrown by StartGame's handler becomes the
          // reply's Err field and is rethrown in the client.
          result.Success = iface_.StartGame(args.Auth, args.Request);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("StartGame", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void ApplyActions_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        ApplyActions_args args = new ApplyActions_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        ApplyActions_result result = new ApplyActions_result();
        try {
          // All five decoded arguments are passed in field order: auth, token, game, actions and
          // last action id.
          result.Success = iface_.ApplyActions(args.Auth, args.AuthToken, args.Game, args.Actions, args.LastActionId);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("ApplyActions", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

      public void CreateOrUpdateMatchmaking_Process(int seqid, Thrift.Protocol.TProtocol iprot, Thrift.Protocol.TProtocol oprot)
      {
        CreateOrUpdateMatchmaking_args args = new CreateOrUpdateMatchmaking_args();
        args.Read(iprot);
        iprot.ReadMessageEnd();
        CreateOrUpdateMatchmaking_result result = new CreateOrUpdateMatchmaking_result();
        try {
          // Rank comes back from the wire as a nullable int and is unwrapped with .Value before
          // the handler is called.
          result.Success = iface_.CreateOrUpdateMatchmaking(args.Auth, args.AuthToken, args.Game, args.Rank.Value);
        } catch (global::Dalrovik.Guts.Beast.Core.ServiceError err) {
          result.Err = err;
        }
        oprot.WriteMessageBegin(new Thrift.Protocol.TMessage("CreateOrUpdateMatchmaking", Thrift.Protocol.TMessageType.Reply, seqid)); 
        result.Write(oprot);
        oprot.WriteMessageEnd();
        oprot.Transport.Flush();
      }

    }

    /// <summary>
    /// Request struct of GetLinkedGames. It carries accountRefs as field 1, clientVersion as field
    /// 2 and includeObjects as field 3; Client.send_GetLinkedGames writes it and
    /// Processor.GetLinkedGames_Process reads it.
    /// </summary>
    public class GetLinkedGames_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetLinkedGames_args()
      {
      }

      /// <summary>
      /// Related game accounts, each account will be checked for related games
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef> AccountRefs { get; set; }

      /// <summary>
      /// The version of the client making the request
      /// </summary>
      public global::Dalrovik.Guts.Beast.Core.Version ClientVersion { get; set; }

      /// <summary>
      /// The objects to include, ordered by priority
      /// </summary>
      public System.Collections.Generic.List<string> IncludeObjects { get; set; }

      /// <summary>
      /// Reads fields until the Stop marker, in whatever order they arrive. A field with an
      /// unexpected ID or wire type is skipped, and a field that never arrives leaves its property
      /// unchanged, which is null on a new instance.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        // The loop has no count; it ends only on the Stop field that Write emits last.
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          // Stop marks the end of the struct. Without it the loop would try to read past the
          // arguments into the next message.
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          // Routes by field ID alone. The field names written by Write are not used for matching.
          switch (field.ID)
          {
            case 1:
              // If a peer sends field 1 with a different wire type, it is skipped instead of
              // misread, and AccountRefs stays null.
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A new list replaces any earlier value. If field 1 appeared twice, only the
                  // last copy would be kept.
                  AccountRefs = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRef>();
                  Thrift.Protocol.TList _list32 = iprot.ReadListBegin();
                  // Reads exactly the element count given in the list header. A count of 0 gives
                  // an empty list, which is distinct from the null left by an absent field.
                  for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
                  {
                    global::Dalrovik.Guts.Beast.Accounts.AccountRef _elem34;
                    _elem34 = new global::Dalrovik.Guts.Beast.Accounts.AccountRef();
                    _elem34.Read(iprot);
                    AccountRefs.Add(_elem34);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                // Skip consumes the whole value of the mismatched field, including nested lists or
                // structs, so the next ReadFieldBegin starts at a field boundary.
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                ClientVersion = new global::Dalrovik.Guts.Beast.Core.Version();
                ClientVersion.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  IncludeObjects = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list35 = iprot.ReadListBegin();
                  for( int _i36 = 0; _i36 < _list35.Count; ++_i36)
                  {
                    string _elem37;
                    _elem37 = iprot.ReadString();
                    IncludeObjects.Add(_elem37);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Unknown field IDs are skipped, so a struct with extra fields still decodes and its
            // known fields are kept.
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          // Every field read ends with ReadFieldEnd, whether the value was used or skipped.
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes only the non-null properties, each under its fixed ID and wire type, followed by a
      /// Stop field. The IDs and types here must match those the Read method on the other side
      /// switches on.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetLinkedGames_args");
        oprot.WriteStructBegin(struc);
        // One TField is filled in again for each field written. Each value is handed to
        // WriteFieldBegin before the next field changes it.
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        // Null properties produce no bytes at all, so Read on the other side leaves them null.
        if (AccountRefs != null) {
          field.Name = "accountRefs";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            // The list header records the element type (Struct) and the current count. For
            // example, two account references are written as a Struct list of count 2 followed by
            // two structs.
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AccountRefs.Count));
            foreach (global::Dalrovik.Guts.Beast.Accounts.AccountRef _iter38 in AccountRefs)
            {
              _iter38.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (ClientVersion != null) {
          field.Name = "clientVersion";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          ClientVersion.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (IncludeObjects != null) {
          field.Name = "includeObjects";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, IncludeObjects.Count));
            foreach (string _iter39 in IncludeObjects)
            {
              oprot.WriteString(_iter39);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // The Stop field is what ends the reading loop in Read.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// AccountRefs and IncludeObjects are compared element by element through TCollections.
      /// </summary>
      public override bool Equals(object that) {
        // Any object that is not a GetLinkedGames_args, including null, compares unequal.
        var other = that as GetLinkedGames_args;
        if (other == null) return false;
        // The same instance always compares equal without comparing its fields.
        if (ReferenceEquals(this, other)) return true;
        // All three properties must match. ClientVersion is compared through its own Equals, with
        // two nulls counting as equal.
        return Thrift.Collections.TCollections.Equals(AccountRefs, other.AccountRefs)
          && global::System.Object.Equals(ClientVersion, other.ClientVersion)
          && Thrift.Collections.TCollections.Equals(IncludeObjects, other.IncludeObjects);
      }

      /// <summary>
      /// Folds the three properties into one number with multiply-by-397 and XOR, counting a null
      /// as 0. For example, with only ClientVersion set and hashing to 5: 0 for AccountRefs, then
      /// (0*397)^5 = 5, then (5*397)^0 = 1985.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          // Unchecked lets the multiplication wrap around on overflow instead of throwing, since
          // large hashes times 397 overflow an int.
          hashcode = (hashcode * 397) ^ ((AccountRefs == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(AccountRefs));
          hashcode = (hashcode * 397) ^ ((ClientVersion == null) ? 0 : ClientVersion.GetHashCode());
          hashcode = (hashcode * 397) ^ ((IncludeObjects == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(IncludeObjects));
        }
        return hashcode;
      }

      /// <summary>
      /// Lists only the non-null properties, separated by commas. For example, with only
      /// ClientVersion set the text is "GetLinkedGames_args(ClientVersion: " plus the version's own
      /// text plus ")".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetLinkedGames_args(");
        bool __first = true;
        if (AccountRefs != null) {
          // The __first flag puts ", " before every printed property except the first, whichever
          // property that turns out to be.
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("AccountRefs: ");
          __sb.Append(AccountRefs);
        }
        if (ClientVersion != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ClientVersion: ");
          __sb.Append(ClientVersion== null ? "<null>" : ClientVersion.ToString());
        }
        if (IncludeObjects != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IncludeObjects: ");
          __sb.Append(IncludeObjects);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of GetLinkedGames. It holds the handler's list as field 0 or its ServiceError
    /// as field 1; Processor fills and writes it, and Client.recv_GetLinkedGames reads it.
    /// </summary>
    public class GetLinkedGames_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetLinkedGames_result()
      {
      }

      /// <summary>
      /// Field 0, the returned games. The client returns this list whenever it is present.
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> Success { get; set; }

      /// <summary>
      /// Field 1, set by Processor when the handler throws a ServiceError. The client throws it
      /// back to the caller.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads fields 0 and 1 until Stop. Any other ID, or either ID with the wrong wire type, is
      /// skipped and leaves the property null.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            // Field 0 must arrive as a List. Its elements are read as Game structs, one per entry
            // in the list header's count.
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A present but empty list yields an empty Success, which the client returns
                  // instead of treating it as a missing result.
                  Success = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game>();
                  Thrift.Protocol.TList _list18 = iprot.ReadListBegin();
                  for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                  {
                    global::Dalrovik.Guts.Beast.Games.Game _elem20;
                    _elem20 = new global::Dalrovik.Guts.Beast.Games.Game();
                    _elem20.Read(iprot);
                    Success.Add(_elem20);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            // Field 1 is the error struct. It is read into a new ServiceError, so its contents
            // depend only on the bytes on the wire.
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes at most one of the two fields, then Stop. When both are null, the struct is empty,
      /// and the client answers that with a MissingResult exception.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetLinkedGames_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        // Success is preferred, so an Err set alongside a non-null Success is not sent.
        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
            foreach (global::Dalrovik.Guts.Beast.Games.Game _iter21 in Success)
            {
              _iter21.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          // Written only when there is no Success. The ID 1 here must match case 1 in Read.
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Stop is written even when neither field was, giving the empty struct the client reports
        // as MissingResult.
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// Compares both fields. The returned lists are compared element by element through
      /// TCollections, and a null equals only a null.
      /// </summary>
      public override bool Equals(object that) {
        var other = that as GetLinkedGames_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        // Both the list and the error must match for two results to compare equal.
        return Thrift.Collections.TCollections.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Combines the present fields with multiply-by-397 and addition, skipping null ones. For
      /// example, Success hashing to 7 with Err null gives (0*397)+7 = 7; if Err then hashed to 2,
      /// the result would be 7*397+2 = 2781.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            // The list's hash comes from TCollections, which, like the Equals above, is based on
            // the elements.
            hashcode = (hashcode * 397) + Thrift.Collections.TCollections.GetHashCode(Success);
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// Prints the present fields in the order Success, Err, separated by commas. A result with
      /// both null prints as "GetLinkedGames_result()".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetLinkedGames_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of GetGame. Its field IDs belong to this struct alone: clientVersion is field
    /// 1 here, though it is field 2 in GetLinkedGames_args.
    /// </summary>
    public class GetGame_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetGame_args()
      {
      }

      /// <summary>
      /// The version of the client performing the request
      /// </summary>
      public global::Dalrovik.Guts.Beast.Core.Version ClientVersion { get; set; }

      /// <summary>
      /// A reference to the game to resolve
      /// </summary>
      public global::Dalrovik.Guts.Beast.Games.GameRef Game { get; set; }

      /// <summary>
      /// The objects to include, ordered by priority
      /// </summary>
      public System.Collections.Generic.List<string> IncludeObjects { get; set; }

      /// <summary>
      /// Reads clientVersion (1), game (2) and includeObjects (3) in any order until Stop. Anything
      /// else is skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            // ID 1 must arrive as a Struct to be read as a Version. Any other wire type is skipped
            // and ClientVersion stays null.
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                ClientVersion = new global::Dalrovik.Guts.Beast.Core.Version();
                ClientVersion.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // ID 2 is read into a new GameRef, whose own Read consumes the nested struct through
              // its Stop marker.
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Game = new global::Dalrovik.Guts.Beast.Games.GameRef();
                Game.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  IncludeObjects = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list22 = iprot.ReadListBegin();
                  for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
                  {
                    string _elem24;
                    _elem24 = iprot.ReadString();
                    IncludeObjects.Add(_elem24);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the three fields in ID order, omitting any that are null, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGame_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (ClientVersion != null) {
          field.Name = "clientVersion";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          ClientVersion.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Game is omitted when null, so a request without a game reference reaches the handler
        // with Game null.
        if (Game != null) {
          field.Name = "game";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Game.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (IncludeObjects != null) {
          field.Name = "includeObjects";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, IncludeObjects.Count));
            foreach (string _iter25 in IncludeObjects)
            {
              oprot.WriteString(_iter25);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// IncludeObjects is compared element by element, as in GetLinkedGames_args.
      /// </summary>
      public override bool Equals(object that) {
        // Non-GetGame_args objects and null compare unequal. The same instance is equal without
        // comparing fields.
        var other = that as GetGame_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(ClientVersion, other.ClientVersion)
          && global::System.Object.Equals(Game, other.Game)
          && Thrift.Collections.TCollections.Equals(IncludeObjects, other.IncludeObjects);
      }

      /// <summary>
      /// Uses the same 397-and-XOR fold as GetLinkedGames_args. For example, with ClientVersion
      /// hashing to 1, Game to 2 and IncludeObjects null: (0*397)^1 = 1, then (1*397)^2 = 399, then
      /// (399*397)^0 = 158403.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          // A null property contributes 0 but still takes part in the multiplication by 397, so
          // the position of each property affects the result.
          hashcode = (hashcode * 397) ^ ((ClientVersion == null) ? 0 : ClientVersion.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Game == null) ? 0 : Game.GetHashCode());
          hashcode = (hashcode * 397) ^ ((IncludeObjects == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(IncludeObjects));
        }
        return hashcode;
      }

      /// <summary>
      /// Prints only the non-null fields, in the order ClientVersion, Game, IncludeObjects.
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetGame_args(");
        bool __first = true;
        if (ClientVersion != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ClientVersion: ");
          __sb.Append(ClientVersion== null ? "<null>" : ClientVersion.ToString());
        }
        if (Game != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Game: ");
          __sb.Append(Game== null ? "<null>" : Game.ToString());
        }
        if (IncludeObjects != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IncludeObjects: ");
          __sb.Append(IncludeObjects);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of GetGame. It holds one Game as field 0 or a ServiceError as field 1.
    /// </summary>
    public class GetGame_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetGame_result()
      {
      }

      /// <summary>
      /// Field 0, a single Game. It is null when the reply carried an error or nothing at all.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Games.Game Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              // The Game must arrive as a Struct. A field 0 of any other type is skipped, and the
              // client then checks Err.
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new global::Dalrovik.Guts.Beast.Games.Game();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes Success if set, otherwise Err if set, then Stop. It never writes both.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGame_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        // A non-null Success hides any Err, so Processor leaves Success null when it captures an
        // error.
        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// Both fields are compared with Object.Equals, which treats two nulls as equal.
      /// </summary>
      public override bool Equals(object that) {
        var other = that as GetGame_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// The additive fold skips null fields. For example, a result holding only an error whose
      /// hash is 9 hashes to (0*397)+9 = 9.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// Prints "GetGame_result(" followed by the present fields and ")".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetGame_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of GetGames: clientVersion (1), a list of game references (2) and
    /// includeObjects (3).
    /// </summary>
    public class GetGames_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetGames_args()
      {
      }

      /// <summary>
      /// The version of the client performing the request
      /// </summary>
      public global::Dalrovik.Guts.Beast.Core.Version ClientVersion { get; set; }

      /// <summary>
      /// References to the games to resolve
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef> Games { get; set; }

      /// <summary>
      /// The objects to include, ordered by priority
      /// </summary>
      public System.Collections.Generic.List<string> IncludeObjects { get; set; }

      /// <summary>
      /// Decodes the three fields in any order. A field that is absent or has the wrong type leaves
      /// its property null.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                ClientVersion = new global::Dalrovik.Guts.Beast.Core.Version();
                ClientVersion.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // The game references must arrive as a List. Each element is read as a GameRef
              // struct.
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  // A fresh list is built even for a count of 0, so an empty request list stays
                  // distinct from an absent one.
                  Games = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.GameRef>();
                  Thrift.Protocol.TList _list26 = iprot.ReadListBegin();
                  for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
                  {
                    global::Dalrovik.Guts.Beast.Games.GameRef _elem28;
                    _elem28 = new global::Dalrovik.Guts.Beast.Games.GameRef();
                    _elem28.Read(iprot);
                    Games.Add(_elem28);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  IncludeObjects = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list29 = iprot.ReadListBegin();
                  for( int _i30 = 0; _i30 < _list29.Count; ++_i30)
                  {
                    string _elem31;
                    _elem31 = iprot.ReadString();
                    IncludeObjects.Add(_elem31);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes clientVersion, games and includeObjects in that order, each only when not null,
      /// then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGames_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (ClientVersion != null) {
          field.Name = "clientVersion";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          ClientVersion.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // The games list header carries the element type Struct and the list's count at the moment
        // of writing.
        if (Games != null) {
          field.Name = "games";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Games.Count));
            foreach (global::Dalrovik.Guts.Beast.Games.GameRef _iter32 in Games)
            {
              _iter32.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (IncludeObjects != null) {
          field.Name = "includeObjects";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, IncludeObjects.Count));
            foreach (string _iter33 in IncludeObjects)
            {
              oprot.WriteString(_iter33);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// Games and IncludeObjects are compared element by element.
      /// </summary>
      public override bool Equals(object that) {
        // Null or another type compares unequal. ClientVersion is compared with Object.Equals,
        // which treats two nulls as equal.
        var other = that as GetGames_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(ClientVersion, other.ClientVersion)
          && Thrift.Collections.TCollections.Equals(Games, other.Games)
          && Thrift.Collections.TCollections.Equals(IncludeObjects, other.IncludeObjects);
      }

      /// <summary>
      /// XOR fold over the three fields in declaration order, with null counted as 0. The list
      /// hashes come from TCollections.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((ClientVersion == null) ? 0 : ClientVersion.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Games == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(Games));
          hashcode = (hashcode * 397) ^ ((IncludeObjects == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(IncludeObjects));
        }
        return hashcode;
      }

      /// <summary>
      /// Prints the non-null fields in declaration order, comma-separated inside
      /// "GetGames_args(...)".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetGames_args(");
        bool __first = true;
        if (ClientVersion != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ClientVersion: ");
          __sb.Append(ClientVersion== null ? "<null>" : ClientVersion.ToString());
        }
        if (Games != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Games: ");
          __sb.Append(Games);
        }
        if (IncludeObjects != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IncludeObjects: ");
          __sb.Append(IncludeObjects);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of GetGames: the list of games as field 0 or a ServiceError as field 1.
    /// </summary>
    public class GetGames_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetGames_result()
      {
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads field 0 as a List of Game structs and field 1 as a ServiceError struct. Everything
      /// else is skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Success = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game>();
                  Thrift.Protocol.TList _list10 = iprot.ReadListBegin();
                  for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                  {
                    global::Dalrovik.Guts.Beast.Games.Game _elem12;
                    _elem12 = new global::Dalrovik.Guts.Beast.Games.Game();
                    _elem12.Read(iprot);
                    Success.Add(_elem12);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the games list when present, otherwise the error when present, then Stop. An empty
      /// struct makes the client throw MissingResult.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGames_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
            foreach (global::Dalrovik.Guts.Beast.Games.Game _iter13 in Success)
            {
              _iter13.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as GetGames_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return Thrift.Collections.TCollections.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Additive fold of the present fields, with the list hash taken from TCollections.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Thrift.Collections.TCollections.GetHashCode(Success);
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetGames_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of GetGamesFromProfiles: clientVersion (1), a list of profile references (2)
    /// and includeObjects (3).
    /// </summary>
    public class GetGamesFromProfiles_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetGamesFromProfiles_args()
      {
      }

      /// <summary>
      /// The version of the client performing the request
      /// </summary>
      public global::Dalrovik.Guts.Beast.Core.Version ClientVersion { get; set; }

      /// <summary>
      /// Profiles to resolve games for
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef> Profiles { get; set; }

      /// <summary>
      /// The objects to include, ordered by priority
      /// </summary>
      public System.Collections.Generic.List<string> IncludeObjects { get; set; }

      /// <summary>
      /// Decodes fields 1 to 3 in any order until Stop. A field with an unknown ID or a mismatched
      /// type is skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                ClientVersion = new global::Dalrovik.Guts.Beast.Core.Version();
                ClientVersion.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // The profile references arrive as a List of ProfileRef structs. The loop reads as
              // many elements as the list header declares.
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Profiles = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Profiles.ProfileRef>();
                  Thrift.Protocol.TList _list14 = iprot.ReadListBegin();
                  for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
                  {
                    global::Dalrovik.Guts.Beast.Profiles.ProfileRef _elem16;
                    _elem16 = new global::Dalrovik.Guts.Beast.Profiles.ProfileRef();
                    _elem16.Read(iprot);
                    Profiles.Add(_elem16);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  IncludeObjects = new System.Collections.Generic.List<string>();
                  Thrift.Protocol.TList _list17 = iprot.ReadListBegin();
                  for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
                  {
                    string _elem19;
                    _elem19 = iprot.ReadString();
                    IncludeObjects.Add(_elem19);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the non-null fields in ID order, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGamesFromProfiles_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (ClientVersion != null) {
          field.Name = "clientVersion";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          ClientVersion.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Each ProfileRef writes itself inside the list, after a header declaring Struct elements
        // and the count.
        if (Profiles != null) {
          field.Name = "profiles";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Profiles.Count));
            foreach (global::Dalrovik.Guts.Beast.Profiles.ProfileRef _iter20 in Profiles)
            {
              _iter20.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (IncludeObjects != null) {
          field.Name = "includeObjects";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, IncludeObjects.Count));
            foreach (string _iter21 in IncludeObjects)
            {
              oprot.WriteString(_iter21);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// Profiles and IncludeObjects are compared element by element.
      /// </summary>
      public override bool Equals(object that) {
        var other = that as GetGamesFromProfiles_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(ClientVersion, other.ClientVersion)
          && Thrift.Collections.TCollections.Equals(Profiles, other.Profiles)
          && Thrift.Collections.TCollections.Equals(IncludeObjects, other.IncludeObjects);
      }

      /// <summary>
      /// Same XOR fold as the other request structs. Both list properties are hashed through
      /// TCollections.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((ClientVersion == null) ? 0 : ClientVersion.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Profiles == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(Profiles));
          hashcode = (hashcode * 397) ^ ((IncludeObjects == null) ? 0 : Thrift.Collections.TCollections.GetHashCode(IncludeObjects));
        }
        return hashcode;
      }

      /// <summary>
      /// Prints the present fields, comma-separated, inside "GetGamesFromProfiles_args(...)".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetGamesFromProfiles_args(");
        bool __first = true;
        if (ClientVersion != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("ClientVersion: ");
          __sb.Append(ClientVersion== null ? "<null>" : ClientVersion.ToString());
        }
        if (Profiles != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Profiles: ");
          __sb.Append(Profiles);
        }
        if (IncludeObjects != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("IncludeObjects: ");
          __sb.Append(IncludeObjects);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of GetGamesFromProfiles: a list of games as field 0 or a ServiceError as field
    /// 1.
    /// </summary>
    public class GetGamesFromProfiles_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public GetGamesFromProfiles_result()
      {
      }

      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game> Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads field 0 as a List of Game structs and field 1 as a ServiceError. Any other field is
      /// skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Success = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Game>();
                  Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                  for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                  {
                    global::Dalrovik.Guts.Beast.Games.Game _elem6;
                    _elem6 = new global::Dalrovik.Guts.Beast.Games.Game();
                    _elem6.Read(iprot);
                    Success.Add(_elem6);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes exactly one of the two fields when either is set, preferring the list, and then
      /// Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetGamesFromProfiles_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Success.Count));
            foreach (global::Dalrovik.Guts.Beast.Games.Game _iter7 in Success)
            {
              _iter7.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      /// <summary>
      /// The lists are compared element by element through TCollections, and the errors through
      /// Object.Equals.
      /// </summary>
      public override bool Equals(object that) {
        var other = that as GetGamesFromProfiles_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return Thrift.Collections.TCollections.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Thrift.Collections.TCollections.GetHashCode(Success);
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("GetGamesFromProfiles_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success);
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of NewGame: the logged-in accounts as field 1 and the NewGameRequest as field
    /// 2.
    /// </summary>
    public class NewGame_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public NewGame_args()
      {
      }

      /// <summary>
      /// Logged in accounts for the players involved
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> Auth { get; set; }

      /// <summary>
      /// Field 2. The NewGameRequest decodes its own content through its own Read and Write.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Games.NewGameRequest Request { get; set; }

      /// <summary>
      /// Decodes auth (1) and request (2) in any order until Stop, skipping every other field.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            // The accounts arrive as a List of AccountRefLoggedIn structs. The element count in
            // the list header bounds the loop.
            case 1:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Auth = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn>();
                  Thrift.Protocol.TList _list40 = iprot.ReadListBegin();
                  for( int _i41 = 0; _i41 < _list40.Count; ++_i41)
                  {
                    global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _elem42;
                    _elem42 = new global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn();
                    _elem42.Read(iprot);
                    Auth.Add(_elem42);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Request = new global::Dalrovik.Guts.Beast.Games.NewGameRequest();
                Request.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes auth and then request, each only when not null, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewGame_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (Auth != null) {
          field.Name = "auth";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Auth.Count));
            foreach (global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _iter43 in Auth)
            {
              _iter43.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (Request != null) {
          field.Name = "request";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Request.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as NewGame_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Auth, other.Auth)
          && global::System.Object.Equals(Request, other.Request);
      }

      /// <summary>
      /// XOR fold of the two fields, each taken through its own GetHashCode, with null counted as
      /// 0.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((Auth == null) ? 0 : Auth.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Request == null) ? 0 : Request.GetHashCode());
        }
        return hashcode;
      }

      /// <summary>
      /// Prints "NewGame_args(" with the present fields, then ")".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("NewGame_args(");
        bool __first = true;
        if (Auth != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Auth: ");
          __sb.Append(Auth);
        }
        if (Request != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of NewGame: a GameSessionResponse as field 0 or a ServiceError as field 1.
    /// </summary>
    public class NewGame_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public NewGame_result()
      {
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads field 0 as a GameSessionResponse struct and field 1 as a ServiceError. Anything else
      /// is skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new global::Dalrovik.Guts.Beast.Games.GameSessionResponse();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Success wins over Err when writing, and an empty struct is written when both are null.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("NewGame_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as NewGame_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Additive fold of whichever fields are present, starting from 0.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("NewGame_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of StartGame, with the same two-field layout as NewGame_args but carrying a
    /// StartGameRequest.
    /// </summary>
    public class StartGame_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public StartGame_args()
      {
      }

      /// <summary>
      /// Logged in accounts for the players involved in the game
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> Auth { get; set; }

      /// <summary>
      /// Field 2, the StartGameRequest. It is null on the server when the caller passed null.
      /// </summary>
      public global::Dalrovik.Guts.Beast.Games.StartGameRequest Request { get; set; }

      /// <summary>
      /// Decodes auth (1) and request (2) in any order. A mismatched type for either leaves it
      /// null.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Auth = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn>();
                  Thrift.Protocol.TList _list44 = iprot.ReadListBegin();
                  for( int _i45 = 0; _i45 < _list44.Count; ++_i45)
                  {
                    global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _elem46;
                    _elem46 = new global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn();
                    _elem46.Read(iprot);
                    Auth.Add(_elem46);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Request = new global::Dalrovik.Guts.Beast.Games.StartGameRequest();
                Request.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes auth and request in ID order when they are not null, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StartGame_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (Auth != null) {
          field.Name = "auth";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Auth.Count));
            foreach (global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _iter47 in Auth)
            {
              _iter47.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (Request != null) {
          field.Name = "request";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          Request.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as StartGame_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Auth, other.Auth)
          && global::System.Object.Equals(Request, other.Request);
      }

      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((Auth == null) ? 0 : Auth.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Request == null) ? 0 : Request.GetHashCode());
        }
        return hashcode;
      }

      /// <summary>
      /// Prints the present fields inside "StartGame_args(...)", with a comma only between fields.
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("StartGame_args(");
        bool __first = true;
        if (Auth != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Auth: ");
          __sb.Append(Auth);
        }
        if (Request != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Request: ");
          __sb.Append(Request== null ? "<null>" : Request.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of StartGame: a GameSessionResponse as field 0 or a ServiceError as field 1.
    /// </summary>
    public class StartGame_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public StartGame_result()
      {
      }

      public global::Dalrovik.Guts.Beast.Games.GameSessionResponse Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads fields 0 and 1 as structs. Any other ID or type is skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new global::Dalrovik.Guts.Beast.Games.GameSessionResponse();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the response if set, otherwise the error if set, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("StartGame_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as StartGame_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Additive fold. A result holding neither field hashes to 0.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("StartGame_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of ApplyActions, with five fields: auth (1), authToken (2), game (3), actions
    /// (4) and lastActionId (5).
    /// </summary>
    public class ApplyActions_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public ApplyActions_args()
      {
      }

      /// <summary>
      /// Authorized accounts (the caller could be a server logging in as an account)
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> Auth { get; set; }

      /// <summary>
      /// The auth token for the connection
      /// </summary>
      public string AuthToken { get; set; }

      /// <summary>
      /// The game to apply the game actions to
      /// </summary>
      public global::Dalrovik.Guts.Beast.Games.GameRef Game { get; set; }

      /// <summary>
      /// The actions to apply to the game
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action> Actions { get; set; }

      /// <summary>
      /// The last action the player has recorded, A semi-hack to ensure that a player has seen
      /// all their 'attack' actions before the server has committed them to game
      /// history
      /// </summary>
      public string LastActionId { get; set; }

      /// <summary>
      /// Decodes the five fields in any order until Stop. Each property whose field is absent or
      /// mistyped stays null.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Auth = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn>();
                  Thrift.Protocol.TList _list0 = iprot.ReadListBegin();
                  for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                  {
                    global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _elem2;
                    _elem2 = new global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn();
                    _elem2.Read(iprot);
                    Auth.Add(_elem2);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              // The auth token must arrive as a String field. Any other wire type is skipped, and
              // the handler then receives a null token.
              if (field.Type == Thrift.Protocol.TType.String) {
                AuthToken = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Game = new global::Dalrovik.Guts.Beast.Games.GameRef();
                Game.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Actions = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Games.Action>();
                  Thrift.Protocol.TList _list3 = iprot.ReadListBegin();
                  for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                  {
                    global::Dalrovik.Guts.Beast.Games.Action _elem5;
                    _elem5 = new global::Dalrovik.Guts.Beast.Games.Action();
                    _elem5.Read(iprot);
                    Actions.Add(_elem5);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 5:
              // lastActionId is read as a plain string, with the same type check as the token.
              if (field.Type == Thrift.Protocol.TType.String) {
                LastActionId = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the five fields in ID order, each only when not null, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ApplyActions_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (Auth != null) {
          field.Name = "auth";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Auth.Count));
            foreach (global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _iter6 in Auth)
            {
              _iter6.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // A null token writes no field at all, so the server sees it as absent instead of as a
        // value.
        if (AuthToken != null) {
          field.Name = "authToken";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AuthToken);
          oprot.WriteFieldEnd();
        }
        if (Game != null) {
          field.Name = "game";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Game.Write(oprot);
          oprot.WriteFieldEnd();
        }
        if (Actions != null) {
          field.Name = "actions";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Actions.Count));
            foreach (global::Dalrovik.Guts.Beast.Games.Action _iter7 in Actions)
            {
              _iter7.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        // Field 5 follows the actions list and is omitted when null, like every other field here.
        if (LastActionId != null) {
          field.Name = "lastActionId";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 5;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(LastActionId);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as ApplyActions_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Auth, other.Auth)
          && global::System.Object.Equals(AuthToken, other.AuthToken)
          && global::System.Object.Equals(Game, other.Game)
          && global::System.Object.Equals(Actions, other.Actions)
          && global::System.Object.Equals(LastActionId, other.LastActionId);
      }

      /// <summary>
      /// XOR fold over the five fields in declaration order, each through its own GetHashCode, with
      /// null counted as 0.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((Auth == null) ? 0 : Auth.GetHashCode());
          hashcode = (hashcode * 397) ^ ((AuthToken == null) ? 0 : AuthToken.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Game == null) ? 0 : Game.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Actions == null) ? 0 : Actions.GetHashCode());
          hashcode = (hashcode * 397) ^ ((LastActionId == null) ? 0 : LastActionId.GetHashCode());
        }
        return hashcode;
      }

      /// <summary>
      /// Prints each non-null field in declaration order. The strings are appended as they are.
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("ApplyActions_args(");
        bool __first = true;
        if (Auth != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Auth: ");
          __sb.Append(Auth);
        }
        if (AuthToken != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("AuthToken: ");
          __sb.Append(AuthToken);
        }
        if (Game != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Game: ");
          __sb.Append(Game== null ? "<null>" : Game.ToString());
        }
        if (Actions != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Actions: ");
          __sb.Append(Actions);
        }
        if (LastActionId != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("LastActionId: ");
          __sb.Append(LastActionId);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of ApplyActions: an ApplyActionsResponse as field 0 or a ServiceError as field
    /// 1.
    /// </summary>
    public class ApplyActions_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public ApplyActions_result()
      {
      }

      public global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads the response or the error struct. Other fields are skipped until Stop.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new global::Dalrovik.Guts.Beast.Games.ApplyActionsResponse();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the response when present, otherwise the error, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ApplyActions_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as ApplyActions_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      public override string ToString() {
        var __sb = new System.Text.StringBuilder("ApplyActions_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }

    /// <summary>
    /// Request struct of CreateOrUpdateMatchmaking: auth (1), authToken (2), game (3) and rank (4).
    /// </summary>
    public class CreateOrUpdateMatchmaking_args : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public CreateOrUpdateMatchmaking_args()
      {
      }

      /// <summary>
      /// Authorized account (the caller could be a server logging in as an account)
      /// </summary>
      public System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn> Auth { get; set; }

      /// <summary>
      /// The auth token for the connection
      /// </summary>
      public string AuthToken { get; set; }

      /// <summary>
      /// The game for the matchmaking record
      /// </summary>
      public global::Dalrovik.Guts.Beast.Games.GameRef Game { get; set; }

      /// <summary>
      /// Nullable so that an absent field 4 can be told apart from a rank of 0. Client always sets
      /// it, from a plain int.
      /// </summary>
      public int? Rank { get; set; }

      /// <summary>
      /// Decodes fields 1 to 4 in any order. Rank keeps no value unless field 4 arrives as an I32.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.TType.List) {
                {
                  Auth = new System.Collections.Generic.List<global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn>();
                  Thrift.Protocol.TList _list8 = iprot.ReadListBegin();
                  for( int _i9 = 0; _i9 < _list8.Count; ++_i9)
                  {
                    global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _elem10;
                    _elem10 = new global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn();
                    _elem10.Read(iprot);
                    Auth.Add(_elem10);
                  }
                  iprot.ReadListEnd();
                }
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.TType.String) {
                AuthToken = iprot.ReadString();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Game = new global::Dalrovik.Guts.Beast.Games.GameRef();
                Game.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 4:
              // Rank is accepted only as a 32-bit integer. A field 4 of another type is skipped
              // and Rank stays without a value.
              if (field.Type == Thrift.Protocol.TType.I32) {
                // Assigning the read int gives Rank a value, even when that value is 0.
                Rank = iprot.ReadI32();
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes auth, token, game and rank in ID order, each only when present, then Stop.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CreateOrUpdateMatchmaking_args");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();
        if (Auth != null) {
          field.Name = "auth";
          field.Type = Thrift.Protocol.TType.List;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Auth.Count));
            foreach (global::Dalrovik.Guts.Beast.Accounts.AccountRefLoggedIn _iter11 in Auth)
            {
              _iter11.Write(oprot);
            }
            oprot.WriteListEnd();
          }
          oprot.WriteFieldEnd();
        }
        if (AuthToken != null) {
          field.Name = "authToken";
          field.Type = Thrift.Protocol.TType.String;
          field.ID = 2;
          oprot.WriteFieldBegin(field);
          oprot.WriteString(AuthToken);
          oprot.WriteFieldEnd();
        }
        if (Game != null) {
          field.Name = "game";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 3;
          oprot.WriteFieldBegin(field);
          Game.Write(oprot);
          oprot.WriteFieldEnd();
        }
        // Rank is written when it has a value, so 0 is sent; only a Rank without a value is left
        // out.
        if (Rank.HasValue) {
          field.Name = "rank";
          field.Type = Thrift.Protocol.TType.I32;
          field.ID = 4;
          oprot.WriteFieldBegin(field);
          oprot.WriteI32(Rank.Value);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as CreateOrUpdateMatchmaking_args;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Auth, other.Auth)
          && global::System.Object.Equals(AuthToken, other.AuthToken)
          && global::System.Object.Equals(Game, other.Game)
          && global::System.Object.Equals(Rank, other.Rank);
      }

      /// <summary>
      /// XOR fold of the four fields. Rank counts as 0 when it has no value.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          hashcode = (hashcode * 397) ^ ((Auth == null) ? 0 : Auth.GetHashCode());
          hashcode = (hashcode * 397) ^ ((AuthToken == null) ? 0 : AuthToken.GetHashCode());
          hashcode = (hashcode * 397) ^ ((Game == null) ? 0 : Game.GetHashCode());
          // A nullable int with a value hashes as the int itself. For example, with the first
          // three fields null and Rank 3, the result is (0*397)^3 = 3.
          hashcode = (hashcode * 397) ^ ((!Rank.HasValue) ? 0 : Rank.GetHashCode());
        }
        return hashcode;
      }

      /// <summary>
      /// Prints the present fields. A Rank without a value is left out, just like a null reference.
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("CreateOrUpdateMatchmaking_args(");
        bool __first = true;
        if (Auth != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Auth: ");
          __sb.Append(Auth);
        }
        if (AuthToken != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("AuthToken: ");
          __sb.Append(AuthToken);
        }
        if (Game != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Game: ");
          __sb.Append(Game== null ? "<null>" : Game.ToString());
        }
        // Rank prints as its number when it has a value, for example "Rank: 3".
        if (Rank.HasValue) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Rank: ");
          __sb.Append(Rank);
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }


    /// <summary>
    /// Reply struct of CreateOrUpdateMatchmaking: the Player record as field 0 or a ServiceError as
    /// field 1.
    /// </summary>
    public class CreateOrUpdateMatchmaking_result : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {

      public CreateOrUpdateMatchmaking_result()
      {
      }

      public global::Dalrovik.Guts.Beast.Matchmaking.Player Success { get; set; }

      public global::Dalrovik.Guts.Beast.Core.ServiceError Err { get; set; }

      /// <summary>
      /// Reads field 0 as a Player struct and field 1 as a ServiceError. Every other field is
      /// skipped.
      /// </summary>
      public void Read (Thrift.Protocol.TProtocol iprot)
      {
        iprot.ReadStructBegin();
        while (true)
        {
          Thrift.Protocol.TField field = iprot.ReadFieldBegin();
          if (field.Type == Thrift.Protocol.TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 0:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Success = new global::Dalrovik.Guts.Beast.Matchmaking.Player();
                Success.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.TType.Struct) {
                Err = new global::Dalrovik.Guts.Beast.Core.ServiceError();
                Err.Read(iprot);
              } else { 
                Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              }
              break;
            default: 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
              break;
          }
          iprot.ReadFieldEnd();
        }
        iprot.ReadStructEnd();
      }

      /// <summary>
      /// Writes the Player when set, otherwise the error, then Stop. An empty struct leads the
      /// client to throw MissingResult.
      /// </summary>
      public void Write(Thrift.Protocol.TProtocol oprot) {
        Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CreateOrUpdateMatchmaking_result");
        oprot.WriteStructBegin(struc);
        Thrift.Protocol.TField field = new Thrift.Protocol.TField();

        if (Success != null) {
          field.Name = "Success";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 0;
          oprot.WriteFieldBegin(field);
          Success.Write(oprot);
          oprot.WriteFieldEnd();
        } else if (Err != null) {
          field.Name = "Err";
          field.Type = Thrift.Protocol.TType.Struct;
          field.ID = 1;
          oprot.WriteFieldBegin(field);
          Err.Write(oprot);
          oprot.WriteFieldEnd();
        }
        oprot.WriteFieldStop();
        oprot.WriteStructEnd();
      }

      public override bool Equals(object that) {
        var other = that as CreateOrUpdateMatchmaking_result;
        if (other == null) return false;
        if (ReferenceEquals(this, other)) return true;
        return global::System.Object.Equals(Success, other.Success)
          && global::System.Object.Equals(Err, other.Err);
      }

      /// <summary>
      /// Additive fold of the present fields. For example, a Player hashing to 4 with no error
      /// gives 4.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 0;
        unchecked {
          if (Success != null) {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if (Err != null) {
            hashcode = (hashcode * 397) + Err.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// Prints "CreateOrUpdateMatchmaking_result(" with the present fields, comma-separated, then
      /// ")".
      /// </summary>
      public override string ToString() {
        var __sb = new System.Text.StringBuilder("CreateOrUpdateMatchmaking_result(");
        bool __first = true;
        if (Success != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Success: ");
          __sb.Append(Success== null ? "<null>" : Success.ToString());
        }
        if (Err != null) {
          if(!__first) { __sb.Append(", "); }
          __first = false;
          __sb.Append("Err: ");
          __sb.Append(Err== null ? "<null>" : Err.ToString());
        }
        __sb.Append(")");
        return __sb.ToString();
      }

    }
  }
}
