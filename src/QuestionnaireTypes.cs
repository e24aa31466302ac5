namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// The possible types of questionnaires that could be defined on a VIC (SleepMapper) cartridge.
    /// The type of questionnaire is defined by PHIPA / CORE / German Government.
    /// For questionnaires that only apply to certain specialties, analytics requested that statically create them
    /// rather than us doing so during installation.
    /// IndustryStandard is not included in this list because it is not defined to analytics and is not needed in
    /// Encore by way of how we define it
    /// </summary>
    public enum QuestionnaireTypes
    {
        /// <summary>
        /// Defined for analytics
        /// </summary>
        FOSQ = 0,
        /// <summary>
        /// Defined for analytics
        /// </summary>
        ESS,
        /// <summary>
        /// Defined for analytics
        /// </summary>
        FollowUpForm,
        /// <summary>
        /// Defined for analytics
        /// </summary>
        ShortFOSQ,
    }
}
