/*
 * Holds the data of an email compose form (sending account, To, Cc and Bcc lists, attachment
 * paths, subject and body), which EmailMessageFormValidator checks. The four list properties
 * always return a non-null list: each field starts as an empty list, each setter swaps null for a
 * new empty list, and each getter recreates the list if the field holds null.
 */
using System.Collections.Generic;

namespace App.Garvedor.mysql.ViewModels.Forms.Models
{
    public class EmailMessageFormViewData
    {
        private List<string> recipients = new List<string>();
        /// <summary>
        /// Assigning null yields an empty list, so callers can use Add or Count without null
        /// checks.
        /// </summary>
        public List<string> Recipients
        {
            get => recipients ?? (recipients = new List<string>());
            set => recipients = value ?? new List<string>();
        }

        private List<string> ccRecipients = new List<string>();
        public List<string> CcRecipients
        {
            get => ccRecipients ?? (ccRecipients = new List<string>());
            set => ccRecipients = value ?? new List<string>();
        }

        private List<string> bccRecipients = new List<string>();
        public List<string> BccRecipients
        {
            get => bccRecipients ?? (bccRecipients = new List<string>());
            set => bccRecipients = value ?? new List<string>();
        }

        private List<string> attachmentPaths = new List<string>();
        public List<string> AttachmentPaths
        {
            get => attachmentPaths ?? (attachmentPaths = new List<string>());
            set => attachmentPaths = value ?? new List<string>();
        }

        public int EmailAccountId { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
