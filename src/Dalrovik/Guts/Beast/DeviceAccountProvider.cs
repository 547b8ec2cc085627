/*
 * Builds device-based account references through the coroutine return-routine interface. Each
 * public method wraps a private iterator in a MethodRoutine, and each iterator yields a single
 * Return holding its result without waiting. Both results use the kind "d" with the injected
 * device info's InstallId, so the plain ref and the validated ref name the same account.
 */
using System.Collections;
using Dalrovik.Guts.Beast.Accounts;
using Dalrovik.Platform.Coroutines;

namespace Dalrovik.Guts.Beast
{
    public sealed class DeviceAccountProvider : IAccountProvider
    {
        private IDeviceInfoProvider deviceInfo;

        public DeviceAccountProvider(IDeviceInfoProvider deviceInfo)
        {
            this.deviceInfo = deviceInfo;
        }

        public string Name
        {
            get { return "DeviceAccount"; }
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
                "d",
                deviceInfo.InstallId
            ));
        }

        /// <summary>
        /// Every nested object is created before it is filled, since Validation.Device must exist
        /// before its InstallId is set. The same InstallId goes into both the ref and the device
        /// validation.
        /// </summary>
        private IEnumerator GenerateAuth()
        {
            AccountRefWithValidation account = new AccountRefWithValidation();
            account.AccountRef = new AccountRef("d", deviceInfo.InstallId);
            account.Metadata = deviceInfo.CreateMetadata();
            account.Validation = new AccountValidation();
            account.Validation.Device = new DeviceValidation();
            account.Validation.Device.InstallId = deviceInfo.InstallId;
            yield return new Return<AccountRefWithValidation>(account);
        }
    }
}
