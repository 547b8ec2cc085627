/*
 * Builds account references of kind "fake" from the injected device info's InstallId, using the
 * same coroutine pattern. Each public method wraps a private iterator in a MethodRoutine, and each
 * iterator yields one Return with its result at once.
 */
using System.Collections;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
    public sealed class FakeSocialAccountProvider : IAccountProvider
    {
        private IDeviceInfoProvider deviceInfo;

        public FakeSocialAccountProvider(IDeviceInfoProvider deviceInfo)
        {
            this.deviceInfo = deviceInfo;
        }

        public string Name
        {
            get { return "FakeSocialAccount"; }
        }

        public IReturnRoutine<AccountRef> GenerateRef()
        {
            return new MethodRoutine<AccountRef>(doGenerateRef());
        }

        public IReturnRoutine<AccountRefWithValidation> GenerateRefWithValidation()
        {
            return new MethodRoutine<AccountRefWithValidation>(GenerateAuth());
        }

        private IEnumerator doGenerateRef()
        {
            yield return new Return<AccountRef>(new AccountRef(
                "fake",
                deviceInfo.InstallId
            ));
        }

        /// <summary>
        /// Unlike the device provider, the validation here holds only a FakeValidation built from a
        /// fixed string, not the InstallId; Metadata still comes from the device info.
        /// </summary>
        private IEnumerator GenerateAuth()
        {
            AccountRefWithValidation account = new AccountRefWithValidation();
            account.AccountRef = new AccountRef("fake",deviceInfo.InstallId);
            account.Metadata = deviceInfo.CreateMetadata();
            account.Validation = new AccountValidation();
            account.Validation.Fake = new FakeValidation("00000000-0000-0000-0000-000000000000");
            yield return new Return<AccountRefWithValidation>(account);
        }
    }
}
