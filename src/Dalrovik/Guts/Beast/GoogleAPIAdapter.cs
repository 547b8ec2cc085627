using System;
using Dalrovik.Guts.Beast.Core;
using Dalrovik.Platform.Coroutines;
using GoogleAPIService;
using Thrift.Protocol;

namespace Dalrovik.Guts.Beast {
  /// <summary>
  ///    Beast Google API provider;
  ///    
  ///    Since Google's API library is HTTP centric, and Beast's relationship to HTTP should remain a private implementation detail
  ///    we provide, in addtion to the thrift API defined in Guts/Beast/External/GoogleAPIService, this more general service for 
  ///    handling specific Google requests.
  /// </summary>
  public class GoogleAPIAdapter : BeastContainer {
    public GoogleAPIAdapter(Beast beast) {
      Beast = beast;
    }

    /// <summary>
    /// The routine from the service is passed to ServiceViaBeast before it is returned, so the
    /// caller receives the same object that is already being serviced.
    /// </summary>
    public IReturnRoutine<Workbook> GetWorkbook(String fileId) {
      var brioutine = Beast.GetService<GoogleAPIService>().GetWorkbook(fileId);
      ServiceViaBeast(brioutine);
      return brioutine;
    }
  }
}
