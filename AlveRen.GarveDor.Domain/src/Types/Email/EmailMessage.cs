/*
 * Outgoing email description holding the sender, reply-to, recipient, cc and bcc lists,
 * attachments, subject and body. Every collection and the sender start non-null, and their setters
 * swap null for an empty instance, so code building a message can add to them directly.
 */
using System.Collections.Generic;

namespace AlveRen.GarveDor.Domain.Types.Email;

public class EmailMessage
{
    /// <summary>
    /// Initialised here and replaced only through the null-coalescing setters, so these fields stay
    /// non-null.
    /// </summary>
    private EmailAddress sender = new();
    private List<string> replyToList = new();
    private List<string> ccRecipients = new();
    private List<string> bccRecipients = new();
    private List<string> recipients = new();
    private List<EmailAttachment> attachments = new();

    public EmailAddress Sender
    {
        get => sender ?? new EmailAddress();
        // Assigning null stores a blank EmailAddress instead, so Sender.Email can be read without
        // first checking Sender.
        set => sender = value ?? new EmailAddress();
    }

    public List<string> ReplyToList
    {
        get => replyToList ?? new List<string>();
        set => replyToList = value ?? new List<string>();
    }

    public List<string> CcRecipients
    {
        get => ccRecipients ?? new List<string>();
        set => ccRecipients = value ?? new List<string>();
    }

    public List<string> BccRecipients
    {
        get => bccRecipients ?? new List<string>();
        set => bccRecipients = value ?? new List<string>();
    }

    public List<string> Recipients
    {
        get => recipients ?? new List<string>();
        // Setting null stores a new empty list, so later Add calls through this property go into
        // the stored list.
        set => recipients = value ?? new List<string>();
    }

    public List<EmailAttachment> Attachments
    {
        get => attachments ?? new List<EmailAttachment>();
        set => attachments = value ?? new List<EmailAttachment>();
    }

    public string Subject { get; set; }
    public string Body { get; set; }
    public bool IsBodyHtml { get; set; }
}
