using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Dalrovik.Platform.Coroutines;
using Thrift.Protocol;
using Thrift.Transport;

namespace Dalrovik.Guts.Beast.Internal {
  /// <summary>
  /// Gathers the submitted requests and sends them, one body at a time, through the server connection.
  /// A body holds, per call in the order submitted, the service name (UTF-8) and the call's Thrift
  /// message, each prefixed by its length as a little-endian int32; the reply body holds, per call in
  /// the same order, the reply message prefixed the same way. A request with a PreSubmit starts a new
  /// body, so what it writes then may depend on the replies to the requests before it.
  /// </summary>
  internal class RequestWorker : BasicRoutine, IRequestWorker {
    /// <summary>
    /// Sends of one body while the server is unavailable or unreachable; the wait between them starts at
    /// FirstRetryWait seconds and doubles.
    /// </summary>
    const int MaxSends = 5;
    const float FirstRetryWait = 0.5f;

    IEnvironment environment;
    IServerConnection connection;
    List<Request> queued = new List<Request>();
    List<Request> sending;
    ServerRequest serverRequest;
    IServerResponse response;
    int sends;
    int bodies;
    float retryWait;
    Int32 submitted;
    Int32 taken;
    Int32 answered;
    List<FlushWait> newFlushes = new List<FlushWait>();
    List<FlushWait> armedFlushes = new List<FlushWait>();
    List<KeyValuePair<FlushWait, Int32>> flushes = new List<KeyValuePair<FlushWait, Int32>>();

    public RequestWorker(IEnvironment environment, IServerConnection connection) : base() {
      this.environment = environment;
      this.connection = connection;
    }

    public IRequest NewRequest(ServiceRequest serviceRequest) {
      var request = new Request();
      request.serviceRequest = serviceRequest;
      request.writeBuffer = new DiscardableTransport();
      request.writeBuffer.Transport = new AsyncMemoryBufferTransport();
      request.readBuffer = new DiscardableTransport();
      request.WriteProtocol = new TBinaryProtocol(request.writeBuffer);
      request.ReadProtocol = new TBinaryProtocol(request.readBuffer);
      return request;
    }

    public void Submit(IRequest request) {
      var queuedRequest = (Request)request;
      queuedRequest.sequence = ++submitted;
      queued.Add(queuedRequest);
    }

    /// <summary>
    /// The wait takes in the requests submitted until the end of the routine pass after the one it was
    /// made in, so the routines started just before it (ApplyActions, Refresh), which submit on their
    /// first step, are among them.
    /// </summary>
    public IRoutine Flush() {
      var wait = new FlushWait();
      newFlushes.Add(wait);
      return wait;
    }

    /// <summary>
    /// One thing a step: take the response that came, or send the body again once its wait is over, or
    /// send the next body. A body never goes out in the step that took the last response, so the
    /// routines waiting on those requests have run first.
    /// </summary>
    public override void Step() {
      if (Done)
        return;
      float dt = environment.CurrentDt;
      foreach (var wait in armedFlushes)
        flushes.Add(new KeyValuePair<FlushWait, Int32>(wait, submitted));
      armedFlushes = newFlushes;
      newFlushes = new List<FlushWait>();

      if (response != null) {
        if (!response.Done)
          response.Step();
        if (response.Done)
          take();
      } else if (sending != null) {
        retryWait -= dt;
        if (retryWait <= 0)
          post();
      } else if (queued.Count > 0) {
        serialize();
        if (sending.Count > 0)
          post();
        else
          end();
      }
      finishFlushes(false);
    }

    /// <summary>
    /// Stops the connection and ends every request not answered with a CancelledException.
    /// </summary>
    public override void Kill() {
      if (Done)
        return;
      connection.Stop();
      if (response != null)
        response.Kill();
      if (sending != null)
        queued.InsertRange(0, sending);
      foreach (var request in queued) {
        if (!request.Done)
          request.DoThrow(new CancelledException());
      }
      finishFlushes(true);
      base.Kill();
    }

