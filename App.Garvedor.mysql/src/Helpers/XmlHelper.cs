/*
 * Converts between plain text and XML-escaped text by passing it through a throwaway element:
 * setting InnerText and reading InnerXml escapes, e.g. "a<b&c" becomes "a&lt;b&amp;c", and the
 * reverse unescapes.
 */
using System.Xml;

namespace App.Garvedor.mysql.Helpers;

public static class XmlHelper
{
    public static string Escape(string unescaped)
    {
        var node = new XmlDocument().CreateElement("root");
        node.InnerText = unescaped;
        return node.InnerXml;
    }

    public static string Unescape(string escaped)
    {
        var node = new XmlDocument().CreateElement("root");
        // Input that isn't well-formed XML content makes this assignment throw XmlException.
        node.InnerXml = escaped;
        return node.InnerText;
    }
}
