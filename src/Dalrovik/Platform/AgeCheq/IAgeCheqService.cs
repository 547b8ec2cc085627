using Dalrovik.Platform.Core;

namespace Dalrovik.Platform.AgeCheq
{
    public interface IAgeCheqService
    {
        /// <summary> Returns a task that checks the kid/family/adult status of a context-specific PIN via AgeCheq </summary>
        ServiceResponse<AgeCheqResponseCode, AgeCheqInfo> CheckInfo(string ageCheqPIN);

        /// <summary> Returns a token to associate arbitrary data with an AgeCheqPIN </summary>
        ServiceResponse<AgeCheqResponseCode, string> AssociateData(string data, string ageCheqPIN);
    }
}