    void serialize() {
      var body = new MemoryStream();
      var writer = new BinaryWriter(body);
      sending = new List<Request>();
      while (queued.Count > 0 && (queued[0].PreSubmit == null || sending.Count == 0)) {
        var request = queued[0];
        queued.RemoveAt(0);
        taken = request.sequence;
        if (request.Done)
          continue;
        try {
          if (request.PreSubmit != null)
            request.PreSubmit(request);
        } catch (Exception e) {
          request.DoThrow(e);
          continue;
        }
        writeFrame(writer, Encoding.UTF8.GetBytes(request.ServiceName));
        writeFrame(writer, ((TMemoryBuffer)request.writeBuffer.Transport).GetBuffer());
        request.writeBuffer.Transport = null;
        sending.Add(request);
      }
      serverRequest = new ServerRequest();
      serverRequest.Id = (++bodies).ToString();
      serverRequest.Data = body.ToArray();
      serverRequest.PayloadFormat = PayloadFormat.BINARY;
    }

    void post() {
      sends++;
      environment.Logger.Debug("Beast.RequestWorker - sending body {0} ({1} calls), try {2}", serverRequest.Id, sending.Count, sends);
      response = connection.Send(serverRequest);
    }

    void take() {
      var status = response.Status;
      var data = response.Data;
      response = null;
      switch (status) {
      case ServerResponseStatus.Success:
        var replies = readFrames(data);
        if (replies == null || replies.Count != sending.Count) {
          fail(new InvalidStateException(string.Format("body {0}: {1} calls but no matching replies", serverRequest.Id, sending.Count)));
          return;
        }
        for (int i = 0; i < replies.Count; i++)
          answer(sending[i], replies[i]);
        end();
        break;
      case ServerResponseStatus.BadRequest:
        fail(new UnrecoverableError(ErrorCode.BadRequest));
        break;
      case ServerResponseStatus.InternalError:
        fail(new UnrecoverableError(ErrorCode.InternalError));
        break;
      default:
        var reason = status == ServerResponseStatus.Unavailable ? ErrorCode.Unavailable : ErrorCode.NoConnection;
        if (sends >= MaxSends) {
          fail(new BackoffLimitReached(reason));
          return;
        }
        retryWait = FirstRetryWait * (1 << (sends - 1));
        environment.Logger.Debug("Beast.RequestWorker - body {0}: {1}, sending again in {2}s", serverRequest.Id, reason, retryWait);
        break;
      }
    }

    /// <summary>
    /// Hands the request its reply; the finalizer reads it, and an error it throws ends the request.
    /// </summary>
    void answer(Request request, byte[] reply) {
      if (request.Done)
        return;
      request.readBuffer.Transport = new TMemoryBuffer(reply);
      try {
        if (request.Finalizer != null)
          request.Finalizer(request);
        request.Finish();
      } catch (Exception e) {
        request.DoThrow(e);
      }
    }

    void fail(Exception e) {
      foreach (var request in sending) {
        if (!request.Done)
          request.DoThrow(e);
      }
      end();
    }

    void end() {
      answered = taken;
      sending = null;
      serverRequest = null;
      sends = 0;
    }

    void finishFlushes(bool all) {
      foreach (var flush in flushes.ToArray()) {
        if (all || flush.Value <= answered) {
          flush.Key.Finish();
          flushes.Remove(flush);
        }
      }
      if (all) {
        foreach (var wait in armedFlushes)
          wait.Finish();
        foreach (var wait in newFlushes)
          wait.Finish();
      }
    }

    static void writeFrame(BinaryWriter writer, byte[] bytes) {
      writer.Write(bytes.Length);
      writer.Write(bytes);
    }

    /// <summary>
    /// The length-prefixed frames of a reply body; null when the body is not made of them.
    /// </summary>
    static List<byte[]> readFrames(byte[] data) {
      if (data == null)
        return null;
      var frames = new List<byte[]>();
      var reader = new BinaryReader(new MemoryStream(data));
      try {
        while (reader.BaseStream.Position < data.Length) {
          int length = reader.ReadInt32();
          if (length < 0)
            return null;
          var frame = reader.ReadBytes(length);
          if (frame.Length != length)
            return null;
          frames.Add(frame);
        }
      } catch (EndOfStreamException) {
        return null;
      }
      return frames;
    }
  }
}
