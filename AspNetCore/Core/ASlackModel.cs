namespace Eldalin.Core.Mails.Slack
{
    /// <summary>
    /// Base of every Slack message model.
    /// </summary>
    public abstract class ASlackModel
    {
        /// <summary>
        /// App-relative path of the layout that wraps the message blocks; empty renders the blocks
        /// without a layout.
        /// </summary>
        public string MarkdownLayoutPath { get; set; }
    }
}
