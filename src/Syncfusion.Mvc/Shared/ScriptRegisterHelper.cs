/*
 * Keeps a process-wide registry that maps generated keys to resource strings, guarded by one lock.
 * Registering a resource that is already present returns its existing key, so each distinct
 * resource string is stored once.
 */
namespace Syncfusion.Mvc.Shared
{
    using System;
    using System.Collections.Generic;

    public static class ScriptRegisterHelper
    {
        /// <summary>
        /// Dictionary Storing already referenced scripts.
        /// </summary>
        static Dictionary<string, string> registeredResourceCollection = new Dictionary<string, string>();

        /// <summary>
        /// Both methods take this lock because the static dictionary is shared by all requests.
        /// </summary>
        static readonly object registerLock = new object();

        /// <summary>
        /// Method to Reference resource URL
        /// </summary>
        public static string RegisterResource(string resource)
        {
            lock (registerLock)
            {
            // ContainsValue and the scan that follows are both linear in the number of registered
            // resources.
            if (registeredResourceCollection.ContainsValue(resource))
            {
                foreach (KeyValuePair<string, string> keyvaluePair in registeredResourceCollection)
                {
                    if (keyvaluePair.Value == resource)
                        return keyvaluePair.Key;
                }   
            }
            else
            {
                // The key is the hash code of a new GUID in decimal, for example "-1234567".
                // Dictionary.Add throws ArgumentException if that key is already present.
                var uniqueKey = GetUniqueKey();
                registeredResourceCollection.Add(uniqueKey, resource);
                return uniqueKey;
            }
           return null;
            }
        }

        /// <summary>
        /// Method to retrive the Resource Url of with respective based on Unique key.
        /// </summary>
        public static string GetResource(string key)
        {
            // The indexer throws KeyNotFoundException for a key that was never registered.
            lock (registerLock)
                return registeredResourceCollection[key];
        }

        /// <summary>
        ///  Method to genrate unique key.
        /// </summary>
        static string GetUniqueKey()
        {
            return Guid.NewGuid().GetHashCode().ToString();
        }
    }   
}
