/*
 * Reports a blind-level lookup miss along with the missing key; because it derives from
 * KeyNotFoundException, handlers for that base type also catch it. Key is written and read back
 * under the name "Key", so it survives serialization together with the base exception data.
 */
namespace LorvoTix.Elephant.PokerHand
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    [Serializable]
    public class BlindLevelNotFoundException : System.Collections.Generic.KeyNotFoundException
    {
        public BlindLevelNotFoundException()
        {
        }

        public BlindLevelNotFoundException(string message) : base(message)
        {
        }

        public BlindLevelNotFoundException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The key comes first here; all other constructors leave Key null.
        /// </summary>
        public BlindLevelNotFoundException(string key, string message) : base(message)
        {
            Key = key;
        }

        protected BlindLevelNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            Key = (string) info.GetValue("Key", typeof (string));
        }

        public string Key { get; private set; }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Key", Key);
        }
    }
}
