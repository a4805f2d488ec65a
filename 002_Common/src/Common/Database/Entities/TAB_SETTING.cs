namespace Common.Database.Entities
{
    /// <summary>
    /// Setting parameters
    /// </summary>
    public class TAB_SETTING
    {
        /// <summary>
        /// Section
        /// </summary>
        public string Section;

        /// <summary>
        /// KeyName
        /// </summary>
        public string KeyName;

        /// <summary>
        /// KeyValue
        /// </summary>
        public string KeyValue;

        /// <summary>
        /// Info
        /// </summary>
        public string Info;

    }
}
