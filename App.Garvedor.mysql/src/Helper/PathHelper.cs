/*
 * Cleans and assembles file names using the platform's set of invalid file-name characters.
 */
namespace App.Garvedor.mysql.Helper;

public static class PathHelper
{
    public static string StripInvalidFileNameChars(string fileName)
    {
        return ReplaceInvalidFileNameChars(fileName, string.Empty);
    }

    /// <summary>
    /// Replaces each character from Path.GetInvalidFileNameChars in turn; null or empty input is
    /// returned unchanged. Example: "a/b" with "_" gives "a_b".
    /// </summary>
    public static string ReplaceInvalidFileNameChars(string fileName, string replaceWith = "_")
    {
        if (!string.IsNullOrEmpty(fileName))
        {
            foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(invalidFileNameChar.ToString(), replaceWith);
            }
        }

        return fileName;
    }

    /// <summary>
    /// Drops null or empty parts, joins the rest with glue and cleans the result. It then applies
    /// the cleaned extension only if both are non-empty, and ChangeExtension replaces any text
    /// after the last dot. Example: ["rep", "", "v2"], glue "-", extension "pdf" gives
    /// "rep-v2.pdf".
    /// </summary>
    public static string CombineFileNameParts(IEnumerable<string> fileNameParts, string glue = "", string extension = "", string invalidCharReplace = "")
    {
        List<string> validParts = new List<string>();

        foreach (string part in fileNameParts)
        {
            if (!string.IsNullOrEmpty(part))
            {
                validParts.Add(part);
            }
        }

        string combinedFileName = ReplaceInvalidFileNameChars(string.Join(glue, validParts), invalidCharReplace);

        if (!string.IsNullOrEmpty(combinedFileName) && !string.IsNullOrEmpty(extension))
        {
            extension = ReplaceInvalidFileNameChars(extension.Trim(), invalidCharReplace);
            combinedFileName = Path.ChangeExtension(combinedFileName, extension);
        }

        return combinedFileName;
    }

}
