/*
 * Defines a Swrve service for user sessions, named resources and analytics. Resources are read as
 * whole attribute dictionaries or as single attributes converted to float, int or bool. Events
 * cover plain names, payloads, purchases, currency grants and unvalidated in-app purchases,
 * alongside user properties and push notification registration.
 */
using System.Collections.Generic;

using UnityEngine;
using Dalrovik.Platform.Core;

namespace Dalrovik.Platform.Swrve
{
    public interface ISwrveService
    {
        void StartSession(string userID);

        void AddResource(string resourceName, Dictionary<string, string> attributes);

        Dictionary<string, string> GetResource(string resourceName);

        /// <summary>
        /// This is the only member that returns a ServiceResponse, so a failed refresh can be seen
        /// through its SwrveResponseCode.
        /// </summary>
        ServiceResponse<SwrveResponseCode> RefreshResources();

        string GetResourceAttribute(string resourceName, string attributeName);

        float GetResourceAttributeAsFloat(string resourceName, string attributeName);

        int GetResourceAttributeAsInt(string resourceName, string attributeName);

        bool GetResourceAttributeAsBool(string resourceName, string attributeName);

        void SendEvent(string eventName);

        /// <summary>
        /// This overload adds a payload of string pairs to the named event.
        /// </summary>
        void SendEvent(string eventName, Dictionary<string, string> payload);

        void SendPurchasedItemEvent(string itemID, string currencyID, float cost, int quantity);

        void SendCurrencyGivenEvent(string currencyID, float quantity);

        void SendUnvalidatedIAPEvent(Dictionary<string, long> rewards, Dictionary<string, long> currencies,
            double premiumCost, string currencyID, string productID, int quantity);

        void SubmitUserProperty(string property, string value);

        void SubmitUserProperties(Dictionary<string, string> properties);

        void RequestPushNotificationRegistration();
    }
}
