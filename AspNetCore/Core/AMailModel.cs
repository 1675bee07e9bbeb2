namespace Eldalin.Core.Cloud.Mails.Messages
{
    /// <summary>
    /// Base of every mail model: the plain-text layouts read the receiver and the unsubscribe
    /// option from it, and each message view takes its layout path from it.
    /// </summary>
    public abstract class AMailModel
    {
        /// <summary>
        /// App-relative path of the layout that wraps the message, e.g.
        /// "/Mails/Views/MainView-plain_en-US.cshtml".
        /// </summary>
        public string PlainTextLayoutPath { get; set; }

        public MailReceiver Receiver { get; set; }

        public bool ShowUnsubscribeFromNotificationsOption { get; set; }

        public string WithdrawConsentUrl { get; set; }
    }

    public class MailReceiver
    {
        public string Address { get; set; }
    }

    public class MailAttachment
    {
        /// <summary>
        /// Content-ID by which the mail text refers to the attachment.
        /// </summary>
        public string ContentId { get; set; }
    }
}
