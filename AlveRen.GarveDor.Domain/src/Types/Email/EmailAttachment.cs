/*
 * File to attach to an email, with a name, content bytes and an optional MIME type.
 */
using System;

namespace AlveRen.GarveDor.Domain.Types.Email;

public class EmailAttachment
{
    /// <summary>
    /// Starts as an empty array so a new attachment never exposes null content.
    /// </summary>
    private byte[] fileContent = Array.Empty<byte>();

    public EmailAttachment()
    {
    }

    public EmailAttachment(string fileName, byte[] fileContent)
    {
        FileName = fileName;
        FileContent = fileContent;
    }

    public EmailAttachment(string fileName, byte[] fileContent, string mimeType)
    {
        FileName = fileName;
        FileContent = fileContent;
        MimeType = mimeType;
    }

    public string FileName { get; set; }

    public byte[] FileContent
    {
        get => fileContent ?? Array.Empty<byte>();
        // A null assignment is stored as an empty array, so readers can take Length without a null
        // check.
        set => fileContent = value ?? Array.Empty<byte>();
    }

    public string MimeType { get; set; }
}
