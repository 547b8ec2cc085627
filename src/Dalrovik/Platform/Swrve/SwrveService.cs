/*
 * Bridges Swrve analytics and remote-resource calls to native functions exported by the "game"
 * library. Fire-and-forget calls pass straight through, and dictionary arguments are flattened
 * into parallel key and value arrays plus a count. Lookups that return a string or a dictionary go
 * through a static callback. The caller pins a mutable holder with a GCHandle and passes it as an
 * IntPtr; the native code calls back with the data, and the callback writes it into the holder.
 * RefreshResources instead returns a ServiceResponse that its callback fulfills later with the
 * native response code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using AOT;
using Dalrovik.Platform.Extensions;
using Newtonsoft.Json;

namespace Dalrovik.Platform.Swrve
{
    using Dalrovik.Platform.Core;

    public class SwrveService : ISwrveService
    {
        /// <summary>
        /// Callback signatures the native side invokes. The IntPtr handle carries the GCHandle
        /// given with the request, which the callbacks turn back into the caller's holder.
        /// </summary>
        private delegate void OnGetResourceAttributeDelegate(IntPtr handle, string attribute);
        private delegate void OnGetResourceDelegate(IntPtr handle, int jsonBytesLength, IntPtr resourceJSON);
        private delegate void OnResponseDelegate(IntPtr handle, int responseCode);

        [DllImport("game")]
        private static extern void BFSwrveStartSession(string userID);
        [DllImport("game")]
        private static extern void BFSwrveAddResource(string resourceName, int numAttributes, string[] attributeKeys, string[] attributeValues);
        [DllImport("game")]
        private static extern void BFSwrveGetResource(OnGetResourceDelegate callback, IntPtr handle, string resourceName);
        [DllImport("game")]
        private static extern void BFSwrveGetResourceAttribute(OnGetResourceAttributeDelegate callback, IntPtr handle, string resourceName, string attributeName);
        [DllImport("game")]
        private static extern float BFSwrveGetResourceAttributeAsFloat(string resourceName, string attributeName);
        [DllImport("game")]
        private static extern int BFSwrveGetResourceAttributeAsInt(string resourceName, string attributeName);
        [DllImport("game")]
        private static extern int BFSwrveGetResourceAttributeAsBool(string resourceName, string attributeName);
        [DllImport("game")]
        private static extern void BFSwrveRefreshResources(OnResponseDelegate callback, IntPtr handle);
        [DllImport("game")]
        private static extern void BFSwrveSendEvent(string eventName);
        [DllImport("game")]
        private static extern void BFSwrveSendEventWithPayload(string eventName, int numValues, string[] payloadKeys, string[] payloadValues);
        [DllImport("game")]
        private static extern void BFSwrveSendPurchasedItemEvent(string itemID, string currencyID, float cost, int quantity);
        [DllImport("game")]
        private static extern void BFSwrveSendCurrencyGivenEvent(string currencyID, float quantity);
        [DllImport("game")]
        private static extern void BFSwrveSendUnvalidatedIAPEvent(int numRewards, string[] rewardsKeys, long[] rewardsValues, int numCurrencies, string[] currenciesKeys, long[] currenciesValues, double premiumCost, string currencyID, string productID, int quantity);
        [DllImport("game")]
        private static extern void BFSwrveSubmitUserProperty(string property, string value);
        [DllImport("game")]
        private static extern void BFSwrveSubmitUserProperties(int numProperties, string[] keys, string[] values);
        [DllImport("game")]
        private static extern void BFSwrveRequestPushNotificationRegistration();

        public void StartSession(string userID)
        {
            BFSwrveStartSession(userID);
        }

        /// <summary>
        /// Dictionary enumerates Keys and Values in matching order, so keys[i] pairs with
        /// values[i]. An empty dictionary sends a count of 0 with empty arrays, and a null one
        /// throws on Count.
        /// </summary>
        public void AddResource(string resourceName, Dictionary<string, string> attributes)
        {
            var count = attributes.Count;
            var keys = new string[count];
            var values = new string[count];
            attributes.Keys.CopyTo(keys, 0);
            attributes.Values.CopyTo(values, 0);
            BFSwrveAddResource(resourceName, count, keys, values);
        }

        /// <summary>
        /// Static and marked MonoPInvokeCallback so native code can call it under AOT; per-call
        /// state travels in the GCHandle instead of an instance. If the handle does not resolve or
        /// the length is not positive, the holder keeps null.
        /// </summary>
        [MonoPInvokeCallback(typeof(OnGetResourceDelegate))]
        private static void OnGetResourceCallback(IntPtr handle, int jsonBytesLength, IntPtr resourceJSON)
        {
            GCHandle handleT;
            if(handle.GetGCHandle(out handleT) && jsonBytesLength > 0)
            {
                // Converts jsonBytesLength bytes of the native buffer to a string, then parses it
                // as a flat JSON object of string values.
                var resource = resourceJSON.IntPtrByteArrayToString(jsonBytesLength);
                var resultT = ((Tuple<Dictionary<string, string>>) handleT.Target);
                resultT.Item1 = JsonConvert.DeserializeObject<Dictionary<string, string>>(resource);
            }
        }

        /// <summary>
        /// The handle is freed as soon as the native call returns, so a value comes back only if
        /// the callback ran during that call; otherwise the result is null.
        /// </summary>
        public Dictionary<string, string> GetResource(string resourceName)
        {
            var result = Tuple.Create<Dictionary<string,string>>(null);
            var gcHandle = GCHandle.Alloc(result);
            BFSwrveGetResource(OnGetResourceCallback, (IntPtr)gcHandle, resourceName);
            gcHandle.Free();
            return result.Item1;
        }

        /// <summary>
        /// Same pattern as OnGetResourceCallback, but the native side already delivers a managed
        /// string, so it is stored as is.
        /// </summary>
        [MonoPInvokeCallback(typeof(OnGetResourceAttributeDelegate))]
        private static void OnGetResourceAttributeCallback(IntPtr handle, string attribute)
        {
            GCHandle handleT;
            if(handle.GetGCHandle(out handleT))
            {
                var result = ((Tuple<string>) handleT.Target);
                result.Item1 = attribute;
            }
        }

        public string GetResourceAttribute(string resourceName, string attributeName)
        {
            // Starts as an empty string, so the method returns empty rather than null when no
            // callback arrives before the handle is freed.
            var result = Tuple.Create(String.Empty);
            var gcHandle = GCHandle.Alloc(result);
            BFSwrveGetResourceAttribute(OnGetResourceAttributeCallback, (IntPtr)gcHandle, resourceName, attributeName);
            gcHandle.Free();
            return result.Item1;
        }

        public float GetResourceAttributeAsFloat(string resourceName, string attributeName)
        {
            return BFSwrveGetResourceAttributeAsFloat(resourceName, attributeName);
        }

        public int GetResourceAttributeAsInt(string resourceName, string attributeName)
        {
            return BFSwrveGetResourceAttributeAsInt(resourceName, attributeName);
        }

        public bool GetResourceAttributeAsBool(string resourceName, string attributeName)
        {
            // The native function returns an int, which is converted with the ToBool extension.
            return BFSwrveGetResourceAttributeAsBool(resourceName, attributeName).ToBool();
        }

        /// <summary>
        /// Recovers the ServiceResponseHandle from the IntPtr and fulfills it with the raw code
        /// cast to SwrveResponseCode; a handle that does not resolve is ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(OnResponseDelegate))]
        private static void OnResponseCallback(IntPtr handle, int responseCode)
        {
            var handleWrapper = ServiceResponseHandle<SwrveResponseCode>.ServiceResponseHandleFromIntPtr(handle);
            if(handleWrapper != null)
            {
                handleWrapper.Fulfill((SwrveResponseCode)responseCode);
            }
        }

        /// <summary>
        /// Returns before the refresh completes. Callers yield on the returned response to wait for
        /// OnResponseCallback, as ABTestController.Refresh does.
        /// </summary>
        public ServiceResponse<SwrveResponseCode> RefreshResources()
        {
            var response = new ServiceResponseHandle<SwrveResponseCode>();
            BFSwrveRefreshResources(OnResponseCallback, response.GCHandleAsIntPtr);
            return response.ServiceResponse;
        }

        public void SendEvent(string eventName)
        {
            BFSwrveSendEvent(eventName);
        }

        public void SendEvent(string eventName, Dictionary<string, string> payload)
        {
            var count = payload.Count;
            var keys = new string[count];
            var values = new string[count];
            payload.Keys.CopyTo(keys, 0);
            payload.Values.CopyTo(values, 0);
            BFSwrveSendEventWithPayload(eventName, count, keys, values);
        }

        public void SendPurchasedItemEvent(string itemID, string currencyID, float cost, int quantity)
        {
            BFSwrveSendPurchasedItemEvent(itemID, currencyID, cost, quantity);
        }

        public void SendCurrencyGivenEvent(string currencyID, float quantity)
        {
            BFSwrveSendCurrencyGivenEvent(currencyID, quantity);
        }

        /// <summary>
        /// Rewards and currencies are flattened separately, each into its own matching key and
        /// value arrays with a count, so the native side can pair them index by index.
        /// </summary>
        public void SendUnvalidatedIAPEvent(Dictionary<string,long> rewards, Dictionary<string,long> currencies, double premiumCost, string currencyID, string productID, int quantity)
        {
            var rewardCount = rewards.Count;
            var rewardsKeys = new string[rewardCount];
            var rewardsValues = new long[rewardCount];
            rewards.Keys.CopyTo(rewardsKeys, 0);
            rewards.Values.CopyTo(rewardsValues, 0);

            var currencyCount = currencies.Count;
            var currencyKeys = new string[currencyCount];
            var currencyValues = new long[currencyCount];
            currencies.Keys.CopyTo(currencyKeys, 0);
            currencies.Values.CopyTo(currencyValues, 0);

            BFSwrveSendUnvalidatedIAPEvent(rewardCount, rewardsKeys, rewardsValues, currencyCount, currencyKeys, currencyValues, premiumCost, currencyID, productID, quantity);
        }

        public void SubmitUserProperty(string property, string value)
        {
            BFSwrveSubmitUserProperty(property, value);
        }

        /// <summary>
        /// Same flattening as AddResource: keys[i] pairs with values[i].
        /// </summary>
        public void SubmitUserProperties(Dictionary<string, string> properties)
        {
            var count = properties.Count;
            var keys = new string[count];
            var values = new string[count];
            properties.Keys.CopyTo(keys, 0);
            properties.Values.CopyTo(values, 0);
            BFSwrveSubmitUserProperties(count, keys, values);
        }

        public void RequestPushNotificationRegistration()
        {
            BFSwrveRequestPushNotificationRegistration();
        }
    }
}
