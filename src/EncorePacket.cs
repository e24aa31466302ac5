using Zentevik.Obtedex.TherapyDataContainers;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Identifies Encore static packets.
    /// </summary>
    public enum EncorePacket : byte
    {
        /// <summary>
        /// Means that the sessions log was corrupted and we have had to "fix" it in some way.
        /// Encore may have had to throw away all or a portion of the data in the sessions log.
        /// </summary>
        CorruptLog = 0x01,
        /// <summary>
        /// Used internally by encore to keep track of what data is newer than older data.  Will not normally
        /// appear in a PTD file.  If it does, it simply says what was the most recent date of the data in the
        /// file.
        /// </summary>
        LastDate = 0x02
    }
}
