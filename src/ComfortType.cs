namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Enumeration ComfortType, identifies between what type of comfort the device uses
    /// and provides descriptions for the types
    /// </summary>
    public enum ComfortType
    {
        /// <summary>
        /// Flex is 1, AFlex 2 and BiLevelRiseTime 3 by implicit numbering, so inserting a member
        /// here renumbers every later value.
        /// </summary>
        NoChange = 0, // NoChange = no change for ComfortLevel setting in case of AFlex => Flex
        Flex,
        AFlex,
        BiLevelRiseTime
    }
}
